/*
 * Sends keys to one of the injected modes. Tab moves to the next mode and lets it announce itself,
 * other keys go to the selected mode, and Escape is never passed on. No mode is selected until the
 * first Tab.
 */
using System;
using IoCContainers.Components.Functions;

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
            if (_Functions == null || _Functions.Length == 0)
            {
                return;
            }
            if (consoleKey.Key == ConsoleKey.Tab)
            {
                // Wraps after the last mode: with three modes, index 2 goes back to 0.
                if (_SelectedFunction+1 >= _Functions.Length) _SelectedFunction = -1;
                _SelectedFunction++;
                _Functions[_SelectedFunction].InformUserOfCurrentState();
                return;
            }
            if (consoleKey.Key == ConsoleKey.Escape) return;
            if (_SelectedFunction == -1) return;
            _Functions[_SelectedFunction].InteractWithUser(consoleKey);

        }
    }
}
