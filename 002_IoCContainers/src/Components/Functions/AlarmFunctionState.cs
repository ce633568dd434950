/*
 * A console mode that collects typed text and shows it in a Windows Forms message box when Enter
 * is pressed. Keys arrive through InteractWithUser. Letters, digits, punctuation and whitespace
 * are echoed and appended to a buffer, and Backspace removes the last one from both the screen and
 * the buffer. InformUserOfCurrentState clears the line, prints the prompt and resets the buffer.
 */
using IoCContainers.Components.Services;
using System;
using System.Text;
using System.Windows.Forms;

namespace IoCContainers.Components.Functions
{
    public class AlarmFunctionState : IFunctionState
    {
        private IClearScreen _ClearScreen;
        private IWriteString _WriteString;
        private StringBuilder _StringBuilder;

        public AlarmFunctionState(IClearScreen clearScreen, IWriteString writerString)
        {
            _ClearScreen = clearScreen;
            _WriteString = writerString;
            _StringBuilder = new StringBuilder();
        }

        public void InteractWithUser(ConsoleKeyInfo consoleKeyInfo)
        {
            // Backspace on an empty buffer does nothing. The "\b \b" sequence steps back,
            // overwrites the character with a space and steps back again.
            if (consoleKeyInfo.Key == ConsoleKey.Backspace && _StringBuilder.Length > 0)
            {
                _WriteString.Write("\b \b");
                _StringBuilder.Length--;
            }
            // Enter with no text is ignored: it opens no box, and its '\r' is neither echoed nor
            // stored.
            if (_StringBuilder.Length > 0 && consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                // MessageBox.Show blocks until the box is closed. After that, the line is ended
                // and the prompt is redrawn with an empty buffer.
                MessageBox.Show(_StringBuilder.ToString());
                _WriteString.Write(Environment.NewLine);
                InformUserOfCurrentState();
            }
            else if (consoleKeyInfo.Key != ConsoleKey.Enter && (char.IsWhiteSpace(consoleKeyInfo.KeyChar) || char.IsLetterOrDigit(consoleKeyInfo.KeyChar) || char.IsPunctuation(consoleKeyInfo.KeyChar)))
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
