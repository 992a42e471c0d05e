/*
 * Smoke tests that create the main window, the background indexer and the runtime installation
 * helper against a fresh settings folder, and check that each one starts. Every test calls
 * Sandbox.NewSettings first. Any files written with Sandbox.File must exist before the window is
 * constructed and shown, because that is when the window reads them.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Advanced_Library.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsOnAFreshSettingsFolder()
        {
            string settings = Sandbox.NewSettings();
            using (Form1 form = new Form1())
            {
                form.Show();
                // Pending window messages are pumped so load-time handlers run before Visible and
                // the tree are checked.
                Application.DoEvents();
                Assert.True(form.Visible);
                // A fresh settings folder gives exactly one top-level node in tvSettings.
                Assert.Single(form.tvSettings.Nodes);
                // Starting the window creates an indexer subfolder inside the settings folder.
                Assert.True(Directory.Exists(Path.Combine(settings, "indexer")));
            }
        }

        [Fact]
        public void MainWindowShowsTheLibraryFromItsCategoryFileAndIndex()
        {
            string settings = Sandbox.NewSettings();
            string content = Sandbox.NewFolder();
            // The hats folder exists on disk and is also listed as a subfolder in the index
            // written below.
            Directory.CreateDirectory(Path.Combine(content, "hats"));
            Sandbox.File(settings, "library_categories.xml",
                "<root name=\"Library\" version=\"1.0\"><category name=\"Props\"><reference name=\"r\" path=\"" + content + "\"/></category></root>");
            // The index names the content path in lower case, while the category reference keeps
            // its original case; the library is still expected to show.
            Sandbox.File(settings, "library_index.xml",
                "<root version=\"1.3\"><folder path=\"" + content.ToLower() + "\" changed=\"\" tags=\"\"><subfolder name=\"hats\"/></folder></root>");
            Sandbox.File(settings, "tags.xml", "<root name=\"Tags\" version=\"1.0\"><TagGroup name=\"Style\"><Tag name=\"red\"/></TagGroup></root>");
            Sandbox.File(settings, "python_scripts.xml", "<root name=\"Scripts\" version=\"1.0\"><File name=\"go\" path=\"/tmp/go.py\"/></root>");
            using (Form1 form = new Form1())
            {
                form.Show();
                TreeView library = Sandbox.Get<TreeView>(form, "tvLibrary");
                // The category becomes the top-level node, and the subfolder of its referenced
                // path becomes that node's child.
                Assert.Equal("Props", library.Nodes[0].Text);
                Assert.Equal("hats", library.Nodes[0].Nodes[0].Text);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void BackgroundIndexerStarts()
        {
            // An index holding only a versioned root is the smallest input the indexer gets here;
            // the using block disposes it straight away.
            Sandbox.File(Sandbox.NewSettings(), "library_index.xml", "<root version=\"1.3\"/>");
            using (BackgroundIndexer indexer = new BackgroundIndexer())
                Assert.NotNull(indexer);
        }

        [Fact]
        public void InstallationHelperStarts()
        {
            Sandbox.NewSettings();
            using (RuntimeInstallationHelper helper = new RuntimeInstallationHelper())
            {
                helper.Show();
                Application.DoEvents();
                Assert.True(helper.Visible);
            }
        }
    }
}
