using IoCContainers.Components.Services;
using System;
using System.Text;
using System.Windows.Forms;

namespace IoCContainers.Components.Functions
{
    /// <summary>
    /// Collects typed characters and shows them in a message box on Enter.
    /// </summary>
    public class AlarmFunctionState : IFunctionState
    {
        private IClearScreen _ClearScreen;
        private IWriteString _WriteString;
        private StringBuilder _StringBuilder;

        public AlarmFunctionState(IClearScreen clearScreen, IWriteString writerString)
        {
            this._ClearScreen = clearScreen;
            this._WriteString = writerString;
            this._StringBuilder = new StringBuilder();
        }

        public void InteractWithUser(ConsoleKeyInfo consoleKeyInfo)
        {
            // Erases the last character on screen by stepping back, overwriting with a space and
            // stepping back again, and drops it from the buffer; with nothing typed it does nothing.
            if (consoleKeyInfo.Key == ConsoleKey.Backspace && this._StringBuilder.Length > 0)
            {
                _WriteString.Write("\b \b");
                this._StringBuilder.Length--;
            }

            //On Enter
            if (this._StringBuilder.Length > 0 && consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                MessageBox.Show(this._StringBuilder.ToString());

                _WriteString.Write(Environment.NewLine);
                this.InformUserOfCurrentState();
            }
            else if (consoleKeyInfo.Key != ConsoleKey.Enter && (char.IsWhiteSpace(consoleKeyInfo.KeyChar) || char.IsLetterOrDigit(consoleKeyInfo.KeyChar) || char.IsPunctuation(consoleKeyInfo.KeyChar)))
            {
                _WriteString.Write(consoleKeyInfo.KeyChar.ToString());
                this._StringBuilder.Append(consoleKeyInfo.KeyChar);
            }
        }

        public void InformUserOfCurrentState()
        {
            // The text starts afresh after each message and whenever the mode is selected again.
            this._StringBuilder = new StringBuilder();
            _ClearScreen.ClearCurrentLine();

            _WriteString.Write("Alarm ");
        }
    }
}
