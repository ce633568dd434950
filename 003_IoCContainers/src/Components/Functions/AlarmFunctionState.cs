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
            if (consoleKeyInfo.Key == ConsoleKey.Backspace && _StringBuilder.Length > 0)
            {
                // Backspace erases on screen and drops the last buffered character.
                _WriteString.Write("\b \b");
                _StringBuilder.Length--;
            }
            else if (_StringBuilder.Length > 0 && consoleKeyInfo.Key == ConsoleKey.Enter)
            {
                MessageBox.Show(_StringBuilder.ToString());
                // A fresh builder starts the next message empty.
                _StringBuilder = new StringBuilder();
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
            // Selecting the mode starts the text afresh, so what was typed before leaving it is dropped.
            _StringBuilder = new StringBuilder();
            _ClearScreen.ClearCurrentLine();
            _WriteString.Write("Alarm ");
        }
    }
}
