using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Fishing.Tests
{
    public class SessionTests
    {
        // The start program with the README's session typed into it, for the player kept in dir.
        static string Play(string dir, string input)
        {
            var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "Start.dll")}\" \"{dir}\"")
            { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            using Process program = Process.Start(start);
            program.StandardInput.Write(input);
            program.StandardInput.Close();
            string output = program.StandardOutput.ReadToEnd();
            program.WaitForExit();
            Assert.Equal(0, program.ExitCode);
            return output;
        }

        // A new player plays the lessons by taps, their pages showing, fishes, buys and equips a rod, claims a daily
        // quest, changes the settings, names a tank; a second run finds the gold, both level-ups' gems, the rod and the
        // language the first one saved.
        [Fact]
        public void ANewPlayersSessionIsPlayedAndKept()
        {
            string dir = Directory.CreateTempSubdirectory("session").FullName;
            try
            {
                string first = Play(dir, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "session.txt")));
                Assert.DoesNotContain("No active object", first);
                Assert.DoesNotContain("No Find", first);
                Assert.Matches(@"UI_InGame/ViewTiny_Dialog/PanelFull/AnchorCenter/lblLeftContent: \S", first);
                Assert.Contains("View_InGameSuccessNew/ButtonSell [tap]", first);
                Assert.Contains("ViewTiny_Common/bg/lblContent: Not enough gems", first);
                Assert.Contains("ViewTiny_Common/bg/btnNo/text: Cancel", first);
                Assert.Contains("Daily0/lblRunning: [u]Quest complete[/u]", first);
                Assert.Contains("ViewTiny_Common/bg/lblContent: This code is not valid or was already used", first);
                Assert.Contains("UI_InAquarium/View_AquaCommon/Name: Reef", first);

                // The fish's lengths, and so the gold, follow the random draws, which the night's lightning in the
                // lessons moves on: the gold is the one the first run ended with.
                string gold = Regex.Matches(first, @"View_UserInfo_TopBar/lblGold: \S+").Last().Value;
                string second = Play(dir, "tap preStart/UI_Root/View_MenuMain/Grid/btnUserInfo\ntap preStart/UI_Root/View_BarBottom/sprBg/Grid/04Bag\nshow\n");
                Assert.Contains(gold, second);
                Assert.Contains("View_UserInfo_TopBar/lblCash: 4", second);
                Assert.Contains("Grid/Item4/lblName: 碳素竿", second);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
