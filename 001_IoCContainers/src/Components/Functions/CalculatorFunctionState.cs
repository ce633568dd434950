/*
 * Adds decimal numbers typed one key at a time. Digits and dots build the current entry,
 * whitespace starts the next entry, and Enter sums the entries, prints the total and starts over.
 * The entry list exists only after InformUserOfCurrentState has run, so that call must come before
 * InteractWithUser.
 */
using IoCContainers.Components.Services;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace IoCContainers.Components.Functions
{
    public class CalculatorFunctionState : IFunctionState
    {
        //RESOLVED BY THE CONSTRUCTOR
        private IWriteString _WriteString;
        private IClearScreen _ClearScreen;

        /// <summary>
        /// Holds the numbers as typed, one string per entry. After initialization it has at least
        /// one entry, and only the last one is extended.
        /// </summary>
        private List<string> _Digits;

        public CalculatorFunctionState(IClearScreen clearScreen, IWriteString writeString)
        {
            this._ClearScreen = clearScreen;
            this._WriteString = writeString;
        }

        public void InteractWithUser(ConsoleKeyInfo consoleKeyInfo)
        {
            if (consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                _WriteString.Write(Environment.NewLine);

                _WriteString.Write("equals to ");

                double total = 0;

                for (int i = 0; i < this._Digits.Count; i++)
                {
                    double mustSum = 0.0;
                    if (!string.IsNullOrEmpty(this._Digits[i]))
                    {
                        // Unparsable entries such as "1.2.3" leave mustSum at 0 and count as zero.
                        // Parsing uses the invariant culture, so "." is the decimal separator
                        // whatever the machine's culture.
                        double.TryParse(this._Digits[i], NumberStyles.Float, CultureInfo.InvariantCulture, out mustSum);
                    }

                    total += mustSum;
                }

                // Shows at most two decimals, so a total of 3.456 prints as 3.46 and 3 prints as
                // 3. For example, 1.5, space, 2, Enter prints equals to 3.5.
                _WriteString.Write(string.Format("{0:0.##}", total));
                _WriteString.Write(Environment.NewLine);

                this.InitializeDigitsList();

                this.InformUserOfCurrentState();
            }
            else
            {
                char digitOrSeparator = consoleKeyInfo.KeyChar;

                // Any other key, such as a letter or Backspace, is neither echoed nor stored.
                if (char.IsDigit(digitOrSeparator) || '.' == digitOrSeparator)
                {
                    this._Digits[this._Digits.Count - 1] += consoleKeyInfo.KeyChar;

                    _WriteString.Write(consoleKeyInfo.KeyChar.ToString());
                }

                if (char.IsWhiteSpace(digitOrSeparator))
                {
                    // An empty entry is echoed as 0 so the shown sum stays readable, and it still
                    // counts as zero when summed.
                    if (string.IsNullOrEmpty(this._Digits[this._Digits.Count - 1])) _WriteString.Write("0");

                    _WriteString.Write(" and ");

                    this._Digits.Add("");
                }
            }
        }

        private void InitializeDigitsList()
        {
            this._Digits = new List<string>();
            this._Digits.Add("");
        }

        public void InformUserOfCurrentState()
        {
            this.InitializeDigitsList();

            _ClearScreen.ClearCurrentLine();

            _WriteString.Write("Calculator add ");
        }
    }
}
