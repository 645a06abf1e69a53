/*
 * Runs a built program through dotnet with a chosen switch and LC_ALL culture, then checks its
 * exit code and output. Each case reads stdout to the end before waiting, then asserts the exit
 * code, the "exiting with" line, and whether a culture-name line appears.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace FindLang.Tests
{
    public class ProgramTests
    {
        [Theory]
        [InlineData("/sb", "de_DE.UTF-8", 1, "de")]
        [InlineData("/sb", "en_US.UTF-8", -1, "en")]
        [InlineData("/db", "ja_JP.UTF-8", 1, "ja")]
        [InlineData("/db", "fr_FR.UTF-8", -1, "fr")]
        [InlineData(" /SB ", "de_DE.UTF-8", 1, "de")]
        [InlineData("", "de_DE.UTF-8", -1, null)]
        public void ExitCodeTellsWhetherCultureIsInGroup(string langSwitch, string culture, int expected, string lang)
        {
            var program = Path.Combine(Path.GetDirectoryName(typeof(ProgramTests).Assembly.Location), "SingleByteLangId.dll");
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            start.ArgumentList.Add(program);
            // An empty switch passes no argument at all; that case expects -1 and no culture line.
            if (langSwitch.Length > 0)
            {
                start.ArgumentList.Add(langSwitch);
            }
            start.Environment["LC_ALL"] = culture;
            using var process = Process.Start(start);
            // Reading stdout fully before WaitForExit keeps the child from blocking on a full
            // pipe.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            // The sbyte cast maps a reported 255 back to -1, since (sbyte)255 is -1.
            Assert.Equal(expected, (sbyte)process.ExitCode);
            Assert.Contains("exiting with " + expected, output);
            if (lang == null)
            {
                Assert.DoesNotContain("Current Culture Name:", output);
            }
            else
            {
                Assert.Contains("Current Culture Name:" + lang + System.Environment.NewLine, output);
            }
        }
    }
}
