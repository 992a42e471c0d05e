/*
 * Tests the main window's content area, the MyImageList browser, through drawing, mouse and key
 * events, menus, search and filters. Content builds a folder of four items and an index that names
 * them with one tag. Open creates the form with auto-clear and sorting on, and ShowFolder loads
 * the folder's items into the browser. Shown reads back the displayed file names in order as one
 * comma-separated string, which most assertions compare against. Cells are 95 pixels wide, with 1
 * pixel before and between them, and the pixel coordinates in the tests come from that grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Advanced_Library.Tests
{
    public class ContentAreaTests
    {
        /// <summary>
        /// A content folder with a prop that has a lime thumbnail, a character, a pose and a
        /// scene, indexed with tags "animal" on the character and nothing on the others.
        /// </summary>
        static string Content(string settings)
        {
            string content = Sandbox.NewFolder();
            // One item per type by extension: prop .pp2, character .cr2, pose .pz2 and scene .pz3.
            foreach (string name in new[] { "red hat.pp2", "blue man.cr2", "walk.pz2", "red car.pz3" })
                Sandbox.File(content, name, "{}");
            // An 8x8 lime PNG beside red hat.pp2 is its thumbnail; the other three items have
            // none.
            using (Bitmap b = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.Clear(Color.Lime);
                b.Save(Path.Combine(content, "red hat.png"), ImageFormat.Png);
            }
            // One indexed folder; tags are written between pipes, and only blue man.cr2 has one.
            Sandbox.File(settings, "library_index.xml", "<root version=\"1.3\"><folder path=\"" + content + "\" changed=\"\" tags=\"\">" +
                "<file name=\"red hat.pp2\" tags=\"\"/><file name=\"blue man.cr2\" tags=\"|animal|\"/><file name=\"walk.pz2\" tags=\"\"/><file name=\"red car.pz3\" tags=\"\"/></folder></root>");
            return content;
        }

        static Form1 Open()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            // Auto-clear makes each search replace the display instead of adding to it.
            Sandbox.Set(form, "bAutoClear", true);
            // With sorting on, the display is alphabetical: blue man, red car, red hat, walk.
            Sandbox.Set(form, "bSort", true);
            return form;
        }

        static MyImageList Browser(Form1 form)
        {
            return Sandbox.Get<MyImageList>(form, "milBrowser");
        }

        static void ShowFolder(Form1 form, string content)
        {
            // Cleared first, so repeated calls do not add duplicates.
            Browser(form).ClearImages();
            foreach (string f in Directory.GetFiles(content))
                if (!f.EndsWith(".png"))
                    Browser(form).AddImage(new FileInfo(f), "props", false);
        }

        static string Shown(Form1 form)
        {
            List<string> names = new List<string>();
            foreach (MyImagesContainer.FilenameNodepath fn in Browser(form).GetAllDisplayed())
                names.Add(Path.GetFileName(fn.Filename));
            // An empty display gives an empty string.
            return string.Join(",", names);
        }

        static void Search(Form1 form, string text)
        {
            Sandbox.Get<TextBox>(form, "tbSearch").Text = text;
            Sandbox.Get<Button>(form, "btSearch").PerformClick();
        }

        static void Mouse(MyImageList mil, string method, int x, int y)
        {
            // A double click is reported with a click count of 2, every other event with 1.
            Sandbox.Call(mil, method, new MouseEventArgs(MouseButtons.Left, method == "OnMouseDoubleClick" ? 2 : 1, x, y, 0));
        }

        [Fact]
        public void FolderItemsShowWithThumbnailBorderAndName()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open())
            {
                Sandbox.Set(form, "bShowFilenames", true);
                ShowFolder(form, content);
                MyImageList mil = Browser(form);
                // Alphabetical order, so red hat.pp2 is the third cell.
                Assert.Equal("blue man.cr2,red car.pz3,red hat.pp2,walk.pz2", Shown(form));

                // Third cell: 1 px spacing, 2 px border, 91 px thumbnail, then the name.
                int x = 1 + 2 * (95 + 1);
                using (Bitmap b = new Bitmap(mil.Width, mil.Height))
                {
                    mil.DrawToBitmap(b, new Rectangle(0, 0, mil.Width, mil.Height));
                    // x = 1 + 2 * 96 = 193 is the third cell's left edge; its row at y 1 is the
                    // border, drawn in the prop colour because the item is a .pp2.
                    Assert.Equal(Sandbox.Get<Color>(form, "cProp").ToArgb(), b.GetPixel(x, 1).ToArgb());
                    // (240, 48) lies inside the 91-pixel thumbnail, which shows the lime PNG.
                    Assert.Equal(Color.Lime.ToArgb(), b.GetPixel(x + 47, 48).ToArgb());
                    bool label = false;
                    // Any pixel in the name strip below the cell, from y 97 down one font height,
                    // that differs from the background shows the name was drawn.
                    for (int px = x; px < x + 95; px++)
                        for (int py = 97; py < 97 + mil.Font.Height; py++)
                            label |= b.GetPixel(px, py).ToArgb() != Sandbox.Get<Color>(form, "cDisplayBackground").ToArgb();
                    Assert.True(label);
                }
            }
        }

        [Fact]
        public void ClickedItemIsMarkedInTheSelectionColourWithoutNames()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open())
            {
                Sandbox.Set(form, "cSelectedImage", Color.LightBlue);
                Sandbox.Set(form, "bShowFilenames", false);
                ShowFolder(form, content);
                MyImageList mil = Browser(form);
                int x = 1 + 2 * (95 + 1);
                // A press at x + 10 lands in the third cell, red hat.pp2.
                Mouse(mil, "OnMouseDown", x + 10, 10);
                using (Bitmap b = new Bitmap(mil.Width, mil.Height))
                {
                    mil.DrawToBitmap(b, new Rectangle(0, 0, mil.Width, mil.Height));
                    // The border pixel now has the selection colour instead of the prop colour.
                    Assert.Equal(Color.LightBlue.ToArgb(), b.GetPixel(x, 1).ToArgb());
                }
            }
        }

        [Fact]
        public void ClickSelectsKeysMoveAndDoubleClickLoadsIntoHistory()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open())
            {
                // Without the queue, each load calls the delegate right away.
                Sandbox.Set(form, "bUseQueue", false);
                Sandbox.Set(form, "iHistoryEntries", 25);
                ShowFolder(form, content);
                MyImageList mil = Browser(form);
                List<string> loaded = new List<string>();
                // Records each load as "file@node".
                mil.SetLoadWithApplication(delegate(string f, string n) { loaded.Add(Path.GetFileName(f) + "@" + n); });

                Mouse(mil, "OnMouseDown", 10, 10);
                // A press in the first cell selects blue man.cr2, and the status bar shows its
                // full path.
                Assert.Equal(Path.Combine(content, "blue man.cr2"), Sandbox.Get<ToolStripLabel>(form, "tslStatus").Text);
                // Right moves the selection one cell on, to red car.pz3.
                Sandbox.Call(mil, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal("red car.pz3", mil.SelectedItem.PoserFileName);
                // Enter loads the selection, red car.pz3, which comes first in loaded.
                Sandbox.Call(mil, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Mouse(mil, "OnMouseDown", 10, 10);
                // Pressing then double-clicking the first cell loads blue man.cr2 second.
                Mouse(mil, "OnMouseDoubleClick", 10, 10);
                Assert.Equal(new[] { "red car.pz3@props", "blue man.cr2@props" }, loaded);

                mil.ShowHistory();
                // The history is shown sorted because bSort is still on.
                Assert.Equal("blue man.cr2,red car.pz3", Shown(form));
            }
        }

        [Fact]
        public void HoverRaisesPreviewAndTags()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open())
            {
                Sandbox.Set(form, "bShowHoverImage", true);
                ShowFolder(form, content);
                MyImageList mil = Browser(form);
                ContainerImage entered = null;
                mil.SetMouseEntered(delegate(ContainerImage c) { entered = c; });
                PictureBox preview = Sandbox.Get<PictureBox>(form, "picHoverImage");

                // x = 203 lies inside the third cell, red hat.pp2, which has a thumbnail.
                Mouse(mil, "OnMouseMove", 1 + 2 * 96 + 10, 10);
                Assert.Equal("red hat.pp2", entered.PoserFileName);
                Assert.True(preview.Visible);
                // The first cell is blue man.cr2, which has no .png beside it; the preview hides
                // there.
                Mouse(mil, "OnMouseMove", 10, 10);
                Assert.False(preview.Visible);
            }
        }

        [Fact]
        public void HistoryKeepsOnlyTheNewestEntries()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open())
            {
                Sandbox.Set(form, "bUseQueue", false);
                Sandbox.Set(form, "iHistoryEntries", 2);
                MyImageList mil = Browser(form);
                mil.SetLoadWithApplication(delegate(string f, string n) { });
                // walk.pz2 is loaded twice; newest first, the history is blue man, walk, red hat,
                // and a limit of 2 drops red hat.
                foreach (string name in new[] { "walk.pz2", "red hat.pp2", "walk.pz2", "blue man.cr2" })
                    mil.LoadItem(Path.Combine(content, name), null);
                // Sorting is turned off before showing, so the display keeps history order, newest
                // first.
                Sandbox.Set(form, "bSort", false);
                mil.ShowHistory();
                Assert.Equal("blue man.cr2,walk.pz2", Shown(form));
            }
        }

        [Fact]
        public void QueueKeepsAFailedLoadUntilItSucceeds()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open())
            {
                Sandbox.Set(form, "bUseQueue", true);
                MyImageList mil = Browser(form);
                bool busy = true;
                // Throws while busy, so each load stays queued.
                mil.SetLoadWithApplication(delegate(string f, string n) { if (busy) throw new IOException("busy"); });
                mil.LoadItem(Path.Combine(content, "walk.pz2"), null);
                mil.LoadItem(Path.Combine(content, "red hat.pp2"), null);
                // The last failure is kept on the list.
                Assert.Equal("busy", mil.LastQueueException.Message);
                mil.ShowQueue();
                // Both failed loads are still queued, shown sorted.
                Assert.Equal("red hat.pp2,walk.pz2", Shown(form));

                busy = false;
                // With busy false the queued loads succeed, the stored exception is cleared and
                // the queue empties.
                mil.ProcessQueue();
                Assert.Null(mil.LastQueueException);
                mil.ShowQueue();
                Assert.Equal("", Shown(form));
            }
        }

        /// <summary>A click on an entry of the content area's open menu, as the toolkit hands it over.</summary>
        static void ClickMenu(Form1 form, string item, MouseButtons button)
        {
            ContextMenuStrip menu = Sandbox.Get<ContextMenuStrip>(form, "cmBrowser");
            // Shown at the browser's origin so its entries get real bounds to click.
            menu.Show(Browser(form), Point.Empty);
            Rectangle r = Sandbox.Get<ToolStripItem>(form, item).Bounds;
            // A point 5 pixels inside the entry's top-left corner.
            MouseEventArgs e = new MouseEventArgs(button, 1, r.X + 5, r.Y + 5, 0);
            // Move, press and release, in the order a real click produces them.
            Sandbox.Call(menu, "OnMouseMove", e);
            Sandbox.Call(menu, "OnMouseDown", e);
            Sandbox.Call(menu, "OnMouseUp", e);
            menu.Close();
            // Lets the close and any effect of the click finish before the next check.
            Application.DoEvents();
        }

        [Fact]
        public void TypeMenusKeepOnlyCheckedTypes()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open())
            {
                ShowFolder(form, content);
                // Pose only leaves walk.pz2.
                Sandbox.Click(form, "tsmiPoseOnly");
                Assert.Equal("walk.pz2", Shown(form));
                // Toggling props adds red hat.pp2 back.
                Sandbox.Click(form, "tsmiPropsToggle");
                Assert.Equal("red hat.pp2,walk.pz2", Shown(form));
                // A right click on the pose entry changes nothing.
                ClickMenu(form, "tsmiPose", MouseButtons.Right);
                Assert.Equal("red hat.pp2,walk.pz2", Shown(form));
                // A left click unchecks pose, which removes walk.pz2.
                ClickMenu(form, "tsmiPose", MouseButtons.Left);
                Assert.Equal("red hat.pp2", Shown(form));
                // All but scenes shows everything except the scene red car.pz3.
                Sandbox.Click(form, "tsmiSceneAllBut");
                Assert.Equal("blue man.cr2,red hat.pp2,walk.pz2", Shown(form));
            }
        }

        [Fact]
        public void SearchAddsIndexedItemsByWordsAndPhrases()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open())
            {
                // With the display empty, the search adds the matching indexed items.
                Search(form, "walk");
                Assert.Equal("walk.pz2", Shown(form));
                // + requires a word and - excludes one; red car.pz3 has red and no hat.
                Search(form, "+red -hat");
                Assert.Equal("red car.pz3", Shown(form));
                // A quoted phrase is matched as written; a term without + or - is optional, so
                // matching either one is enough.
                Search(form, "\"hat.pp2\" blue");
                Assert.Equal("blue man.cr2,red hat.pp2", Shown(form));
                // The phrase "red h" matches red hat.pp2 but not red car.pz3.
                Search(form, "+\"red h\"");
                Assert.Equal("red hat.pp2", Shown(form));
                // red matches both red items, and excluding the phrase "red h" leaves red car.pz3.
                Search(form, "red -\"red h\"");
                Assert.Equal("red car.pz3", Shown(form));
                Sandbox.Get<Button>(form, "btSearchClear").PerformClick();
                Assert.Equal("", Sandbox.Get<TextBox>(form, "tbSearch").Text);
            }
        }

        [Fact]
        public void FilterHidesItemsByTextOrTagsAndClears()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open())
            {
                ShowFolder(form, content);
                TextBox filter = Sandbox.Get<TextBox>(form, "tbFilter");
                // a folder outside the index is filtered by name
                string loose = Sandbox.NewFolder();
                // Two loose files, added straight to the browser, that are not in the index.
                Browser(form).AddImage(new FileInfo(Sandbox.File(loose, "red boat.pp2", "{}")), "props", false);
                Browser(form).AddImage(new FileInfo(Sandbox.File(loose, "green boat.pp2", "{}")), "props", false);
                filter.Text = "red";
                Sandbox.Get<Button>(form, "btFilter").PerformClick();
                // The text filter keeps items whose names contain red, whether indexed or not.
                Assert.Equal("red boat.pp2,red car.pz3,red hat.pp2", Shown(form));

                filter.Text = "";
                // Tags use the same pipe form as the index.
                Sandbox.Get<MyTagAccessTree>(form, "myTagAccessTree").Tags = "|animal|";
                Sandbox.Get<CheckBox>(form, "cbFilterByTags").Checked = true;
                Sandbox.Get<CheckBox>(form, "cbFilterOnlyTags").Checked = true;
                Sandbox.Get<Button>(form, "btFilter").PerformClick();
                // Filtering by tags only, with an empty text filter, keeps the one tagged item.
                Assert.Equal("blue man.cr2", Shown(form));

                Sandbox.Get<Button>(form, "btFilterClear").PerformClick();
                // Clearing the filter brings back all six items, sorted.
                Assert.Equal("blue man.cr2,green boat.pp2,red boat.pp2,red car.pz3,red hat.pp2,walk.pz2", Shown(form));
            }
        }

        [Fact]
        public void UntaggedItemsAndDisplayOptions()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open())
            {
                Sandbox.Click(form, "tsmiShowUntagged");
                // Shows the three index entries without a tag; blue man.cr2 is tagged, so it is
                // left out.
                Assert.Equal("red car.pz3,red hat.pp2,walk.pz2", Shown(form));
                Sandbox.Click(form, "tsmiSort");
                // tsmiSort turns sorting off, so the order is that of the file elements in the
                // index.
                Assert.Equal("red hat.pp2,walk.pz2,red car.pz3", Shown(form));
                Sandbox.Click(form, "tsmiClearDisplay");
                Assert.Equal("", Shown(form));

                // With auto-clear off, searches add to the display.
                Sandbox.Set(form, "bAutoClear", false);
                Search(form, "walk");
                Search(form, "walk");
                // The same item added twice is shown twice.
                Assert.Equal("walk.pz2,walk.pz2", Shown(form));

                bool names = Browser(form).ShowFilenames;
                Sandbox.Click(form, "tsmiShowFilenames");
                // The menu entry flips the browser's ShowFilenames.
                Assert.Equal(!names, Browser(form).ShowFilenames);
            }
        }
    }
}
