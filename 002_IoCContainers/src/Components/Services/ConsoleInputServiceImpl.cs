/*
 * Routes keys to an array of modes. Tab cycles the selection and makes the chosen mode announce
 * itself, Escape is ignored, and every other key goes to the selected mode. No mode is selected
 * until the first Tab, so earlier keys are dropped.
 */
using IoCContainers.Components.Functions;
using System;

namespace IoCContainers.Components.Services
{
    public class ConsoleInputServiceImpl : IConsoleInputService
    {
        private IFunctionState[] _Functions;
        private int _SelectedFunction;

        public ConsoleInputServiceImpl(IFunctionState[] functionStates)
        {
            _Functions = functionStates;
            _SelectedFunction = -1;
        }

        public void Handle(ConsoleKeyInfo consoleKey)
        {
            if (_Functions == null || _Functions.Length == 0) return;
            if (consoleKey.Key == ConsoleKey.Tab)
            {
                // The selection wraps after the last mode: with three modes it goes -1, 0, 1, 2,
                // 0.
                if (_SelectedFunction + 1 >= _Functions.Length) _SelectedFunction = -1;
                _SelectedFunction++;
                _Functions[_SelectedFunction].InformUserOfCurrentState();
            }
            else if (consoleKey.Key == ConsoleKey.Escape)
            {
                return;
            }
            else
            {
                if (_SelectedFunction == -1)
                {
                    return;
                }
                _Functions[_SelectedFunction].InteractWithUser(consoleKey);
            }
        }
    }
}
