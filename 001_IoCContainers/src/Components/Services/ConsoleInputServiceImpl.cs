/*
 * Routes each key press to one of the injected modes. Tab selects the next mode in array order and
 * lets it show its prompt, Escape does nothing here, and other keys go to the selected mode. Until
 * the first Tab no mode is selected, and keys are dropped.
 */
using IoCContainers.Components.Functions;
using System;

namespace IoCContainers.Components.Services
{


    public class ConsoleInputServiceImpl : IConsoleInputService
    {
        private IFunctionState[] _Functions;
        /// <summary>
        /// -1 means no mode is selected; otherwise it is an index into _Functions.
        /// </summary>
        private int _SelectedFunction;


        //From the UnityContainer => resolve<AlarmFunctionState>, resolve<CalculatorFunctionState>..
        public ConsoleInputServiceImpl(IFunctionState[] functionStates)
        {
            this._Functions = functionStates;
            this._SelectedFunction = -1;
        }

        public void Handle(ConsoleKeyInfo consoleKey)
        {
            if (_Functions == null || _Functions.Length == 0) return;

            if (consoleKey.Key == ConsoleKey.Tab)
            {
                //Rotate through the functions
                if (this._SelectedFunction + 1 >= this._Functions.Length) this._SelectedFunction = -1;

                this._SelectedFunction++;

                _Functions[_SelectedFunction].InformUserOfCurrentState();
            }
            else if (consoleKey.Key == ConsoleKey.Escape)
            {
                //Done
                return;
            }
            else
            {
                if (this._SelectedFunction == -1)
                {
                    //No function to execute yet.
                    //Select function via TAB
                    return;
                }

                //Work with currently selected function
                _Functions[_SelectedFunction].InteractWithUser(consoleKey);
            }
        }
    }
}
