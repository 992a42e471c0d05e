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
    /// The installation helper as Program starts it (behind the expiry check), on a temporary
    /// settings folder, a lower-case runtime and a downloaded content folder.
    /// </summary>
    [Collection("settings folder")]
    public class InstallHelperTests : IDisposable
    {
        string root, runtime, pack;
        RuntimeInstallationHelper rih;

        public InstallHelperTests()
        {
            root = Path.Combine(Path.GetTempPath(), "altest_" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            string settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Advanced_Library");
            runtime = Path.Combine(root, "poser", "runtime");
            pack = Path.Combine(root, "dl", "pack");
            Directory.CreateDirectory(Path.Combine(runtime, "libraries", "pose"));
            Directory.CreateDirectory(Path.Combine(runtime, "textures", "new"));
            File.WriteAllText(Path.Combine(runtime, "textures", "new", "skin.jpg"), "");
            Directory.CreateDirectory(Path.Combine(pack, "textures", "skin2"));
            Directory.CreateDirectory(Path.Combine(pack, "pose", "mypose"));
            Directory.CreateDirectory(Path.Combine(pack, "character", "fig"));
            // the program's own settings folder must be the temporary one (a ConfigurationDir in the registry would win)
            Assert.Equal(settings + Path.DirectorySeparatorChar, typeof(RuntimeInstallationHelper).Assembly.GetType("Advanced_Library.Util")
                .GetProperty("SettingsPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            Directory.CreateDirectory(settings);
            File.WriteAllText(Path.Combine(settings, "RuntimeSettings.xml"), "<root><path>" + Path.Combine(root, "poser") + "</path></root>");

            rih = new RuntimeInstallationHelper();
            rih.Show();
            Menu("menuStrip2", "cbRuntimes").GetType().GetProperty("SelectedIndex").SetValue(Menu("menuStrip2", "cbRuntimes"), 0);
            typeof(RuntimeInstallationHelper).GetMethod("BuildNewTree", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rih, new object[] { pack });
        }

        public void Dispose()
        {
            rih.Dispose();
            try { Directory.Delete(root, true); } catch { }
        }

        T Control<T>(string name) where T : Control
        {
            return (T)rih.Controls.Find(name, true)[0];
        }

        ToolStripItem Menu(string strip, string item)
        {
            return Control<ToolStrip>(strip).Items.Find(item, true)[0];
        }

        ToolStripItem ContextMenu(string tree, string item)
        {
            return Control<TreeView>(tree).ContextMenuStrip.Items.Find(item, false)[0];
        }

        TreeNode NewNode(params string[] path)
        {
            TreeNode node = Control<TreeView>("tvNew").Nodes[0];
            foreach (string name in path)
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            return node;
        }

        /// <summary>
        /// Runs action while a modal dialog of type T is open, pumping until done returns true.
        /// </summary>
        static void WithDialog<T>(Action open, Func<T, bool> done) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime end = DateTime.Now.AddSeconds(20);
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog != null && (done(dialog) || DateTime.Now > end))
                {
                    timer.Stop();
                    dialog.Close();
                }
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        [Fact]
        public void CopyToRuntime()
        {
            File.WriteAllText(Path.Combine(pack, "textures", "skin2", "b.jpg"), "new");
            Control<TreeView>("tvNew").SelectedNode = NewNode("textures");
            ContextMenu("tvNew", "moveToRuntimeToolStripMenuItem").PerformClick();
            Assert.Equal("new", File.ReadAllText(Path.Combine(runtime, "textures", "skin2", "b.jpg")));
        }

        [Fact]
        public void ExistingFilesAreOverwrittenOnlyWhenChosen()
        {
            foreach (string name in new[] { "b.jpg", "c.jpg", "d.jpg" })
                File.WriteAllText(Path.Combine(pack, "textures", "skin2", name), "new");
            Directory.CreateDirectory(Path.Combine(runtime, "textures", "skin2"));
            foreach (string name in new[] { "b.jpg", "c.jpg" })
                File.WriteAllText(Path.Combine(runtime, "textures", "skin2", name), "old");
            Control<TreeView>("tvNew").SelectedNode = NewNode("textures");

            WithDialog<Utilities.FileCopier>(() => ContextMenu("tvNew", "moveToRuntimeToolStripMenuItem").PerformClick(), copier =>
            {
                CheckedListBox existing = copier.Controls.OfType<CheckedListBox>().Single();
                Assert.Equal(2, existing.Items.Count);
                existing.SetItemChecked(existing.Items.IndexOf(Path.Combine(runtime, "textures", "skin2", "c.jpg")), true);
                ((IButtonControl)copier.AcceptButton).PerformClick();
                return true;
            });

            Assert.Equal("old", File.ReadAllText(Path.Combine(runtime, "textures", "skin2", "b.jpg")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(runtime, "textures", "skin2", "c.jpg")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(runtime, "textures", "skin2", "d.jpg")));
        }

        [Fact]
        public void ReferencedFolderShowsAsLibraryNode()
        {
            TreeView library = Control<TreeView>("tvUSLibrary");
            library.SelectedNode = library.Nodes[0];
            Control<TreeView>("tvNew").SelectedNode = NewNode("pose", "mypose");
            ContextMenu("tvUSLibrary", "prepareWithSelectedNameToolStripMenuItem").PerformClick();
            NewNode("pose", "mypose").Checked = true;
            ContextMenu("tvUSLibrary", "referenceSelectedHereToolStripMenuItem").PerformClick();

            Assert.True(File.Exists(Path.Combine(runtime, "libraries", "pose", "mypose.lnk")));
            typeof(RuntimeInstallationHelper).GetMethod("cbRuntimes_SelectedIndexChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rih, new object[] { null, EventArgs.Empty });
            // the link resolves: only links to existing folders become library nodes
            Assert.Contains(library.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "mypose");
        }

        [Fact]
        public void ReferencesToolCorrectsWrongTexturePath()
        {
            string figure = Path.Combine(pack, "character", "fig", "figure.cr2");
            File.WriteAllText(figure, "{\nfigure\n\ttextureMap :Runtime:textures:old:skin.jpg\n}\n");

            WithDialog<InstallHelper.References>(() => Menu("menuStrip1", "tsmiShowReferences").PerformClick(), references =>
            {
                if (!((Button)references.AcceptButton).Enabled || ((TreeView)references.Controls.Find("tvReferences", true)[0]).Nodes.Count == 0)
                    return false;
                ((IButtonControl)references.AcceptButton).PerformClick();
                return true;
            });

            Assert.Contains("\ttextureMap :runtime:textures:new:skin.jpg\n", File.ReadAllText(figure));
        }
    }
}
