/*
 * A mode that shows its name on a cleared line and then reacts only to Enter, by writing a line
 * break. Every other key is ignored, and nothing is kept between keys, so the mode has no state
 * beyond its two injected services.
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
            this._ClearScreen = clearScreen;
            this._WriteString = writeString;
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
