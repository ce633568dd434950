/*
 * Routes keys to one of several modes. Tab cycles the selection and announces the new mode, and
 * Escape is ignored here. Other keys go to the selected mode, and to none before the first Tab.
 */
using System;
using ProgramShortcuts.Components.Functions;

namespace ProgramShortcuts.Components.Services
{
    public class ConsoleInputServiceImpl : IConsoleInputService
    {
        IFunctionState[] _Functions;
        int _SelectedFunction;

        public ConsoleInputServiceImpl(IFunctionState[] functionStates)
        {
            _Functions = functionStates;
            // -1 means no mode is selected yet.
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
                // Wraps around: with three modes the index runs 0, 1, 2, 0.
                if (_SelectedFunction + 1 >= _Functions.Length) _SelectedFunction = -1;
                _SelectedFunction++;
                _Functions[_SelectedFunction].InformUserOfCurrentState();
                return;
            }
            if (consoleKey.Key == ConsoleKey.Escape) return;
            if (_SelectedFunction < 0) return;
            _Functions[_SelectedFunction].InteractWithUser(consoleKey);
        }
    }
}
