/*
 * A minimal mode. Once announced on a cleared line, it answers only Enter, by writing a carriage
 * return and line feed, and ignores every other key.
 */
using System;
using ProgramShortcuts.Components.Services;

namespace ProgramShortcuts.Components.Functions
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
                // Writes CR LF literally rather than Environment.NewLine.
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
