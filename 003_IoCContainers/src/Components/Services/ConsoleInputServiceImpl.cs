/*
 * Routes console keys to the selected mode. Tab advances through the modes, wrapping after the
 * last one, and announces the newly selected mode. Other keys go to the selected mode. While
 * _SelectedFunction is still -1 before the first Tab, and on Escape, keys are ignored.
 */
using IoCContainers.Components.Functions;
using System;

namespace IoCContainers.Components.Services
{
    public class ConsoleInputServiceImpl : IConsoleInputService
    {
        IFunctionState[] _Functions;
        int _SelectedFunction;

        public ConsoleInputServiceImpl(IFunctionState[] functionStates)
        {
            _Functions = functionStates;
            _SelectedFunction = -1;
        }

        public void Handle(ConsoleKeyInfo consoleKey)
        {
            if (_Functions == null || _Functions.Length == 0)
            {
                return;
            }

            if (consoleKey.Key == ConsoleKey.Tab)
            {
                // Example with three modes: at index 2, the check 2+1>=3 resets the index to -1,
                // and the increment then selects 0.
                if (_SelectedFunction + 1 >= _Functions.Length) _SelectedFunction = -1;

                _SelectedFunction++;

                _Functions[_SelectedFunction].InformUserOfCurrentState();
            }
            else if (consoleKey.Key == ConsoleKey.Escape)
            {
                return;
            }
            else if (_SelectedFunction == -1)
            {
                return;
            }
            else
            {
                _Functions[_SelectedFunction].InteractWithUser(consoleKey);
            }
        }
    }
}
