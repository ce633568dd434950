using System;
using System.Text;
using System.Windows.Forms;
using ProgramShortcuts.Components.Services;

namespace ProgramShortcuts.Components.Functions
{
    /// <summary>
    /// Mode that collects typed text and shows it in a message box on Enter.
    /// </summary>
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

        public void InteractWithUser(ConsoleKeyInfo consoleKeyInfo)
        {
            // Backspace erases the character on screen and drops it from the buffered text, so
            // the message box no longer shows it; with no text it does nothing.
            if (consoleKeyInfo.Key == ConsoleKey.Backspace && _StringBuilder.Length > 0)
            {
                _WriteString.Write("\b \b");
                _StringBuilder.Length--;
            }
            // Enter on an empty buffer does nothing. After showing the text, the buffer is reset
            // and the mode prompt is redrawn on a new line.
            if (_StringBuilder.Length > 0 && consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                MessageBox.Show(_StringBuilder.ToString());
                _WriteString.Write(Environment.NewLine);
                InformUserOfCurrentState();
                return;
            }
            // Only whitespace, letters, digits and punctuation are echoed and kept; other keys are
            // dropped, and so is Enter.
            if (consoleKeyInfo.Key != ConsoleKey.Enter && (Char.IsWhiteSpace(consoleKeyInfo.KeyChar) ||
                Char.IsLetterOrDigit(consoleKeyInfo.KeyChar) ||
                Char.IsPunctuation(consoleKeyInfo.KeyChar)))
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
