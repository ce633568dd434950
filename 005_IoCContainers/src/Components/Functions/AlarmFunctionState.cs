using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IoCContainers.Components.Services;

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
            if (consoleKeyInfo.Key == ConsoleKey.Backspace && _StringBuilder.Length > 0)
            {
                // The backspace is echoed only when the buffer holds text, so the prompt is never
                // erased on screen.
                _WriteString.Write("\b \b");
                _StringBuilder.Length--;
            }
            // Enter on an empty buffer does nothing, so no empty message box is shown.
            if (_StringBuilder.Length > 0 && consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                MessageBox.Show(_StringBuilder.ToString());
                _WriteString.Write(Environment.NewLine);
                InformUserOfCurrentState();
                return;
            }
            // Only whitespace, letters, digits and punctuation are echoed and stored; symbols such
            // as '+' and control keys, Enter among them, are dropped.
            if (consoleKeyInfo.Key != ConsoleKey.Enter && (char.IsWhiteSpace(consoleKeyInfo.KeyChar)
                || char.IsLetterOrDigit(consoleKeyInfo.KeyChar)
                || char.IsPunctuation(consoleKeyInfo.KeyChar)
                ))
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
