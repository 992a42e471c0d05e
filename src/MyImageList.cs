/*
 * Draws a scrollable grid of thumbnail cells for the items a MyImagesContainer currently selects,
 * and turns clicks, double clicks, keys and wheel turns into selection, scrolling and loading. The
 * scroll bar counts rows, so the first drawn item is its value times the column count, and
 * painting, hit testing and key moves all derive positions from that. Thumbnails are cached per
 * file until a clear or a size change disposes them. Loading goes through a caller-supplied
 * delegate, either at once or through a queue that stops at its first failure. Each successful
 * load moves the file to the front of a bounded history.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Advanced_Library
{
    /// <summary>
    /// The content area: shows the items of a MyImagesContainer as a grid of thumbnails with
    /// their names, and hands the chosen item to the load delegate.
    /// </summary>
    public class MyImageList : UserControl
    {
        /// <summary>
        /// The owner sets these callbacks through the Set methods below; the tree-selection,
        /// mouse-enter and status-text callbacks are skipped while they are null.
        /// </summary>
        public delegate void SelectTreeNodeByPath(string NodePath);
        public delegate void LoadWithApp(string Filename, string NodePath);
        public delegate void RunPRPCdScript();
        public delegate void MouseEntered(ContainerImage Item);
        public delegate void SetStatusText(string Text);

        /// <summary>
        /// Raised with the hovered ContainerImage as sender, or with null once the pointer leaves
        /// all items; it fires only when the hovered position changes.
        /// </summary>
        public event EventHandler ItemHover;

        /// <summary>
        /// Parallel lists read by BorderColor: an extension's index in alPoserFiles picks the Color
        /// at the same index in alBorderColor.
        /// </summary>
        public ArrayList alPoserFiles;
        public ArrayList alBorderColor;
        public string sPoserPath;
        /// <summary>
        /// When true, LoadItem appends to the queue and runs it instead of calling the loader
        /// directly.
        /// </summary>
        public bool UseQueue = false;

        private SelectTreeNodeByPath selectTreeNodeByPath;
        private LoadWithApp loadWithApp;
        private RunPRPCdScript runPRPCdScript;
        private MouseEntered mouseEntered;
        private SetStatusText setStatusText;

        private MyImagesContainer container = new MyImagesContainer();
        /// <summary>
        /// Thumbnail cache keyed by the item's full file name; the images are scaled to the current
        /// image dimension.
        /// </summary>
        private Dictionary<string, MyImage> dicImages = new Dictionary<string, MyImage>();
        /// <summary>
        /// Newest first, and each file name appears at most once.
        /// </summary>
        private List<HistoryEntry> lHistory = new List<HistoryEntry>();
        /// <summary>
        /// First in, first out; a failing head entry stays at index 0 until a later try succeeds.
        /// </summary>
        private List<QueueEntry> lQueue = new List<QueueEntry>();
        private VScrollBar vsbImages;
        private ContainerImage ciSelected = null;
        /// <summary>
        /// Display position under the pointer, or -1 for none; OnMouseMove compares against it so
        /// hover callbacks fire once per change.
        /// </summary>
        private int iHover = -1;

        private Color _cContentAreaBackground = Color.White;
        private Color _cDisplayBackground = Color.White;
        private Color _cDisplayFont = Color.Black;
        private Color _colorSelectedImage = Color.LightBlue;
        private Font _fntLabel = null;
        private int _iDisplayLines = 1;
        private int _iHistoryEntries = 25;
        private int _iImageDimension = 91;
        private int _iItemBorderWidth = 2;
        private int _iItemSpacing = 1;
        private bool _ShowFilenames = true;

        public MyImageList()
        {
            // UserPaint with double buffering lets OnPaint draw the whole grid without flicker,
            // Selectable lets the control take focus for keys, and ResizeRedraw repaints after
            // every resize.
            SetStyle(ControlStyles.Selectable | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            vsbImages = new VScrollBar();
            vsbImages.Dock = DockStyle.Right;
            // Painting reads vsbImages.Value directly, so a scroll change needs only a repaint.
            vsbImages.ValueChanged += new EventHandler(vsbImages_ValueChanged);
            Controls.Add(vsbImages);
        }

        #region Properties

        public Color cContentAreaBackground
        {
            get { return _cContentAreaBackground; }
            // BackColor is set as well, so the area between and around the cells shows this color.
            set { _cContentAreaBackground = value; BackColor = value; Invalidate(); }
        }

        public Color cDisplayBackground
        {
            get { return _cDisplayBackground; }
            set { _cDisplayBackground = value; Invalidate(); }
        }

        public Color cDisplayFont
        {
            get { return _cDisplayFont; }
            set { _cDisplayFont = value; Invalidate(); }
        }

        public Color colorSelectedImage
        {
            get { return _colorSelectedImage; }
            set { _colorSelectedImage = value; Invalidate(); }
        }

        public Font fntLabel
        {
            get { return _fntLabel; }
            set { _fntLabel = value; UpdateScrollBar(); Invalidate(); }
        }

        public int iDisplayLines
        {
            get { return _iDisplayLines; }
            // Label lines change the row height, so the rows per page and the scroll range are
            // recomputed.
            set { _iDisplayLines = value; UpdateScrollBar(); Invalidate(); }
        }

        public bool ShowFilenames
        {
            get { return _ShowFilenames; }
            set { _ShowFilenames = value; UpdateScrollBar(); Invalidate(); }
        }

        /// <summary>
        /// Number of last loaded items to remember, 0 disables the history.
        /// </summary>
        public int iHistoryEntries
        {
            get { return _iHistoryEntries; }
            // Shrinking drops the oldest entries at once; a negative value acts like 0.
            set { _iHistoryEntries = value; TrimHistory(); }
        }

        public int iImageDimension
        {
            get { return _iImageDimension; }
            // Cached thumbnails were scaled to the old size, so they are disposed and rebuilt on
            // the next paint.
            set { _iImageDimension = value; ClearThumbnails(); UpdateScrollBar(); Invalidate(); }
        }

        public int iItemBorderWidth
        {
            get { return _iItemBorderWidth; }
            set { _iItemBorderWidth = value; UpdateScrollBar(); Invalidate(); }
        }

        public int iItemSpacing
        {
            get { return _iItemSpacing; }
            set { _iItemSpacing = value; UpdateScrollBar(); Invalidate(); }
        }

        public bool bSort
        {
            get { return container.bSort; }
            set { container.bSort = value; Invalidate(); }
        }

        public ContainerImage SelectedItem
        {
            get { return ciSelected; }
        }

        /// <summary>
        /// The error of the last failed try to load the first queued item, null when the queue is
        /// empty or the try has not failed.
        /// </summary>
        public Exception LastQueueException
        {
            get { return lQueue.Count > 0 ? lQueue[0].LastQueueException : null; }
        }

        #endregion

        #region Delegates

        public void SetTreeNodeByPath(SelectTreeNodeByPath Delegate)
        {
            selectTreeNodeByPath = Delegate;
        }

        public void SetLoadWithApplication(LoadWithApp Delegate)
        {
            loadWithApp = Delegate;
        }

        public void SetRunPRPCdScript(RunPRPCdScript Delegate)
        {
            runPRPCdScript = Delegate;
        }

        public void SetMouseEntered(MouseEntered Delegate)
        {
            mouseEntered = Delegate;
        }

        public void SetStatusStrip(SetStatusText Delegate)
        {
            setStatusText = Delegate;
        }

        private void StatusText(string Text)
        {
            if (setStatusText != null)
                setStatusText(Text);
        }

        #endregion

        #region Items

        public void AddImage(FileInfo PoserFile, string NodePath, bool bPreload)
        {
            // With bPreload, a matching ContainerImage is built only to fill the thumbnail cache
            // ahead of the first paint.
            AddFile(PoserFile.FullName, NodePath, false, null);
            if (bPreload)
                GetThumbnail(new ContainerImage(PoserFile.DirectoryName, PoserFile.Name, Path.GetFileNameWithoutExtension(PoserFile.Name), NodePath, false, null));
        }

        public void ClearImages()
        {
            container.Clear();
            ClearThumbnails();
            ciSelected = null;
            iHover = -1;
            // Resetting the scroll value before UpdateScrollBar keeps it inside the new, empty
            // range.
            vsbImages.Value = 0;
            UpdateScrollBar();
            Invalidate();
            StatusText("");
        }

        public void AddExtension(string extension, bool update)
        {
            // The container gets the current first visible index and returns a position; with
            // update set, the view scrolls to that position's row.
            int position = container.AddExtension(extension, TopIndex, update);
            if (update)
                ShowPosition(position);
        }

        public void RemoveExtension(string extension, bool update)
        {
            int position = container.RemoveExtension(extension, TopIndex, update);
            if (update)
                ShowPosition(position);
        }

        internal void SetFilter(string filter, bool bFilterTagsWithSearchstring, bool bFilterOnlyTags, List<string> FilterTags, ref FileIndexer Fileindex)
        {
            container.setFilter(filter, bFilterTagsWithSearchstring, bFilterOnlyTags, FilterTags, ref Fileindex);
            // A new filter changes the item list, so the view returns to the first row.
            vsbImages.Value = 0;
            UpdateScrollBar();
            Invalidate();
        }

        internal List<MyImagesContainer.FilenameNodepath> GetAllDisplayed()
        {
            return container.GetAllDisplayed();
        }

        /// <summary>
        /// Shows the last loaded items, newest first.
        /// </summary>
        public void ShowHistory()
        {
            // ClearImages also drops the selection and the thumbnail cache; entries are added in
            // history order, so the newest comes first.
            ClearImages();
            foreach (HistoryEntry he in lHistory)
                AddFile(he.Filename, he.NodePath, false, null);
        }

        /// <summary>
        /// Shows the items waiting in the queue; the first one carries the error of its last try.
        /// </summary>
        public void ShowQueue()
        {
            ClearImages();
            foreach (QueueEntry qe in lQueue)
                AddFile(qe.Filename, qe.NodePath, true, qe.LastQueueException == null ? null : qe.LastQueueException.Message);
        }

        private void AddFile(string Filename, string NodePath, bool Queued, string AdditionalInfo)
        {
            FileInfo fi = new FileInfo(Filename);
            container.Add(fi.DirectoryName, fi.Name, Path.GetFileNameWithoutExtension(fi.Name), NodePath, Queued, AdditionalInfo);
            UpdateScrollBar();
            Invalidate();
        }

        #endregion

        #region Load, history and queue

        /// <summary>
        /// Loads the file with the load delegate, directly or through the queue, and remembers a
        /// successful load in the history.
        /// </summary>
        public void LoadItem(string Filename, string NodePath)
        {
            LoadItem(Filename, NodePath, loadWithApp);
        }

        /// <summary>
        /// Same with another load delegate than the default one, e.g. of a chosen Load entry.
        /// </summary>
        public void LoadItem(string Filename, string NodePath, LoadWithApp Loader)
        {
            if (UseQueue)
            {
                // In queue mode only ProcessQueue records history; the new entry waits behind any
                // head that failed before.
                lQueue.Add(new QueueEntry(Filename, NodePath) { Loader = Loader });
                ProcessQueue();
                return;
            }
            try
            {
                Loader(Filename, NodePath);
            }
            catch (Exception ex)
            {
                // A loader exception goes to the status text, and the file is not added to the
                // history.
                StatusText(ex.Message);
                return;
            }
            AddHistory(Filename, NodePath);
        }

        /// <summary>
        /// Loads the queued items in order; a failure keeps the item and its exception at the head
        /// of the queue until the next try.
        /// </summary>
        public void ProcessQueue()
        {
            // Example: with A, B, C queued and B throwing, A is removed and put into history,
            // while B keeps its exception and stays first and C waits; the next call retries B.
            while (lQueue.Count > 0)
            {
                QueueEntry qe = lQueue[0];
                try
                {
                    qe.Loader(qe.Filename, qe.NodePath);
                }
                catch (Exception ex)
                {
                    qe.LastQueueException = ex;
                    StatusText(ex.Message);
                    return;
                }
                // Removal comes only after success, so a failure leaves the entry at index 0.
                lQueue.RemoveAt(0);
                AddHistory(qe.Filename, qe.NodePath);
            }
        }

        private void AddHistory(string Filename, string NodePath)
        {
            // Removing earlier entries for the same file first keeps each file once, now at the
            // front.
            lHistory.RemoveAll(delegate(HistoryEntry he) { return he.Filename == Filename; });
            lHistory.Insert(0, new HistoryEntry(Filename, NodePath));
            TrimHistory();
        }

        private void TrimHistory()
        {
            // Example: with a limit of 25 and 26 entries, RemoveRange(25, 1) drops the oldest
            // entry.
            int max = Math.Max(0, _iHistoryEntries);
            if (lHistory.Count > max)
                lHistory.RemoveRange(max, lHistory.Count - max);
        }

        internal void LoadSelected()
        {
            if (ciSelected == null)
                return;
            // A queued item does not load by itself: the whole queue runs from its head, whichever
            // queued item is selected.
            if (ciSelected.Queued)
                ProcessQueue();
            else
                LoadItem(ciSelected.PoserFileFullname, ciSelected.NodePath);
        }

        #endregion

        #region Layout

        private int CellWidth
        {
            // Example: a 91-pixel image with a 2-pixel border on each side gives a 95-pixel cell.
            get { return _iImageDimension + 2 * _iItemBorderWidth; }
        }

        private int LabelHeight
        {
            get { return _ShowFilenames ? _iDisplayLines * LabelFont.Height : 0; }
        }

        private Font LabelFont
        {
            get { return _fntLabel ?? Font; }
        }

        private int Columns
        {
            // Example: width 500, scroll bar 17, spacing 1 and cell 95 give (500-17-1)/96 = 5
            // columns; there is at least one column even when the control is narrower.
            get { return Math.Max(1, (ClientSize.Width - vsbImages.Width - _iItemSpacing) / (CellWidth + _iItemSpacing)); }
        }

        private int VisibleRows
        {
            // Counts full rows only, at least one; a partial bottom row is drawn by OnPaint but is
            // not counted here.
            get { return Math.Max(1, (ClientSize.Height - _iItemSpacing) / (CellWidth + LabelHeight + _iItemSpacing)); }
        }

        private int TopIndex
        {
            get { return vsbImages.Value * Columns; }
        }

        private void UpdateScrollBar()
        {
            if (vsbImages == null)
                return;
            // Ceiling division: 11 items in 5 columns give 3 rows.
            int rows = (container.SelectedCount + Columns - 1) / Columns;
            // The scroll value is a row index, and LargeChange is one page, so the highest value a
            // user can reach is Maximum - LargeChange + 1.
            vsbImages.LargeChange = VisibleRows;
            vsbImages.Maximum = Math.Max(0, rows - 1);
            vsbImages.Enabled = rows > VisibleRows;
            // Clamps after a resize or a shrinking list, so the view never starts below the last
            // full page.
            if (vsbImages.Value > MaxScrollValue)
                vsbImages.Value = MaxScrollValue;
        }

        private int MaxScrollValue
        {
            get { return Math.Max(0, vsbImages.Maximum - vsbImages.LargeChange + 1); }
        }

        private void ShowPosition(int position)
        {
            UpdateScrollBar();
            // Puts the position's row at the top, limited by the last full page.
            vsbImages.Value = Math.Min(MaxScrollValue, Math.Max(0, position / Columns));
            Invalidate();
        }

        private void EnsureVisible(int position)
        {
            // Scrolls only when the row is off the page: up to bring it to the top, or down to
            // bring it to the bottom. Example: with 3 visible rows and value 0, row 4 sets value
            // 2.
            int row = position / Columns;
            if (row < vsbImages.Value)
                vsbImages.Value = row;
            else if (row >= vsbImages.Value + VisibleRows)
                vsbImages.Value = Math.Min(MaxScrollValue, row - VisibleRows + 1);
        }

        private Rectangle CellRectangle(int position)
        {
            // Positions are relative to TopIndex. Example: position 7, TopIndex 5 and 5 columns
            // give visible index 2, so column 2 of row 0.
            int visible = position - TopIndex;
            int col = visible % Columns;
            int row = visible / Columns;
            return new Rectangle(_iItemSpacing + col * (CellWidth + _iItemSpacing), _iItemSpacing + row * (CellWidth + LabelHeight + _iItemSpacing), CellWidth, CellWidth + LabelHeight);
        }

        /// <summary>
        /// Returns the display position of the item at the point, or -1.
        /// </summary>
        private int PositionAt(Point p)
        {
            int x = p.X - _iItemSpacing;
            int y = p.Y - _iItemSpacing;
            if (x < 0 || y < 0)
                return -1;
            // A point in a spacing gap, past the last column or below a label lies outside every
            // cell and yields -1.
            int col = x / (CellWidth + _iItemSpacing);
            int row = y / (CellWidth + LabelHeight + _iItemSpacing);
            if (col >= Columns || x % (CellWidth + _iItemSpacing) >= CellWidth || y % (CellWidth + LabelHeight + _iItemSpacing) >= CellWidth + LabelHeight)
                return -1;
            int position = TopIndex + row * Columns + col;
            // Empty cells after the last item in a partly filled row also yield -1.
            return position < container.SelectedCount ? position : -1;
        }

        private int SelectedPosition
        {
            get
            {
                // Finds the selection by reference in the current list; -1 when nothing is
                // selected or the item is no longer listed.
                for (int i = 0; ciSelected != null && i < container.SelectedCount; i++)
                    if (container.Selected(i) == ciSelected)
                        return i;
                return -1;
            }
        }

        private void SelectItem(int position)
        {
            // The position must be a valid index in the container's current list.
            ciSelected = container.Selected(position);
            EnsureVisible(position);
            Invalidate();
            StatusText(ciSelected.PoserFileFullname);
            if (selectTreeNodeByPath != null)
                selectTreeNodeByPath(ciSelected.NodePath);
        }

        #endregion

        #region Paint

        private MyImage GetThumbnail(ContainerImage ci)
        {
            MyImage mi;
            // A miss loads the image once at the current dimension and stores it.
            if (!dicImages.TryGetValue(ci.PoserFileFullname, out mi))
            {
                Image img = Util.GetImage(ci.ImageFullname, ci.PoserFileExtension, true, _iImageDimension);
                mi = new MyImage(img, ci.Path, ci.PoserFileName, ci.ImageFileName);
                // A failed load is cached too, with a null Image, so it is not retried on every
                // paint; OnPaint then draws the name instead.
                mi.removed = (img == null);
                dicImages[ci.PoserFileFullname] = mi;
            }
            return mi;
        }

        private void ClearThumbnails()
        {
            // The cached images are disposed before the dictionary drops them.
            foreach (MyImage mi in dicImages.Values)
                if (mi.Image != null)
                    mi.Image.Dispose();
            dicImages.Clear();
        }

        private Color BorderColor(ContainerImage ci)
        {
            if (alPoserFiles == null || alBorderColor == null)
                return Color.Empty;
            // Color.Empty, for an unknown extension or missing lists, tells OnPaint to draw no
            // border.
            int i = alPoserFiles.IndexOf(ci.PoserFileExtension);
            return (i >= 0 && i < alBorderColor.Count) ? (Color)alBorderColor[i] : Color.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // One extra row is drawn so that a partly visible bottom row is painted; the count
            // caps it at the last item.
            int last = Math.Min(container.SelectedCount, TopIndex + (VisibleRows + 1) * Columns);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            for (int i = TopIndex; i < last; i++)
            {
                ContainerImage ci = container.Selected(i);
                Rectangle cell = CellRectangle(i);
                Rectangle image = new Rectangle(cell.X, cell.Y, CellWidth, CellWidth);
                Rectangle inner = Rectangle.Inflate(image, -_iItemBorderWidth, -_iItemBorderWidth);

                using (Brush b = new SolidBrush(ci == ciSelected ? _colorSelectedImage : _cDisplayBackground))
                    g.FillRectangle(b, cell);
                // The selected item uses the selection color both as its fill and as its border.
                Color border = ci == ciSelected ? _colorSelectedImage : BorderColor(ci);
                if (border != Color.Empty && _iItemBorderWidth > 0)
                {
                    using (Brush b = new SolidBrush(border))
                    {
                        // The border is four strips inside the image square: top, bottom, left and
                        // right.
                        g.FillRectangle(b, image.X, image.Y, image.Width, _iItemBorderWidth);
                        g.FillRectangle(b, image.X, image.Bottom - _iItemBorderWidth, image.Width, _iItemBorderWidth);
                        g.FillRectangle(b, image.X, image.Y, _iItemBorderWidth, image.Height);
                        g.FillRectangle(b, image.Right - _iItemBorderWidth, image.Y, _iItemBorderWidth, image.Height);
                    }
                }

                MyImage mi = GetThumbnail(ci);
                using (Brush b = new SolidBrush(_cDisplayFont))
                {
                    if (mi.Image != null)
                    {
                        // Fits the image inside the border and keeps its aspect ratio. Example: a
                        // 200x100 image in a 91x91 area scales by 0.455 to 91x45 and is drawn 23
                        // pixels below the area's top.
                        float scale = Math.Min((float)inner.Width / mi.Image.Width, (float)inner.Height / mi.Image.Height);
                        int w = (int)(mi.Image.Width * scale), h = (int)(mi.Image.Height * scale);
                        g.DrawImage(mi.Image, inner.X + (inner.Width - w) / 2, inner.Y + (inner.Height - h) / 2, w, h);
                    }
                    else
                    {
                        // The same StringFormat also serves the labels, so the vertical centring
                        // is reset to Near right after use.
                        sf.LineAlignment = StringAlignment.Center;
                        g.DrawString(ci.NameOnly, LabelFont, b, inner, sf);
                        sf.LineAlignment = StringAlignment.Near;
                    }

                    if (_ShowFilenames)
                        g.DrawString(ci.AdditionalInfo == null ? ci.NameOnly : ci.NameOnly + "\n" + ci.AdditionalInfo, LabelFont, b, new RectangleF(cell.X, image.Bottom, cell.Width, LabelHeight), sf);
                }
            }
            sf.Dispose();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A new size changes the column and row counts, and with them the scroll range.
            UpdateScrollBar();
        }

        private void vsbImages_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        #endregion

        #region Mouse and keyboard

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus makes the following key presses reach OnKeyDown.
            Focus();
            int position = PositionAt(e.Location);
            if (position >= 0)
                SelectItem(position);
            base.OnMouseDown(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // OnMouseDown has already selected the clicked item, so LoadSelected acts on it.
            if (e.Button == MouseButtons.Left && PositionAt(e.Location) >= 0)
                LoadSelected();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int position = PositionAt(e.Location);
            if (position == iHover)
                return;
            iHover = position;
            ContainerImage ci = position >= 0 ? container.Selected(position) : null;
            if (ci != null && mouseEntered != null)
                mouseEntered(ci);
            if (ItemHover != null)
                ItemHover(ci, EventArgs.Empty);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (iHover >= 0 && ItemHover != null)
                ItemHover(null, EventArgs.Empty);
            iHover = -1;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each 120-unit wheel step scrolls one row; turning the wheel toward the user gives a
            // negative delta and scrolls down.
            vsbImages.Value = Math.Min(MaxScrollValue, Math.Max(0, vsbImages.Value - e.Delta / 120));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Without this, arrow, paging and Enter keys would go to dialog navigation instead of
            // OnKeyDown.
            switch (keyData)
            {
                case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down:
                case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown: case Keys.Enter:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (container.SelectedCount == 0)
                return;
            int position = SelectedPosition;
            int target = position;
            switch (e.KeyCode)
            {
                case Keys.Left: target = position - 1; break;
                case Keys.Right: target = position + 1; break;
                case Keys.Up: target = position - Columns; break;
                case Keys.Down: target = position + Columns; break;
                case Keys.PageUp: target = position - Columns * VisibleRows; break;
                case Keys.PageDown: target = position + Columns * VisibleRows; break;
                case Keys.Home: target = 0; break;
                case Keys.End: target = container.SelectedCount - 1; break;
                case Keys.Enter: LoadSelected(); e.Handled = true; return;
                default: return;
            }
            // With no listed selection, any move key except Home and End starts at the first
            // visible item instead of at an offset from -1.
            if (position < 0 && e.KeyCode != Keys.Home && e.KeyCode != Keys.End)
                target = TopIndex;
            // Example: with 12 items, position 10 and 5 columns, Down targets 15, which is clamped
            // to 11.
            SelectItem(Math.Min(container.SelectedCount - 1, Math.Max(0, target)));
            e.Handled = true;
        }

        #endregion
    }
}
