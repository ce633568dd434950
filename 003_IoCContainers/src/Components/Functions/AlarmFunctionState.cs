/*
 * Collects typed text for the alarm mode. Each accepted key is echoed to the console, and Enter
 * shows the buffered text in a Windows Forms message box and then redraws the prompt. The buffer
 * is replaced whenever InformUserOfCurrentState runs, which the input service calls each time Tab
 * selects this mode.
 */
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

        /// <summary>
        /// The buffer is created here as well, so the Length checks in InteractWithUser work even
        /// before the mode is first announced.
        /// </summary>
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
                // Backspace erases on screen and drops the last buffered character.
                _WriteString.Write("\b \b");
                _StringBuilder.Length--;
            }
            else if (_StringBuilder.Length > 0 && consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                // This is reached only with a non-empty buffer. MessageBox.Show blocks key
                // handling until the dialog is closed.
                MessageBox.Show(_StringBuilder.ToString());
                _WriteString.Write(Environment.NewLine);

                InformUserOfCurrentState();
            }
            else if (consoleKeyInfo.Key != ConsoleKey.Enter && (char.IsWhiteSpace(consoleKeyInfo.KeyChar) || char.IsLetterOrDigit(consoleKeyInfo.KeyChar) || char.IsPunctuation(consoleKeyInfo.KeyChar)))
            {
                // Enter is excluded above because its key char '\r' counts as whitespace. As a
                // result, Enter on an empty buffer does nothing. Arrow and other control keys fail
                // all three character tests and are dropped.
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
