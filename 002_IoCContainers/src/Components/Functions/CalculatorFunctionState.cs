/*
 * A console mode that adds up numbers typed on one line. Digits and '.' extend the last entry in
 * _Digits, whitespace starts a new entry and prints " and ", and Enter sums the entries and prints
 * the total. Only InitializeDigitsList creates _Digits, so InformUserOfCurrentState must run
 * before the first key reaches InteractWithUser.
 */
using IoCContainers.Components.Services;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace IoCContainers.Components.Functions
{
    public class CalculatorFunctionState : IFunctionState
    {
        private IWriteString _WriteString;
        private IClearScreen _ClearScreen;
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
                for (int index = 0; index < _Digits.Count; index++)
                {
                    double value = 0.0;
                    // An entry that fails to parse, such as "1.2.3", counts as 0. An empty entry
                    // is skipped and also adds 0.
                    if (!string.IsNullOrEmpty(_Digits[index])) double.TryParse(_Digits[index], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                    total += value;
                }
                // The 0.## format keeps at most two decimals, so entries "1" and "0.333" print as
                // 1.33.
                _WriteString.Write(string.Format("{0:0.##}", total));
                _WriteString.Write(Environment.NewLine);
                InitializeDigitsList();
                InformUserOfCurrentState();
            }
            else
            {
                char character = consoleKeyInfo.KeyChar;
                if (char.IsDigit(character) || '.' == character)
                {
                    _Digits[_Digits.Count - 1] += consoleKeyInfo.KeyChar;
                    _WriteString.Write(consoleKeyInfo.KeyChar.ToString());
                }
                if (char.IsWhiteSpace(character))
                {
                    // An empty entry is echoed as "0" so the line stays readable, but the list
                    // still stores an empty string.
                    if (string.IsNullOrEmpty(_Digits[_Digits.Count - 1])) _WriteString.Write("0");
                    _WriteString.Write(" and ");
                    _Digits.Add("");
                }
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
