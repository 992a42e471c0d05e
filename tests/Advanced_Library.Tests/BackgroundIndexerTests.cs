/*
 * Runs BackgroundIndexer against a temporary settings folder and content folders, then waits,
 * while pumping messages, for its watchers to rewrite library_index.xml. The constructor writes a
 * RuntimeSettings.xml that lists only content1, plus an empty index. Each test either shows the
 * indexer with Show and polls with Until, or runs a full message loop with RunUntilExit and drives
 * it from a timer. Files in the indexer subfolder act as markers: AdvancedLibrary.1 pauses
 * indexing and BackgroundIndexer.1 makes the running instance exit. Dispose releases every watcher
 * the indexer made.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Advanced_Library.Tests
{
    /// <summary>
    /// The background indexer as Program starts it (behind the expiry check), on a fresh settings
    /// folder watching two lower-case content folders.
    /// </summary>
    public class BackgroundIndexerTests : IDisposable
    {
        string settings, indexer, content1, content2;
        BackgroundIndexer bi;

        public BackgroundIndexerTests()
        {
            settings = Sandbox.NewSettings();
            indexer = Path.Combine(settings, "indexer");
            string content = Sandbox.NewFolder();
            content1 = Path.Combine(content, "content1");
            content2 = Path.Combine(content, "content2");
            // content1 gets the props subfolder most tests write into; content2 starts outside the
            // watched list.
            Directory.CreateDirectory(Path.Combine(content1, "props"));
            Directory.CreateDirectory(content2);
            // Only content1 is listed, so files under content2 are not indexed until the list
            // changes or they are moved in.
            Sandbox.File(settings, "RuntimeSettings.xml", "<root><path>" + content1 + "</path></root>");
            Sandbox.File(settings, "library_index.xml", "<root version=\"1.3\"/>");
        }

        public void Dispose()
        {
            // A test that never created an indexer has nothing to release.
            if (bi == null) return;
            // a watcher holds an inotify instance until it is disposed; the user's limit is 128
            foreach (FileSystemWatcher fsw in Sandbox.Get<List<FileSystemWatcher>>(bi, "lFSW") ?? new List<FileSystemWatcher>())
                fsw.Dispose();
            Sandbox.Get<FileSystemWatcher>(bi, "BackgroundIndexerSettingsWatch").Dispose();
            Sandbox.Get<FileSystemWatcher>(bi, "BackgroundIndexerWorkWatch").Dispose();
            bi.Dispose();
        }

        /// <summary>
        /// Read from disk on every use, so each poll sees the indexer's latest write.
        /// </summary>
        string Index { get { return File.ReadAllText(Path.Combine(settings, "library_index.xml")); } }

        /// <summary>Pumps messages until the condition holds or some seconds have passed.</summary>
        static bool Until(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                // DoEvents lets the indexer, created on this thread, handle its queued messages
                // between checks.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // A final check after the deadline, so a condition that became true during the last
            // sleep still counts.
            return condition();
        }

        /// <summary>Balloon tips are windows of their own under Mono.</summary>
        static bool Balloon(string text)
        {
            // Matches on a title prefix, so balloon text with numbers or names after it still
            // matches.
            return Application.OpenForms.Cast<Form>().Any(f => f.Text.StartsWith(text));
        }

        /// <summary>Created in the test itself, on the thread that pumps its messages.</summary>
        void Show()
        {
            bi = new BackgroundIndexer();
            bi.Show();
            // One round of pumping so the window finishes opening before the test changes any
            // files.
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the message loop as Program does, calling step on it until step returns true;
        /// false if the loop did not end within 20 seconds.
        /// </summary>
        bool RunUntilExit(Func<bool> step)
        {
            // Not shown here; the ApplicationContext around bi keeps the loop running until bi
            // closes or ExitThread is called.
            bi = new BackgroundIndexer();
            bool ended = true, done = false;
            DateTime end = DateTime.Now.AddSeconds(20);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // step is called on each 100 ms tick until it returns true once; after that it
                    // is not called again.
                    if (!done) done = step();
                    // After 20 seconds the loop is ended by force and false is returned, so a hung
                    // indexer fails the test instead of blocking it.
                    if (DateTime.Now > end) { ended = false; timer.Stop(); Application.ExitThread(); }
                };
                timer.Start();
                Application.Run(new ApplicationContext(bi));
            }
            return ended;
        }

        [Fact]
        public void CreatedFileAppearsInIndex()
        {
            Show();
            File.WriteAllText(Path.Combine(content1, "props", "chair.pp2"), "");
            // props lies under the listed content1, so a new file there must reach the index.
            Assert.True(Until(() => Index.Contains("chair.pp2")));
        }

        [Fact]
        public void LinkToAFolderIsResolved()
        {
            Show();
            Directory.CreateDirectory(Path.Combine(content2, "hats"));
            // A shortcut named hats in content1's props that points at a folder under content2.
            Util.CreateShortcut(new Shell32.ShellClass(), Path.Combine(content1, "props"), "hats", Path.Combine(content2, "hats"), "");
            // The whole shortcut element, including PointsToFolder true, must appear.
            string shortcut = "<shortcut name=\"hats.lnk\" path=\"" + Path.Combine(content2, "hats") + "\" PointsToFolder=\"true\" />";
            Assert.True(Until(() => Index.Contains(shortcut)));
        }

        [Fact]
        public void RenamedFolderIsRekeyed()
        {
            Show();
            string old = Path.Combine(content1, "props", "old");
            Directory.CreateDirectory(old);
            File.WriteAllText(Path.Combine(old, "chair.pp2"), "");
            Assert.True(Until(() => Index.Contains("chair.pp2")));
            Directory.Move(old, Path.Combine(content1, "props", "new"));
            // The trailing quote makes the match end at the path attribute's closing quote, so a
            // longer path that merely starts with this one does not count.
            Assert.True(Until(() => Index.Contains(Path.Combine(content1, "props", "new") + "\"")));
            // The old key is gone, not just joined by the new one.
            Assert.DoesNotContain(old + "\"", Index);
        }

        [Fact]
        public void DeletedAndRecreatedFolderIsAddedAgain()
        {
            Show();
            string folder = Path.Combine(content1, "props", "sub");
            Directory.CreateDirectory(folder);
            Assert.True(Until(() => Index.Contains(folder + "\"")));
            Directory.Delete(folder);
            // Deleting the folder removes its entry.
            Assert.True(Until(() => !Index.Contains(folder + "\"")));
            Directory.CreateDirectory(folder);
            // Recreating the same path must add it again.
            Assert.True(Until(() => Index.Contains(folder + "\"")));
        }

        [Fact]
        public void MarkerPausesAndItsRemovalResumesWithTheNewIndex()
        {
            Show();
            string marker = Path.Combine(indexer, "AdvancedLibrary.1");
            // Writing AdvancedLibrary.1 into the indexer folder pauses indexing, which a balloon
            // announces.
            File.WriteAllText(marker, "");
            Assert.True(Until(() => Balloon("Background indexing paused")));
            File.WriteAllText(Path.Combine(content1, "props", "paused.pp2"), "");
            // One second of pumping gives the watcher time to react; the file must still be
            // missing from the index after it.
            Until(() => false, 1);
            Assert.DoesNotContain("paused.pp2", Index);

            // the main window writes its new index, then removes the marker
            File.WriteAllText(Path.Combine(settings, "library_index.xml"),
                "<root version=\"1.3\"><folder path=\"" + content2 + "\" changed=\"\"><file name=\"synced.pp2\" /></folder></root>");
            File.Delete(marker);
            Assert.True(Until(() => Balloon("Background indexing resumes")));
            File.WriteAllText(Path.Combine(content1, "props", "resumed.pp2"), "");
            Assert.True(Until(() => Index.Contains("resumed.pp2")));
            // synced.pp2 survives, so after resuming the indexer works from the rewritten file
            // rather than from its earlier copy.
            Assert.Contains("synced.pp2", Index);
        }

        [Fact]
        public void ChangedFolderListIsFollowed()
        {
            Show();
            // The list now names content2 instead of content1.
            File.WriteAllText(Path.Combine(settings, "RuntimeSettings.xml"), "<root><path>" + content2 + "</path></root>");
            // One second of pumping for the settings watcher to reload the list before the test
            // writes into content2.
            Until(() => false, 1);
            File.WriteAllText(Path.Combine(content2, "hat.hr2"), "");
            Assert.True(Until(() => Index.Contains("hat.hr2")));
        }

        /// <summary>True when the index lists name as a subfolder of folder.</summary>
        bool Lists(string folder, string name)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(Index);
            // True only for the folder element whose path equals folder exactly and that has a
            // subfolder child whose name equals name.
            return xml.SelectSingleNode("/root/folder[@path='" + folder + "']/subfolder[@name='" + name + "']") != null;
        }

        [Fact]
        public void MovedInFolderTreeIsIndexedWithItsSubfolder()
        {
            Show();
            // A two-level tree under content2, outside the watched list.
            Sandbox.File(content2, "tree/sub/chair.pp2", "");
            // Moving the whole tree in gives the indexer one event for tree, so sub and chair.pp2
            // can only come from a scan of its contents.
            Directory.Move(Path.Combine(content2, "tree"), Path.Combine(content1, "props", "tree"));
            Assert.True(Until(() => Index.Contains("chair.pp2")));
            Assert.True(Lists(Path.Combine(content1, "props", "tree"), "sub"));
        }

        [Fact]
        public void MovedInFolderWithALinkToItsParentIsIndexedAndRescanned()
        {
            Show();
            string props = Path.Combine(content1, "props"), sub = Path.Combine(props, "tree", "sub");
            Sandbox.File(content2, "tree/sub/chair.pp2", "");
            // A shortcut named up inside sub that points back at props, which becomes an ancestor
            // of sub after the move.
            Util.CreateShortcut(new Shell32.ShellClass(), Path.Combine(content2, "tree", "sub"), "up", props, "");
            Directory.Move(Path.Combine(content2, "tree"), Path.Combine(props, "tree"));
            // Both checks passing shows the scan got past the loop and finished.
            Assert.True(Until(() => Index.Contains("chair.pp2") && Lists(props, "tree")));
            File.WriteAllText(Path.Combine(sub, "cap.hr2"), "");
            // A file written into sub after the move is picked up, so sub is being watched.
            Assert.True(Until(() => Index.Contains("cap.hr2")));
        }

        [Fact]
        public void FolderMovedToAnotherParentIsListedUnderTheNewParentOnly()
        {
            Show();
            string a = Path.Combine(content1, "props", "a"), b = Path.Combine(content1, "props", "b");
            Directory.CreateDirectory(b);
            Sandbox.File(a, "hats/sub/cap.hr2", "");
            // Waits until a, its hats subfolder and b are all indexed before the move.
            Assert.True(Until(() => Index.Contains("cap.hr2") && Lists(a, "hats") && Index.Contains(b + "\"")));
            Directory.Move(Path.Combine(a, "hats"), Path.Combine(b, "hats"));
            Assert.True(Until(() => Lists(b, "hats")));
            // a must no longer list hats, so the move drops the entry under the old parent.
            Assert.False(Lists(a, "hats"));
            // hats keeps its own subfolder under the new path.
            Assert.True(Lists(Path.Combine(b, "hats"), "sub"));
        }

        [Fact]
        public void SecondInstanceMakesFirstExit()
        {
            // The step writes a second instance's marker once and returns true; the result is true
            // only if the indexer then closed and ended the loop within 20 seconds.
            Assert.True(RunUntilExit(() => { File.WriteAllText(Path.Combine(indexer, "BackgroundIndexer.1"), ""); return true; }));
        }

        [Fact]
        public void TrayMenuStatusAndExit()
        {
            string pid = null;
            int step = 0;
            Assert.True(RunUntilExit(() =>
            {
                // Step 0 takes the indexer's own marker, the only BackgroundIndexer.* file, and
                // creates a prop; Single throws unless there is exactly one marker.
                if (step == 0) { pid = Directory.GetFiles(indexer, "BackgroundIndexer.*").Single(); File.WriteAllText(Path.Combine(content1, "props", "chair.pp2"), ""); step = 1; }
                // Step 1 waits until the prop is in the index, then clicks the tray status entry.
                if (step == 1 && Index.Contains("chair.pp2")) { Sandbox.Click(bi, "toolStripMenuItem1"); step = 2; }
                // Step 2 waits for the status balloon that reports one update.
                if (step < 2 || !Balloon("Index Updated 1 time(s)")) return false;
                // no message pumping after this click: it would take the loop's quit message
                Sandbox.Get<ToolStripItem>(bi, "exitToolStripMenuItem").PerformClick();
                return true;
            }));
            // Exiting removes the marker, whose full path GetFiles returned.
            Assert.False(File.Exists(pid));
        }
    }
}
