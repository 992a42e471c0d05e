using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Advanced_Library.Tests
{
    /// <summary>
    /// The background indexer as Program starts it (behind the expiry check), on a temporary
    /// settings folder and two watched lower-case content folders.
    /// </summary>
    [Collection("settings folder")]
    public class BackgroundIndexerTests : IDisposable
    {
        string root, settings, indexer, content1, content2;

        public BackgroundIndexerTests()
        {
            root = Path.Combine(Path.GetTempPath(), "altest_" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Advanced_Library");
            indexer = Path.Combine(settings, "indexer");
            content1 = Path.Combine(root, "content1");
            content2 = Path.Combine(root, "content2");
            Directory.CreateDirectory(Path.Combine(content1, "props"));
            Directory.CreateDirectory(content2);
            // the program's own settings folder must be the temporary one (a ConfigurationDir in the registry would win)
            Assert.Equal(settings + Path.DirectorySeparatorChar, typeof(RuntimeInstallationHelper).Assembly.GetType("Advanced_Library.Util")
                .GetProperty("SettingsPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            Directory.CreateDirectory(settings);
            File.WriteAllText(Path.Combine(settings, "RuntimeSettings.xml"), "<root><path>" + content1 + "</path></root>");
            File.WriteAllText(Path.Combine(settings, "library_index.xml"), "<root version=\"1.3\"/>");
        }

        public void Dispose()
        {
            try { Directory.Delete(root, true); } catch { }
        }

        string Index { get { return File.ReadAllText(Path.Combine(settings, "library_index.xml")); } }

        /// <summary>
        /// Pumps messages until the condition holds or some seconds have passed.
        /// </summary>
        static bool Until(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        static bool Balloon(string text)
        {
            return Application.OpenForms.Cast<Form>().Any(f => f.Text.StartsWith(text));
        }

        static void ClickTrayMenu(BackgroundIndexer bi, string item)
        {
            NotifyIcon icon = (NotifyIcon)typeof(BackgroundIndexer).GetField("notifyIcon1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bi);
            icon.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        /// <summary>
        /// Runs the indexer's message loop as Program does, with step called on it until it
        /// returns true; false if the loop did not end within 20 seconds.
        /// </summary>
        static bool RunUntilExit(BackgroundIndexer bi, Func<bool> step)
        {
            bool ended = true;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime end = DateTime.Now.AddSeconds(20);
            bool done = false;
            timer.Tick += (s, e) =>
            {
                if (!done) done = step();
                if (DateTime.Now > end) { ended = false; timer.Stop(); bi.Close(); }
            };
            timer.Start();
            Application.Run(new ApplicationContext(bi));
            timer.Dispose();
            return ended;
        }

        BackgroundIndexer Start()
        {
            BackgroundIndexer bi = new BackgroundIndexer();
            bi.Show();
            Application.DoEvents();
            return bi;
        }

        [Fact]
        public void CreatedFileAppearsInIndex()
        {
            BackgroundIndexer bi = Start();
            File.WriteAllText(Path.Combine(content1, "props", "chair.pp2"), "");
            Assert.True(Until(() => Index.Contains("chair.pp2")));
            bi.Dispose();
        }

        [Fact]
        public void RenamedFolderIsRekeyed()
        {
            BackgroundIndexer bi = Start();
            Directory.CreateDirectory(Path.Combine(content1, "props", "old"));
            File.WriteAllText(Path.Combine(content1, "props", "old", "chair.pp2"), "");
            Assert.True(Until(() => Index.Contains("chair.pp2")));
            Directory.Move(Path.Combine(content1, "props", "old"), Path.Combine(content1, "props", "new"));
            string newPath = Path.Combine(content1, "props", "new") + "\"";
            Assert.True(Until(() => Index.Contains(newPath)));
            Assert.DoesNotContain(Path.Combine(content1, "props", "old") + "\"", Index);
            bi.Dispose();
        }

        [Fact]
        public void RecreatedFolderIsAddedAgain()
        {
            BackgroundIndexer bi = Start();
            string folder = Path.Combine(content1, "props", "sub");
            Directory.CreateDirectory(folder);
            Assert.True(Until(() => Index.Contains(folder + "\"")));
            Directory.Delete(folder);
            Assert.True(Until(() => !Index.Contains(folder + "\"")));
            Directory.CreateDirectory(folder);
            Assert.True(Until(() => Index.Contains(folder + "\"")));
            bi.Dispose();
        }

        [Fact]
        public void MarkerPausesAndItsRemovalResumes()
        {
            BackgroundIndexer bi = Start();
            string marker = Path.Combine(indexer, "AdvancedLibrary.1");
            File.WriteAllText(marker, "");
            Assert.True(Until(() => Balloon("Background indexing paused")));
            File.WriteAllText(Path.Combine(content1, "props", "paused.pp2"), "");
            Until(() => false, 1);
            Assert.DoesNotContain("paused.pp2", Index);

            // the main window writes its new index, then removes the marker
            File.WriteAllText(Path.Combine(settings, "library_index.xml"), "<root version=\"1.3\"><folder path=\"" + content2 + "\" changed=\"\"><file name=\"synced.pp2\" /></folder></root>");
            File.Delete(marker);
            Assert.True(Until(() => Balloon("Background indexing resumes")));
            File.WriteAllText(Path.Combine(content1, "props", "resumed.pp2"), "");
            Assert.True(Until(() => Index.Contains("resumed.pp2")));
            Assert.Contains("synced.pp2", Index);
            bi.Dispose();
        }

        [Fact]
        public void ChangedFolderListIsFollowed()
        {
            BackgroundIndexer bi = Start();
            File.WriteAllText(Path.Combine(settings, "RuntimeSettings.xml"), "<root><path>" + content2 + "</path></root>");
            Until(() => false, 1);
            File.WriteAllText(Path.Combine(content2, "hat.hr2"), "");
            Assert.True(Until(() => Index.Contains("hat.hr2")));
            bi.Dispose();
        }

        [Fact]
        public void SecondInstanceMakesFirstExit()
        {
            BackgroundIndexer bi = new BackgroundIndexer();
            string other = Path.Combine(indexer, "BackgroundIndexer.1");
            Assert.True(RunUntilExit(bi, () => { File.WriteAllText(other, ""); return true; }));
            Assert.True(File.Exists(other));
        }

        [Fact]
        public void TrayMenuStatusAndExit()
        {
            BackgroundIndexer bi = new BackgroundIndexer();
            string pid = Directory.GetFiles(indexer, "BackgroundIndexer.*").Single();
            int step = 0;
            Assert.True(RunUntilExit(bi, () =>
            {
                if (step == 0) File.WriteAllText(Path.Combine(content1, "props", "chair.pp2"), "");
                if (step == 0 || !Index.Contains("chair.pp2")) { step = 1; return false; }
                if (step == 1) { ClickTrayMenu(bi, "Status"); step = 2; return false; }
                if (!Balloon("Index Updated 1 time(s)")) return false;
                ClickTrayMenu(bi, "Exit");
                return true;
            }));
            Assert.False(File.Exists(pid));
        }
    }
}
