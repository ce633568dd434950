/*
 * A mode that shows "NewLine" on a cleared line and then moves to a fresh line on each Enter,
 * ignoring every other key.
 */
using System;
using IoCContainers.Components.Services;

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
            // Writing "\r\n" returns the cursor to column zero and moves it down one line.
            if (consoleKeyInfo.Key == ConsoleKey.Enter) _WriteString.Write("\r\n");
        }

        public void InformUserOfCurrentState()
        {
            _ClearScreen.ClearCurrentLine();
            _WriteString.Write("NewLine");
        }
    }
}
