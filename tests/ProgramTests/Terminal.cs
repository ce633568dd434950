using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace ProgramTests
{
    /// <summary>
    /// One program started by mono in an 80x24 tmux terminal, on the X display of the tests.
    /// </summary>
    public sealed class Terminal : IDisposable
    {
        static readonly TimeSpan Patience = TimeSpan.FromSeconds(20);
        // Each terminal has a tmux server of its own, so that one ending cannot take another's start with it.
        readonly string _Session = "program" + Guid.NewGuid().ToString("N");
        // Mono's warnings about the X server go here, so that they do not cover the screen.
        readonly string _Errors = Path.GetTempFileName();

        /// <summary>
        /// Starts the program and waits until it reads keys: Mono then switches the terminal's keypad
        /// on and, in the same breath, asks where the cursor is. A key sent before tmux has answered
        /// would come ahead of the answer, whose characters Mono would then take for typed keys.
        /// </summary>
        public Terminal(string exe, string culture)
        {
            Run("tmux", "-L", _Session, "new-session", "-d", "-s", _Session, "-x", "80", "-y", "24",
                (culture == null ? "" : "LC_ALL=" + culture + " ") + "mono '" + exe + "' 2>'" + _Errors + "'; echo EXIT=$?; sleep 60");
            Until(() => Run("tmux", "-L", _Session, "display-message", "-p", "-t", _Session, "#{keypad_flag}").Trim() == "1",
                () => Assert.Fail("the program reads no keys:\n" + Screen() + Errors()));
        }

        /// <summary>Sends tmux key names (Tab, Enter, BSpace, Escape) one after the other.</summary>
        public void Keys(params string[] keys)
        {
            foreach (var key in keys) Run("tmux", "-L", _Session, "send-keys", "-t", _Session, key);
        }

        public void Type(string text) => Run("tmux", "-L", _Session, "send-keys", "-t", _Session, "-l", text);

        /// <summary>
        /// The screen's lines without trailing blanks. Blank lines are left out: after a message box
        /// Mono at times draws the next prompt one line lower.
        /// </summary>
        public string Screen()
        {
            return string.Join("\n", Run("tmux", "-L", _Session, "capture-pane", "-p", "-t", _Session)
                .Split('\n').Select(line => line.TrimEnd()).Where(line => line != ""));
        }

        /// <summary>The cursor's column and row, as "x,y".</summary>
        public string Cursor() => Run("tmux", "-L", _Session, "display-message", "-p", "-t", _Session, "#{cursor_x},#{cursor_y}").Trim();

        public void ExpectCursor(string cursor) => Until(() => Cursor() == cursor, () => Assert.Equal(cursor, Cursor()));

        public void Expect(string screen) => Until(() => Screen() == screen, () => Assert.Equal(screen, Screen() + Errors()));

        public void ExpectPart(string part) => Until(() => Screen().Contains(part), () => Assert.Contains(part, Screen() + Errors()));

        string Errors() => "\n" + File.ReadAllText(_Errors);

        /// <summary>The X window of the open message box's OK button, or null when no box is open.</summary>
        public static string MessageBoxButton()
        {
            var windows = Run("xdotool", "search", "--onlyvisible", "--name", "^OK$").Trim();
            return windows == "" ? null : windows.Split('\n')[0];
        }

        /// <summary>Waits for the message box, returns the display's pixels and closes the box with its OK button.</summary>
        public byte[] CloseMessageBox()
        {
            string button = null;
            Until(() => (button = MessageBoxButton()) != null, () => Assert.Fail("no message box opened:\n" + Screen() + Errors()));
            Thread.Sleep(1000);
            var picture = Path.GetTempFileName();
            Run("xwd", "-silent", "-root", "-out", picture);
            Run("xdotool", "key", "--window", button, "Return");
            Until(() => MessageBoxButton() == null, () => Assert.Fail("the message box did not close"));
            var bytes = File.ReadAllBytes(picture);
            File.Delete(picture);
            // The pixels follow the header and the colour table, whose padding differs between pictures.
            return bytes.Skip(BigEndian(bytes, 0) + 12 * BigEndian(bytes, 76)).ToArray();
        }

        static int BigEndian(byte[] bytes, int at) => bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];

        static void Until(Func<bool> done, Action fail)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed > Patience) fail();
                Thread.Sleep(100);
            }
        }

        static string Run(string file, params string[] arguments)
        {
            var start = new ProcessStartInfo(file) { RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var argument in arguments) start.ArgumentList.Add(argument);
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        public void Dispose()
        {
            Run("tmux", "-L", _Session, "kill-server");
            File.Delete(_Errors);
        }
    }
}
