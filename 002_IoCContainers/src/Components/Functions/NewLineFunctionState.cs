/*
 * A console mode that shows a NewLine prompt and writes a line break for each Enter key. It
 * ignores every other key.
 */
using IoCContainers.Components.Services;
using System;

namespace IoCContainers.Components.Functions
{
    public class NewLineFunctionState : IFunctionState
    {
        private IClearScreen _ClearScreen;
        private IWriteString _WriteString;

        public NewLineFunctionState(IClearScreen clearScreen, IWriteString writeString)
        {
            _ClearScreen = clearScreen;
            _WriteString = writeString;
        }

        public void InteractWithUser(ConsoleKeyInfo consoleKeyInfo)
        {
            if (consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                // Nothing else is echoed, so each Enter press moves the cursor down one line.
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
