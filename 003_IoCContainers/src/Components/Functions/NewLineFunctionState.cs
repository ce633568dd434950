/*
 * Provides a mode that shows the label NewLine and moves output to a new line on each Enter. Every
 * other key is ignored, nothing is echoed, and the label line is not redrawn after Enter.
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
