/*
 * Adds up numbers typed on one console line. Digits and dots build the current number, whitespace
 * starts the next one, and Enter prints the sum and starts over. The list of numbers exists only
 * after InformUserOfCurrentState runs, so the mode must be selected before any key reaches
 * InteractWithUser.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using IoCContainers.Components.Services;

namespace IoCContainers.Components.Functions
{
    public class CalculatorFunctionState : IFunctionState
    {
        private IWriteString _WriteString;
        private IClearScreen _ClearScreen;
        /// <summary>
        /// Holds one string per number, and the last entry is the one being typed, so the list is
        /// never empty once it has been set up.
        /// </summary>
        private List<string> _Digits; 
        public CalculatorFunctionState(IClearScreen clearScreen, IWriteString writeString)
        {
            _ClearScreen = clearScreen;
            _WriteString = writeString;
        }
        public void InteractWithUser(ConsoleKeyInfo consoleKeyInfo)
        {
            if (consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                _WriteString.Write(Environment.NewLine);
                _WriteString.Write("equals to ");
                double total = 0;
                for (int i = 0; i < _Digits.Count; i++)
                {
                    double number = 0;
                    if (!string.IsNullOrEmpty(_Digits[i]))
                    {
                        // A failed parse, such as "1.2.3", leaves number at 0, so a bad entry adds
                        // nothing; invariant culture makes the dot the decimal separator.
                        double.TryParse(_Digits[i], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                    }
                    total += number;
                }
                // Shows at most two decimals: for example, "1.5 and 2.25" gives 3.75, and 0.333
                // shows as 0.33.
                _WriteString.Write(string.Format("{0:0.##}", total));
                _WriteString.Write(Environment.NewLine);
                InitializeDigitsList();
                InformUserOfCurrentState();
                return;
            }
            char pressedChar = consoleKeyInfo.KeyChar;
            if (char.IsDigit(pressedChar) || '.' == pressedChar)
            {
                _Digits[_Digits.Count - 1] += consoleKeyInfo.KeyChar;
                _WriteString.Write(consoleKeyInfo.KeyChar.ToString());
            }
            if (char.IsWhiteSpace(pressedChar))
            {
                // An empty entry is echoed as 0, so the line reads "0 and ".
                if (string.IsNullOrEmpty(_Digits[_Digits.Count - 1])) _WriteString.Write("0");
                _WriteString.Write(" and ");
                _Digits.Add("");
            }


        }

        private void InitializeDigitsList()
        {
            _Digits = new List<string>();
            _Digits.Add("");
        }
        public void InformUserOfCurrentState()
        {
            InitializeDigitsList();
            _ClearScreen.ClearCurrentLine();
            _WriteString.Write("Calculator add ");
        }
    }
}
