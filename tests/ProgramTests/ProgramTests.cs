/*
 * Runs every check on each built program in a tmux terminal, one theory case per path in Programs.
 * Start finds the folder holding IoCContainers.slnx by climbing from the test output directory,
 * then builds the program's path from there. Each test sends keys through Terminal and waits until
 * the whole screen, a part of it, or the cursor matches.
 */
using System;
using System.IO;
using Xunit;

namespace ProgramTests
{
    /// <summary>
    /// What every program offers, each test written once with the program as its data.
    /// </summary>
    public class ProgramTests
    {
        public static TheoryData<string> Programs => new TheoryData<string>
        {
            "001_IoCContainers/bin/{0}/net48/IoCContainers.exe",
            "002_IoCContainers/bin/{0}/net48/IoCContainers.exe",
            "003_IoCContainers/bin/{0}/net48/IoCContainers.exe",
            "004_IoCContainers/bin/{0}/net48/IoCContainers.exe",
            "005_IoCContainers/bin/{0}/net48/IoCContainers.exe",
            "006_ProgramShortcuts/bin/{0}/net48/ProgramShortcuts.exe",
        };

        /// <summary>Starts a program as built in the same configuration as these tests, in the given culture or the machine's.</summary>
        static Terminal Start(string program, string culture = null)
        {
            // With the trailing slash trimmed, testOutput is the framework folder itself, so for
            // …/bin/Debug/<framework> its Parent.Name is Debug.
            var testOutput = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/'));
            var root = testOutput;
            while (!File.Exists(Path.Combine(root.FullName, "IoCContainers.slnx"))) root = root.Parent;
            // With Debug, "001_IoCContainers/bin/{0}/net48/IoCContainers.exe" becomes
            // 001_IoCContainers/bin/Debug/net48/IoCContainers.exe under the solution folder.
            var exe = Path.Combine(root.FullName, string.Format(program, testOutput.Parent.Name));
            Assert.True(File.Exists(exe), exe + " is not built");
            return new Terminal(exe, culture);
        }

        [Theory, MemberData(nameof(Programs))]
        public void TabCyclesTheModesInOrderAndIgnoresKeysBeforeTheFirstTab(string program)
        {
            using (var terminal = Start(program))
            {
                // No mode is chosen yet, so this text and the Enter must draw nothing. Expect
                // compares the whole screen, so any echo would fail the next check.
                terminal.Type("12 ");
                terminal.Keys("Enter", "Tab");
                terminal.Expect("Alarm");
                terminal.Keys("Tab");
                terminal.Expect("NewLine");
                terminal.Keys("Tab");
                // The cycle runs Alarm, NewLine, Calculator add, then back to Alarm.
                terminal.Expect("Calculator add");
                terminal.Keys("Tab");
                terminal.Expect("Alarm");
            }
        }

        [Theory, MemberData(nameof(Programs))]
        public void CalculatorAddsTheNumbersCountingEmptyAndUnparsableOnesAsZero(string program)
        {
            using (var terminal = Start(program))
            {
                terminal.Keys("Tab", "Tab", "Tab");
                // 1.5 plus 2 gives 3.5.
                terminal.Type("1.5 2");
                terminal.Keys("Enter");
                terminal.Expect("Calculator add 1.5 and 2\nequals to 3.5\nCalculator add");
                // The leading space leaves an empty first number, read as 0, and "1.2.3" does not
                // parse, so it also counts as 0. The sum is 0.
                terminal.Type(" 1.2.3");
                terminal.Keys("Enter");
                terminal.Expect("Calculator add 1.5 and 2\nequals to 3.5\nCalculator add 0 and 1.2.3\nequals to 0\nCalculator add");
            }
            // Where the decimal mark is a comma, the typed dot is still read as one; the sum is shown in that culture's form.
            using (var terminal = Start(program, "de_DE.UTF-8"))
            {
                terminal.Keys("Tab", "Tab", "Tab");
                terminal.Type("1.5 2");
                terminal.Keys("Enter");
                terminal.Expect("Calculator add 1.5 and 2\nequals to 3,5\nCalculator add");
            }
        }

        [Theory, MemberData(nameof(Programs))]
        public void AlarmShowsTheTextTypedSinceItWasSelectedLessWhatBackspaceErased(string program)
        {
            using (var terminal = Start(program))
            {
                // "old" is typed in an earlier turn of Alarm. It must not reach the box opened
                // from the later turn.
                terminal.Keys("Tab");
                terminal.Type("old");
                terminal.Keys("Tab", "Tab", "Tab");
                terminal.Expect("Alarm");
                terminal.Type("Wake up");
                // The two BSpace keys erase "up", leaving "Wake ", and "me" then gives "Wake me".
                terminal.Keys("BSpace", "BSpace");
                terminal.Type("me");
                terminal.Expect("Alarm Wake me");
                terminal.Keys("Enter");
                var erased = terminal.CloseMessageBox();
                terminal.Expect("Alarm Wake me\nAlarm");

                terminal.Type("Wake me");
                terminal.Keys("Enter");
                var typed = terminal.CloseMessageBox();
                terminal.Expect("Alarm Wake me\nAlarm Wake me\nAlarm");
                // Both boxes should show "Wake me", one reached through erasing and one typed
                // straight. Equal display pixels show that the box text follows the screen.
                Assert.True(erased.AsSpan().SequenceEqual(typed), "the box did not show the text that is on screen");
            }
        }

        [Theory, MemberData(nameof(Programs))]
        public void AlarmOpensNoBoxForEnterWithNoText(string program)
        {
            using (var terminal = Start(program))
            {
                terminal.Keys("Tab");
                terminal.Expect("Alarm");
                terminal.Keys("Enter");
                // A box would block the program, and this key would not be echoed.
                terminal.Type("z");
                terminal.ExpectPart("z");
                // No visible window is named OK, so no box opened.
                Assert.Null(Terminal.MessageBoxButton());
            }
        }

        [Theory, MemberData(nameof(Programs))]
        public void NewLineMovesToANewLineOnEnterAndIgnoresOtherKeys(string program)
        {
            using (var terminal = Start(program))
            {
                terminal.Keys("Tab", "Tab");
                terminal.Expect("NewLine");
                terminal.Type("ab1 ");
                terminal.Keys("Enter");
                // Column 0 of row 1 means Enter moved to the start of the second line. The next
                // assertion shows that "ab1 " was never drawn.
                terminal.ExpectCursor("0,1");
                Assert.Equal("NewLine", terminal.Screen());
            }
        }

        [Theory, MemberData(nameof(Programs))]
        public void EscapeEndsTheProgram(string program)
        {
            using (var terminal = Start(program))
            {
                terminal.Keys("Tab");
                terminal.Expect("Alarm");
                terminal.Keys("Escape");
                // "EXIT=0" is echoed by the shell after mono ends, so it shows the program ended
                // with exit code 0.
                terminal.Expect("Alarm EXIT=0");
            }
        }
    }
}
