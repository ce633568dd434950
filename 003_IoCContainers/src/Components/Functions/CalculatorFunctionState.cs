/*
 * Runs an adding calculator. Digits and dots build the current number, whitespace starts the next
 * one, and Enter sums them all and prints the total. _Digits holds one string per operand, and the
 * last entry is the one being typed. Because the list is created only through
 * InitializeDigitsList, InformUserOfCurrentState must run before the first key; the input service
 * does this when Tab selects the mode. For example, typing "1.5 2.25" and Enter gives
 * ["1.5","2.25"] and prints 3.75.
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

                double total = 0;
                for (int i = 0; i < _Digits.Count; i++)
                {
                    double number = 0;

                    if (!string.IsNullOrEmpty(_Digits[i]))
                    {
                        // Text that fails to parse, such as "1.2.3", leaves number at 0, so that
                        // operand adds nothing. Empty entries also count as 0.
                        double.TryParse(_Digits[i], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                    }

                    total += number;
                }

                // This format keeps at most two decimals without a trailing point. For example,
                // 3.75 prints as 3.75 and 10 prints as 10.
                _WriteString.Write(string.Format("{0:0.##}", total));

                _WriteString.Write(Environment.NewLine);

                InitializeDigitsList();
                InformUserOfCurrentState();
            }
            else
            {
                var keyPressed = consoleKeyInfo.KeyChar;

                // Keys other than digits, dots and whitespace, such as Backspace, are neither
                // echoed nor stored.
                if (char.IsDigit(keyPressed) || '.' == keyPressed)
                {
                    _Digits[_Digits.Count - 1] += consoleKeyInfo.KeyChar;

                    _WriteString.Write(consoleKeyInfo.KeyChar.ToString());
                }

                if (char.IsWhiteSpace(keyPressed))
                {
                    // An empty operand is echoed as 0, so two spaces in a row read "0 and" and add
                    // a zero-valued operand.
                    if (string.IsNullOrEmpty(_Digits[_Digits.Count - 1])) _WriteString.Write("0");

                    _WriteString.Write(" and ");

                    _Digits.Add("");
                }
            }
        }

        void InitializeDigitsList()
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
