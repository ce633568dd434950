/*
 * Routes each key to one of the injected mode states. Tab moves to the next mode, wrapping after
 * the last one, and lets that mode announce itself. Escape is ignored here, and any other key goes
 * to the selected mode. _SelectedFunction starts at -1, so keys that arrive before the first Tab
 * are dropped.
 */
using IoCContainers.Components.Functions;
using System;

namespace IoCContainers.Components.Services
{
    public class ConsoleInputServiceImpl : IConsoleInputService
    {
        IFunctionState[] _Functions;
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
                // With three modes, a Tab at index 2 resets to -1 and the increment below lands on
                // 0; the first Tab, from -1, selects index 0.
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
