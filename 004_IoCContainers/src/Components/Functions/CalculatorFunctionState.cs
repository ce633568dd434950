/*
 * Adds up numbers typed on the console line. Digits and dots extend the current entry, whitespace
 * starts a new entry, and Enter prints the total and starts over. _Digits holds one string per
 * entry, and the last string is the one being typed. The constructor leaves _Digits null, so
 * InformUserOfCurrentState must run before any key arrives; the input service does this by routing
 * keys only after a Tab has selected the mode.
 */
using IoCContainers.Components.Services;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace IoCContainers.Components.Functions
{
    public class CalculatorFunctionState : IFunctionState
    {
        IWriteString _WriteString;
        IClearScreen _ClearScreen;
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
                var value = 0.0;
                for (int i = 0; i < _Digits.Count; i++)
                {
                    var currentValue = 0.0;
                    // An empty entry, such as one left by two spaces in a row, counts as zero.
                    if (!String.IsNullOrEmpty(_Digits[i]))
                    {
                        // If an entry does not parse, for example "1.2.3", TryParse returns false
                        // and sets currentValue to 0, so that entry adds nothing.
                        Double.TryParse(_Digits[i], NumberStyles.Float, CultureInfo.InvariantCulture, out currentValue);
                    }
                    value += currentValue;
                }
                // Rounds to at most two decimals and drops trailing zeros: the entries "2.5",
                // "1.25" and "0.004" sum to 3.754, which prints as "3.75".
                _WriteString.Write(String.Format("{0:0.##}", value));
                _WriteString.Write(Environment.NewLine);
                InitializeDigitsList();
                InformUserOfCurrentState();
                return;
            }
            var keyChar = consoleKeyInfo.KeyChar;
            if (Char.IsDigit(keyChar) || '.' == keyChar)
            {
                _Digits[_Digits.Count - 1] += consoleKeyInfo.KeyChar;
                _WriteString.Write(consoleKeyInfo.KeyChar.ToString());
            }
            if (Char.IsWhiteSpace(keyChar))
            {
                // An empty entry echoes "0" so the line reads "0 and" rather than " and"; it is
                // summed as zero.
                if (String.IsNullOrEmpty(_Digits[_Digits.Count-1]))
                    _WriteString.Write("0");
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
