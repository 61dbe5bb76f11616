using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace QuadeTia.Vocab.UI.Tests
{
    [Collection(UiCollection.Name)]
    public class StartTests
    {
        /// <summary>
        /// Job 1: the README's start command, on a new machine (empty settings and data folders),
        /// opens the main window, whose first start creates the database and saves the finished setup.
        /// (The main window's Load runs only once it is shown.)
        /// </summary>
        [Fact]
        public void StartCommandOpensMainWindowAndCreatesDatabaseOnFirstStart()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "QuadeTia.sln")))
                root = Path.GetDirectoryName(root);
            var home = Path.Combine(UiFixture.TempRoot, "new-machine");
            var start = new ProcessStartInfo("mono", "010_QuadeTiaVocabUI/bin/Debug/net48/QuadeTia.Vocab.UI.exe") { WorkingDirectory = root, UseShellExecute = false };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, "config");
            var settings = Path.Combine(home, "data");
            start.EnvironmentVariables["XDG_DATA_HOME"] = settings;
            var database = Path.Combine(home, "config", "QuadeTia", "Vocabulary Builder", "QuadeTiaVocab.s3db");
            using (var program = Process.Start(start))
            {
                try
                {
                    var setupCompleted = new Regex("\"SetupCompleted\"[^>]*>\\s*<value>True</value>");
                    Func<bool> started = () => File.Exists(database) && Directory.Exists(settings) && Directory
                        .GetFiles(settings, "user.config", SearchOption.AllDirectories).Any(aFile => setupCompleted.IsMatch(File.ReadAllText(aFile)));
                    for (int i = 0; i < 300 && !started() && !program.HasExited; i++)
                        Thread.Sleep(100);
                    Assert.False(program.HasExited, "the program ended");
                    Assert.True(started(), "no database or saved setup");
                    // Settings still at their defaults are saved as they are, not empty (as Mono would).
                    Assert.Matches("\"LoadedTabColor\"[^>]*>\\s*<value>228, 245, 226</value>",
                        File.ReadAllText(Directory.GetFiles(settings, "user.config", SearchOption.AllDirectories).Single()));
                    Thread.Sleep(1000);
                    Assert.False(program.HasExited, "the program ended after its start");
                }
                finally
                {
                    if (!program.HasExited)
                        program.Kill();
                }
            }
        }
    }
}
