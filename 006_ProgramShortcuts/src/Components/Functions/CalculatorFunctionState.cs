/*
 * Runs an adding calculator mode. Digits and dots build the current number as text, and whitespace
 * starts the next number. Enter parses and sums every entry, prints the total and starts over.
 * InformUserOfCurrentState must run before any key, because it creates the list; the input service
 * calls it when Tab selects the mode.
 */
using ProgramShortcuts.Components.Services;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ProgramShortcuts.Components.Functions
{
    public class CalculatorFunctionState : IFunctionState
    {
        IWriteString _WriteString;
        IClearScreen _ClearScreen;
        /// <summary>
        /// Holds the text of each number typed. The last entry is the one being edited, and once
        /// initialised the list holds at least one entry.
        /// </summary>
        List<string> _Digits;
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
                double result = 0;
                for(int i = 0; i < _Digits.Count; i++)
                {
                    double number = 0;
                    if(!String.IsNullOrEmpty(_Digits[i])) {
                        // An entry that fails to parse, such as "1..2", leaves number at 0 and
                        // adds nothing.
                        double.TryParse(_Digits[i], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                    }
                    result += number;
                }
                // Shows two decimals at most, so 1.5 and 2.25 print 3.75, and 1 and 2 print 3.
                _WriteString.Write(String.Format("{0:0.##}",result));
                _WriteString.Write(Environment.NewLine);
                InitializeDigitsList();
                InformUserOfCurrentState();
                return;
            }
            var keyChar = consoleKeyInfo.KeyChar;
            if (Char.IsDigit(keyChar) || '.' == keyChar)
            {
                _Digits[_Digits.Count-1] += consoleKeyInfo.KeyChar;
                _WriteString.Write(consoleKeyInfo.KeyChar.ToString());
            }
            if (Char.IsWhiteSpace(keyChar))
            {
                // An empty entry is shown as 0 but stays empty, and it counts as 0 in the sum.
                if (String.IsNullOrEmpty(_Digits[_Digits.Count - 1])) _WriteString.Write("0");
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
