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

        public void InteractWithUser(ConsoleKeyInfo consoleKeyInfo)
        {
            if (consoleKeyInfo.Key == ConsoleKey.Backspace)
            {
                // Backspace erases on screen and drops the last buffered character, if any.
                _WriteString.Write("\b \b");
                if (_StringBuilder.Length > 0) _StringBuilder.Length--;
            }
            else if (_StringBuilder.Length > 0 && consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                MessageBox.Show(_StringBuilder.ToString());
                // A fresh builder starts the next message empty.
                _StringBuilder = new StringBuilder();
                _WriteString.Write(Environment.NewLine);

                InformUserOfCurrentState();
            }
            else if (char.IsWhiteSpace(consoleKeyInfo.KeyChar) || char.IsLetterOrDigit(consoleKeyInfo.KeyChar) || char.IsPunctuation(consoleKeyInfo.KeyChar))
            {
                _WriteString.Write(consoleKeyInfo.KeyChar.ToString());
                _StringBuilder.Append(consoleKeyInfo.KeyChar);
            }
        }

        public void InformUserOfCurrentState()
        {
            _ClearScreen.ClearCurrentLine();
            _WriteString.Write("Alarm ");
        }
    }
}
