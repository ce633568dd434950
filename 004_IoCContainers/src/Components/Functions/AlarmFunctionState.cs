using IoCContainers.Components.Services;
using System;
using System.Text;
using System.Windows.Forms;

namespace IoCContainers.Components.Functions
{
    public class AlarmFunctionState : IFunctionState
    {
        IClearScreen _ClearScreen;
        IWriteString _WriteString;
        StringBuilder _StringBuilder;
        public AlarmFunctionState(IClearScreen clearScreen, IWriteString writerString)
        {
            _ClearScreen = clearScreen;
            _WriteString = writerString;
            _StringBuilder = new StringBuilder();
        }

        /// <summary>
        /// Backspace erases the echoed character and shortens the buffer by one; with an empty
        /// buffer it does nothing.
        /// </summary>
        public void InteractWithUser(ConsoleKeyInfo consoleKeyInfo)
        {
            if (consoleKeyInfo.Key == ConsoleKey.Backspace && _StringBuilder.Length > 0)
            {
                _WriteString.Write("\b \b");
                _StringBuilder.Length--;
            }
            // Enter with an empty buffer does nothing: its carriage return is neither echoed nor
            // stored.
            if (_StringBuilder.Length > 0 && consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                // Blocks until the pop-up is closed, then starts a fresh buffer and redraws the
                // prompt on a new line.
                MessageBox.Show(_StringBuilder.ToString());
                _WriteString.Write(Environment.NewLine);
                InformUserOfCurrentState();
            }
            else if (consoleKeyInfo.Key != ConsoleKey.Enter && (Char.IsWhiteSpace(consoleKeyInfo.KeyChar) || Char.IsLetterOrDigit(consoleKeyInfo.KeyChar) || Char.IsPunctuation(consoleKeyInfo.KeyChar)))
            {
                _WriteString.Write(consoleKeyInfo.KeyChar.ToString());
                _StringBuilder.Append(consoleKeyInfo.KeyChar);
            }
        }

        public void InformUserOfCurrentState()
        {
            // The text starts afresh after each message and whenever the mode is selected again.
            _StringBuilder = new StringBuilder();
            _ClearScreen.ClearCurrentLine();
            _WriteString.Write("Alarm ");
        }
    }
}
