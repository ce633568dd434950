/*
 * A mode that ignores every key except Enter and echoes nothing. Enter moves the cursor to a new
 * line. Selecting the mode blanks the current line and shows its label, without a trailing space.
 */
using IoCContainers.Components.Services;
using System;

namespace IoCContainers.Components.Functions
{
    public class NewLineFunctionState : IFunctionState
    {
        IClearScreen _ClearScreen;
        IWriteString _WriteString;

        public NewLineFunctionState(IClearScreen clearScreen, IWriteString writeString)
        {
            _ClearScreen = clearScreen;
            _WriteString = writeString;
        }

        public void InteractWithUser(ConsoleKeyInfo consoleKeyInfo)
        {
            if (consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                // Writes a literal CRLF rather than Environment.NewLine.
                _WriteString.Write("\r\n");
            }
        }

        public void InformUserOfCurrentState()
        {
            _ClearScreen.ClearCurrentLine();
            _WriteString.Write("NewLine");
        }
    }
}
