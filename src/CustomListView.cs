/*
 * Extends ListView into a virtual-mode file list that keeps its own rows, selection and icons.
 * Rows come from Items, a list of template items whose Tag holds a path. When the list view asks
 * for a row, OnRetrieveVirtualItem builds a display copy through CreateListViewItem and caches it
 * by row index. Selection lives in the control's own index set: the mouse and key handlers update
 * it, the owner-draw overrides paint it, and the class's own ItemSelectionChanged event reports
 * it. In LargeIcon view, thumbnails are made on thread-pool tasks tied to a replaceable
 * cancellation source and handed back with BeginInvoke; other views use small icons cached by
 * folder type or path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SearchF
{
    public class CustomListView : ListView
    {
        /// <summary>
        /// Built display items keyed by row index. CreateListViewItem fills it and
        /// OnRetrieveVirtualItem reads it first. A thumbnail callback may later update an entry's
        /// ImageIndex, and ItemsClear and LargeImageCacheClear empty it.
        /// </summary>
        private readonly ConcurrentDictionary<int, ListViewItem> _itemCache = new ConcurrentDictionary<int, ListViewItem>();
        /// <summary>
        /// _lastToolTipItem is the item whose tooltip is showing and _pendingToolTipItem the one
        /// waiting on the delay timer. _lastMousePoint is the latest cursor position, used both for
        /// the hit test on tick and for placing the tooltip.
        /// </summary>
        private ListViewItem _lastToolTipItem;
        private ListViewItem _pendingToolTipItem;
        private Point _lastMousePoint;

        /// <summary>
        /// Template items for every row: row n of the virtual list maps to _items[n], and their Tag
        /// is taken as the file or folder path.
        /// </summary>
        private List<ListViewItem> _items = new List<ListViewItem>();
        /// <summary>
        /// Row indices this control treats as selected; drawing, dragging and the key and mouse
        /// handlers use this set instead of the base ListView selection.
        /// </summary>
        private HashSet<int> _selectedIndices = new HashSet<int>();
        /// <summary>
        /// _lastSelectedIndex is the cursor row and _anchorIndex the fixed end of a keyboard Shift
        /// range. -1 in either means no row yet, which OnKeyDown turns into 0.
        /// </summary>
        private int _lastSelectedIndex = -1;
        private int _anchorIndex = -1;
        /// <summary>
        /// Column that gets the sort arrow; -1 matches no column, so no arrow is drawn.
        /// </summary>
        private int _sortColumn = -1;
        private SortOrder _sortOrder = SortOrder.Ascending;

        /// <summary>
        /// Maps an icon key to an index in SmallImageList. The key is the folder type name for all
        /// folders, otherwise the full path.
        /// </summary>
        private readonly Dictionary<string, int> _iconCache = new Dictionary<string, int>();
        /// <summary>
        /// Path to LargeImageList index for finished thumbnails. It is written on the UI thread by
        /// the thumbnail callback and kept across CancelThumbnailLoading.
        /// </summary>
        private readonly ConcurrentDictionary<string, int> _thumbCache = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// Paths with a thumbnail task in flight. TryAdd lets only one task start per path, and the
        /// task's finally removes the entry from a pool thread, hence the concurrent type.
        /// </summary>
        private readonly ConcurrentDictionary<string, bool> _thumbLoading = new ConcurrentDictionary<string, bool>();
        private readonly ToolTip _thumbToolTip = new ToolTip();
        /// <summary>
        /// Source for the current thumbnail generation. Each task captures its token at start;
        /// CancelThumbnailLoading swaps in a new source and cancels the old one, so only older
        /// tasks stop.
        /// </summary>
        private CancellationTokenSource _thumbCts = new CancellationTokenSource();
        /// <summary>
        /// Hover delay timer; as a Forms timer, its Tick runs on the UI thread.
        /// </summary>
        private readonly System.Windows.Forms.Timer _toolTipDelayTimer = new System.Windows.Forms.Timer();

        public CustomListView()
        {
            InitializeComponent();
            ShowItemToolTips = false;
            View = View.Details;
            DoubleBuffered = true;
            // Together with DoubleBuffered, this paints through an off-screen buffer and skips a
            // separate background erase for the owner-draw handlers.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            // A tooltip appears only after the cursor has rested on one item for 500 ms.
            _toolTipDelayTimer.Interval = 500;
            _toolTipDelayTimer.Tick += ToolTipDelayTimer_Tick;
        }

        private void ToolTipDelayTimer_Tick(object sender, EventArgs e)
        {
            // Stopped on every tick, so it fires once per hover until OnMouseMove starts it again.
            _toolTipDelayTimer.Stop();
            if (_pendingToolTipItem == null) return;
            // Re-checks the row under the last cursor point, so the tooltip appears only if that
            // row is still the pending one, e.g. not after the list has moved under a still
            // cursor.
            if (this.HitTest(_lastMousePoint).Item != _pendingToolTipItem) return;
            var text = GetItemToolTipText(_pendingToolTipItem);
            if (string.IsNullOrEmpty(text)) return;
            // Placed 16 px right of and below the cursor. Recording it as shown makes OnMouseMove
            // ignore further moves within the same item.
            _thumbToolTip.Show(text, this, _lastMousePoint.X + 16, _lastMousePoint.Y + 16);
            _lastToolTipItem = _pendingToolTipItem;
        }

        /// <summary>
        /// Maps a folder text to the row's text color; when null or when it throws,
        /// CreateListViewItem falls back to WindowText.
        /// </summary>
        public Func<string, Color> GetFolderColor { get; set; }
        /// <summary>
        /// A row counts as a folder when its sub-item at FileTypeColumnIndex equals this text.
        /// </summary>
        public string FolderTypeName { get; set; }
        public int FileTypeColumnIndex { get; set; }
        public int FolderColumnIndex { get; set; }
        /// <summary>
        /// Hides the base Items collection and returns the template list instead. Assigning null
        /// stores an empty list, so later Count checks never meet null. base.Items is used where
        /// the real list view items are meant.
        /// </summary>
        public List<ListViewItem> Items { get => _items; set => _items = value ?? new List<ListViewItem>(); }
        public ConcurrentDictionary<int, ListViewItem> ItemCache => _itemCache;
        public ConcurrentDictionary<string, int> ThumbCache => _thumbCache;
        public ConcurrentDictionary<string, bool> ThumbLoading => _thumbLoading;
        /// <summary>
        /// Hides the base SelectedIndices with the control's own set; a null assignment becomes an
        /// empty set.
        /// </summary>
        public HashSet<int> SelectedIndices { get => _selectedIndices; set => _selectedIndices = value ?? new HashSet<int>(); }
        public int LastSelectedIndex => _lastSelectedIndex;
        public int SortColumn { get => _sortColumn; set => _sortColumn = value; }
        public SortOrder SortOrder { get => _sortOrder; set => _sortOrder = value; }

        /// <summary>
        /// Window message codes for the middle button.
        /// </summary>
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_MBUTTONUP = 0x0208;
        private const int WM_MBUTTONDBLCLK = 0x0209;

        public event EventHandler MiddleButtonClick;

        /// <summary>
        /// Middle-button down and double-click messages are consumed without reaching base.WndProc.
        /// The release becomes MiddleButtonClick and is likewise not passed on; every other message
        /// goes through the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_MBUTTONDOWN:
                case WM_MBUTTONDBLCLK:
                    break;
                case WM_MBUTTONUP:
                    OnMiddleButtonClick(EventArgs.Empty);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        protected virtual void OnMiddleButtonClick(EventArgs e)
        {
            MiddleButtonClick?.Invoke(this, e);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            // With nothing selected, only the base behavior runs.
            if (_selectedIndices.Count == 0)
            {
                base.OnItemDrag(e);
                return;
            }

            bool inDifferentFolders = false;
            string folder = string.Empty;
            List<string> filesList = new List<string>();

            // Keeps only paths that still exist on disk and records whether they share one parent
            // directory. The comparison is skipped while folder is empty, so the first path only
            // sets it; e.g. C:\a\x.txt followed by C:\b\y.txt sets inDifferentFolders.
            foreach (int index in _selectedIndices)
            {
                if (index >= 0 && index < _items.Count)
                {
                    string path = _items[index].Tag as string;
                    if (!string.IsNullOrEmpty(path))
                    {
                        if (File.Exists(path) || Directory.Exists(path))
                        {
                            string f = Path.GetDirectoryName(path);
                            if (!string.IsNullOrEmpty(folder) && folder != f)
                                inDifferentFolders = true;
                            folder = f;
                            filesList.Add(path);
                        }
                    }
                }
            }

            if (filesList.Count > 0)
            {
                if (inDifferentFolders)
                {
                    // Mixed parents: a plain FileDrop data object allowing all effects.
                    DataObject dataObject = new DataObject(DataFormats.FileDrop, filesList.ToArray());
                    DoDragDrop(dataObject, DragDropEffects.All);
                }
                else
                {
                    // Same parent: a COM IDataObject built by DataObjectCreator, disposed after
                    // DoDragDrop returns at the end of the drag.
                    using (DataObjectCreator creator = new DataObjectCreator())
                    {
                        System.Runtime.InteropServices.ComTypes.IDataObject iDataObject = creator.Create(filesList);
                        DoDragDrop(iDataObject, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
                    }
                }
            }
            // The base ItemDrag event is raised after any drag has finished.
            base.OnItemDrag(e);
        }

        /// <summary>
        /// ヘッダーの描画
        /// </summary>
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // Header text comes from the default renderer, vertically centered. The arrow is added
            // only on the sort column, when an order is set and the column has width.
            e.DrawBackground();
            e.DrawText(TextFormatFlags.VerticalCenter);

            if (e.ColumnIndex == _sortColumn && _sortOrder != SortOrder.None && e.Bounds.Width > 0)
            {
                DrawLineArrow(e.Graphics, e.Bounds, _sortOrder);
            }
        }

        /// <summary>
        /// ヘッダー文字横に矢印の描画
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="bounds">ヘッダーの境界矩形</param>
        /// <param name="order">ソート順</param>
        private void DrawLineArrow(Graphics g, Rectangle bounds, SortOrder order)
        {
            int arrowSize = 5;// 矢印のサイズ
            // The arrow is centered 10 px left of the header's right edge, at mid-height.
            int x = bounds.Right - 10;
            int y = bounds.Top + bounds.Height / 2;

            using (Pen pen = new Pen(SystemColors.GrayText, 1.2f))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                if (order == SortOrder.Ascending)
                {
                    // 下に鋭角な矢印（∨）
                    Point p1 = new Point(x - arrowSize, y + arrowSize / 2);
                    // With arrowSize 5, arrowSize / 2 is 2 by integer division. The ends sit at y
                    // + 2 and the middle at y - 2: a stroke 10 px wide and 4 px tall whose middle
                    // points up.
                    Point p2 = new Point(x, y - arrowSize / 2);
                    Point p3 = new Point(x + arrowSize, y + arrowSize / 2);
                    g.DrawLines(pen, new[] { p1, p2, p3 });
                }
                else
                {
                    // 上に鋭角な矢印（∧）
                    Point p1 = new Point(x - arrowSize, y - arrowSize / 2);
                    // Mirror of the branch above, with ends at y - 2 and middle at y + 2, so the
                    // middle points down. Any order other than Ascending takes this branch.
                    Point p2 = new Point(x, y + arrowSize / 2);
                    Point p3 = new Point(x + arrowSize, y - arrowSize / 2);
                    g.DrawLines(pen, new[] { p1, p2, p3 });
                }
            }
        }

        /// <summary>
        /// サブアイテムの描画
        /// </summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            // Only Details view is owner-drawn here; other views use default rendering.
            if (View != View.Details)
            {
                e.DrawDefault = true;
                return;
            }

            // 背景色
            Color backColor;
            // Selection color comes from settings and follows the control's own index set, not the
            // item's Selected state.
            if (_selectedIndices.Contains(e.ItemIndex))
            {
                backColor = Properties.Settings.Default.SelectionBackColor;
            }
            else
            {
                backColor = e.Item.BackColor;
            }

            Color foreColor = e.Item.ForeColor;
            using (var backBrush = new SolidBrush(backColor))
            {
                // Column 0 is not filled here. Its fill happens after the icon is drawn and covers
                // only the area right of the icon.
                if (e.ColumnIndex != 0)
                {
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                }
            }
            
            // 名前列の描画
            Rectangle bounds = e.Bounds;
            // Null-propagation yields 0 when there is no SmallImageList; with 16 px images it is
            // 20, the icon width plus 4 px padding.
            int iconWidth = SmallImageList?.ImageSize.Width + 4 ?? 0;
            int iconVerticalOffset = 0;

            // 名前列と、それ以外の列の処理
            if (e.ColumnIndex == 0) // 名前列
            {
                // アイコンの描画
                if (e.Item.ImageIndex >= 0 && SmallImageList != null && e.Item.ImageIndex < SmallImageList.Images.Count)
                {
                    // アイテムのアイコン
                    Image icon = SmallImageList.Images[e.Item.ImageIndex];
                    // The icon is drawn 2 px in from the left and centered vertically. The text
                    // rectangle then starts iconWidth to the right, and that part is filled with
                    // the row background. Without a valid ImageIndex, column 0 gets no fill and
                    // its text starts at the cell edge.
                    int iconY = bounds.Top + (bounds.Height - icon.Height) / 2;
                    e.Graphics.DrawImage(icon, bounds.Left + 2, iconY, icon.Width, icon.Height);

                    // 描画領域更新
                    bounds.X += iconWidth;
                    bounds.Width -= iconWidth;
                    using (var backBrush = new SolidBrush(backColor))
                    {
                        e.Graphics.FillRectangle(backBrush, bounds);
                    }
                }
            }

            // テキスト描画（文字揃えをヘッダーからセル単位で取得）
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            // Each cell follows its column header's alignment; Left falls to the default, which is
            // left-aligned.
            switch (e.Header.TextAlign)
            {
                case HorizontalAlignment.Right:
                    flags |= TextFormatFlags.Right;
                    break;
                case HorizontalAlignment.Center:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                default:
                    flags |= TextFormatFlags.Default;
                    break;
            }

            // 名前列はアイコン幅ぶん左にずらして描画
            TextRenderer.DrawText(
                e.Graphics,
                e.SubItem.Text,
                e.SubItem.Font,
                bounds,
                foreColor,
                flags
            );

            // フォーカス
            if (this.Focused && ((e.ItemState & ListViewItemStates.Focused) != 0))
            {
                // The focus rectangle spans the whole row minus the icon width. It is drawn on
                // every sub-item pass of the focused row while the control has focus.
                Rectangle focusRect = e.Item.GetBounds(ItemBoundsPortion.Entire);
                focusRect.X += iconWidth;
                focusRect.Width -= iconWidth;
                ControlPaint.DrawFocusRectangle(e.Graphics, focusRect);
            }

            base.OnDrawSubItem(e);
        }

        /// <summary>
        /// アイテムの描画
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Non-Details views let the system draw the item; Details rows are painted cell by
            // cell in OnDrawSubItem.
            if (View != View.Details)
            {
                e.DrawDefault = true;
            }
            base.OnDrawItem(e);
        }

        /// <summary>
        /// 仮想モード用アイテムを取得
        /// </summary>
        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            ListViewItem item;
            // A cached item is returned without calling the base handler, so the
            // RetrieveVirtualItem event is raised only on a cache miss, after the item has been
            // built.
            if (_itemCache.TryGetValue(e.ItemIndex, out item))
            {
                e.Item = item;
                return;
            }

            e.Item = CreateListViewItem(e.ItemIndex);

            base.OnRetrieveVirtualItem(e);
        }

        private Bitmap CreateImageListBitmap(Bitmap src, Size targetSize)
        {
            var bmp = new Bitmap(targetSize.Width, targetSize.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(System.Drawing.Color.Transparent);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // Fits the source inside the target, keeping its aspect, and centers it on a
                // transparent canvas. E.g. 200x100 into 64x64 gives ratio 0.32 and a 64x32 image
                // at (0, 16). Neither side drops below 1 px.
                double ratio = Math.Min((double)targetSize.Width / src.Width, (double)targetSize.Height / src.Height);
                int w = Math.Max(1, (int)(src.Width * ratio));
                int h = Math.Max(1, (int)(src.Height * ratio));
                int x = (targetSize.Width - w) / 2;
                int y = (targetSize.Height - h) / 2;
                g.DrawImage(src, x, y, w, h);
            }
            return bmp;
        }

        /// <summary>
        /// ListViewItemの生成
        /// </summary>
        private ListViewItem CreateListViewItem(int itemIndex)
        {
            // Builds a fresh display item from the template at itemIndex, copying its text,
            // sub-item texts and Tag; itemIndex must lie within _items.
            ListViewItem baseItem = _items[itemIndex];
            ListViewItem item = new ListViewItem(baseItem.Text) { Tag = baseItem.Tag };

            for (int i = 1; i < baseItem.SubItems.Count; i++)
            {
                item.SubItems.Add(baseItem.SubItems[i].Text);
            }

            // An out-of-range FolderColumnIndex and a throwing GetFolderColor both end in the
            // default text color.
            try
            {
                string folder = baseItem.SubItems[FolderColumnIndex].Text;
                item.ForeColor = GetFolderColor?.Invoke(folder) ?? SystemColors.WindowText;
            }
            catch
            {
                item.ForeColor = SystemColors.WindowText;
            }
            // Row background comes from settings; in Details view, folder rows overwrite it with
            // FolderColor below.
            item.BackColor  = Properties.Settings.Default.BackColor;

            // The Tag's string form keys both the icon and thumbnail caches; a null Tag gives an
            // empty key.
            string path = baseItem.Tag?.ToString() ?? string.Empty;
            if (View == View.LargeIcon)
            {
                int cachedIndex;
                // A finished thumbnail is reused. Otherwise TryAdd starts one background load per
                // path; rows requested while it is in flight get no ImageIndex until the callback
                // patches the cached item.
                if (_thumbCache.TryGetValue(path, out cachedIndex))
                {
                    item.ImageIndex = cachedIndex;
                }
                else if (_thumbLoading.TryAdd(path, true))
                {
                    // The token is captured now, so a later CancelThumbnailLoading, which replaces
                    // _thumbCts, stops this task.
                    var token = _thumbCts.Token; // 現在世代のキャンセルトークン
                    // Target size is the current LargeImageList size, or 64x64 when there is none.
                    Size targetSize = LargeImageList?.ImageSize ?? new Size(64, 64);
                    Task.Run(() =>
                    {
                        Bitmap uiBitmap = null;
                        try
                        {
                            // Cancellation is checked before and after the thumbnail extraction
                            // and again on the UI thread; a cancelled run disposes its bitmap
                            // instead of adding it.
                            if (token.IsCancellationRequested) return;
                            using (Bitmap thumb = FileUtility.GetThumbnail(path, targetSize.Width, targetSize.Height))
                            {
                                if (thumb == null) return;
                                if (token.IsCancellationRequested) return;
                                uiBitmap = CreateImageListBitmap(thumb, targetSize);
                            }
                            if (token.IsCancellationRequested)
                            {
                                uiBitmap?.Dispose();
                                return;
                            }

                            // The image list and the caches are touched only on the UI thread,
                            // through BeginInvoke.
                            BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    if (token.IsCancellationRequested)
                                    {
                                        uiBitmap?.Dispose();
                                        return;
                                    }
                                    if (LargeImageList == null)
                                    {
                                        // Created on first use with the size the bitmap was made
                                        // for, and 32-bit color to keep transparency.
                                        LargeImageList = new ImageList
                                        {
                                            ImageSize = targetSize,
                                            ColorDepth = ColorDepth.Depth32Bit
                                        };
                                    }
                                    // If the list size changed after the task started, the bitmap
                                    // is stretched to the current size on a transparent canvas and
                                    // the original is disposed. Otherwise it is added as is.
                                    if (uiBitmap.Width != LargeImageList.ImageSize.Width ||
                                        uiBitmap.Height != LargeImageList.ImageSize.Height)
                                    {
                                        using (Bitmap sizedBitmap = new Bitmap(LargeImageList.ImageSize.Width, LargeImageList.ImageSize.Height, PixelFormat.Format32bppArgb))
                                        using (Graphics g = Graphics.FromImage(sizedBitmap))
                                        {
                                            g.Clear(System.Drawing.Color.Transparent);
                                            g.DrawImage(uiBitmap, 0, 0, sizedBitmap.Width, sizedBitmap.Height);
                                            LargeImageList.Images.Add(sizedBitmap);
                                        }
                                        uiBitmap.Dispose();
                                    }
                                    else
                                    {
                                        LargeImageList.Images.Add(uiBitmap);
                                    }

                                    // The new image is the last one, so its index is Count - 1.
                                    int newIndex = LargeImageList.Images.Count - 1;
                                    _thumbCache[path] = newIndex;
                                    // The row is refreshed only if itemIndex still holds the same
                                    // path (ordinal compare), since Items may have been replaced
                                    // while the thumbnail loaded. The cached display item then
                                    // gets the index, and only that row is repainted.
                                    if (itemIndex < _items.Count && string.Equals(_items[itemIndex].Tag as string, path, StringComparison.Ordinal))
                                    {
                                        ListViewItem cachedItem;
                                        if (_itemCache.TryGetValue(itemIndex, out cachedItem)) cachedItem.ImageIndex = newIndex;
                                        InvalidateItem(itemIndex);
                                    }
                                }
                                catch
                                {
                                    uiBitmap?.Dispose();
                                    throw;
                                }
                            }));
                        }
                        catch (OperationCanceledException)
                        {
                            uiBitmap?.Dispose(); // キャンセルでも明示的に解放
                        }
                        catch
                        {
                            uiBitmap?.Dispose();
                            throw;
                        }
                        finally
                        {
                            // Runs however the task ends, so a later request for this path can
                            // start a new load if no thumbnail got cached.
                            _thumbLoading.TryRemove(path, out _);
                        }
                    }, token);
                }
            }
            else
            {
                string iconKey;
                Icon icon = null;

                // Uses the sub-item at FileTypeColumnIndex, or empty text when the template has
                // fewer sub-items.
                string fileType = baseItem.SubItems.Count > FileTypeColumnIndex ? baseItem.SubItems[FileTypeColumnIndex].Text : string.Empty;
                // All folders share one cache entry keyed by the type name, so the icon of the
                // first folder met is reused for every folder.
                if (fileType == FolderTypeName)
                {
                    iconKey = FolderTypeName ?? "__folder__";
                    int cachedIndex;
                    if (_iconCache.TryGetValue(iconKey, out cachedIndex))
                    {
                        item.ImageIndex = cachedIndex;
                    }
                    else
                    {
                        icon = FolderIconHelper.GetSmallFolderIcon(path);
                        // The small image list is created on first need at 16x16 with 32-bit
                        // color.
                        if (SmallImageList == null)
                        {
                            SmallImageList = new ImageList
                            {
                                ImageSize = new Size(16, 16),
                                ColorDepth = ColorDepth.Depth32Bit
                            };
                        }
                        // The new icon's index is taken as the last image in the list; the icon is
                        // disposed after it has been drawn into the list bitmap.
                        AddSmallIcon(icon);
                        cachedIndex = SmallImageList.Images.Count - 1;
                        _iconCache[iconKey] = cachedIndex;
                        item.ImageIndex = cachedIndex;
                        icon?.Dispose();
                    }
                    // Folder rows get the FolderColor background in Details view.
                    if (View == View.Details) item.BackColor = Properties.Settings.Default.FolderColor;
                }
                else
                {
                    // Files are cached per full path, so each distinct path adds one image.
                    iconKey = path;
                    int cachedIndex;
                    if (_iconCache.TryGetValue(iconKey, out cachedIndex))
                    {
                        item.ImageIndex = cachedIndex;
                    }
                    else
                    {
                        icon = FileIconHelper.GetSmallIcon(path, false);
                        if (SmallImageList == null)
                        {
                            SmallImageList = new ImageList
                            {
                                ImageSize = new Size(16, 16),
                                ColorDepth = ColorDepth.Depth32Bit
                            };
                        }
                        AddSmallIcon(icon);
                        cachedIndex = SmallImageList.Images.Count - 1;
                        _iconCache[iconKey] = cachedIndex;
                        item.ImageIndex = cachedIndex;
                        icon?.Dispose(); // ここで解放
                    }
                }
            }
            // The item is cached whether or not its thumbnail is ready; the UI-thread callback
            // updates this same instance.
            _itemCache[itemIndex] = item;
            return item;
        }

        private void AddSmallIcon(Icon smallIcon)
        {
            // A null icon adds nothing.
            if (smallIcon == null) return;
            // Horizontal offset that centers the icon; the same value is used for the vertical
            // offset. E.g. a 16 px icon in a 16 px slot gives 0, and a 12 px icon gives 2.
            int iconX = (SmallImageList.ImageSize.Width - smallIcon.Width) / 2;
            using (Bitmap bmp = new Bitmap(SmallImageList.ImageSize.Width, SmallImageList.ImageSize.Height, PixelFormat.Format32bppArgb))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Drawn on a Window-colored background, so the stored image has no transparent
                // pixels. A copy of the composed bitmap is added because bmp is disposed at the
                // end of the block.
                g.Clear(SystemColors.Window);
                g.DrawIcon(smallIcon, new Rectangle(iconX, iconX, smallIcon.Width, smallIcon.Height));
                SmallImageList.Images.Add(new Bitmap(bmp));
            }
        }

        /// <summary>
        /// マウスアップ時の選択状態変更処理
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only left and right releases change the selection; other buttons, and releases over
            // empty space, go to the base handler unchanged.
            if ((e.Button & (MouseButtons.Left | MouseButtons.Right)) == 0)
            {
                base.OnMouseUp(e);
                return;
            }

            var hitTestInfo = HitTest(e.Location);
            if (hitTestInfo.Item == null)
            {
                base.OnMouseUp(e);
                return;
            }

            int index = hitTestInfo.Item.Index;
            bool isSelected;

            // Shift extends from the last clicked row to this one and adds to the existing
            // selection without clearing it. E.g. last 3 and click 7 adds 3 through 7 and moves
            // the cursor to 7, but leaves the anchor as it was.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift && _lastSelectedIndex >= 0)
            {
                int start = Math.Min(_lastSelectedIndex, index);
                int end = Math.Max(_lastSelectedIndex, index);
                for (int i = start; i <= end; i++)
                    _selectedIndices.Add(i);
                _lastSelectedIndex = index;
                isSelected = true;
            }
            else if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Ctrl toggles the clicked row and makes it both cursor and anchor.
                if (_selectedIndices.Contains(index))
                {
                    _selectedIndices.Remove(index);
                    isSelected = false;
                }
                else
                {
                    _selectedIndices.Add(index);
                    isSelected = true;
                }
                _lastSelectedIndex = index;
                _anchorIndex = _lastSelectedIndex;
            }
            else
            {
                // A right click on an already selected row keeps the current selection. A right
                // click elsewhere, or any left click, leaves only the clicked row selected.
                if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
                {
                    if (!_selectedIndices.Contains(index))
                        _selectedIndices.Clear();
                }
                else
                {
                    _selectedIndices.Clear();
                }

                _selectedIndices.Add(index);
                _lastSelectedIndex = index;
                _anchorIndex = _lastSelectedIndex;
                isSelected = true;
            }

            // The whole control is repainted, since any number of rows may have changed state.
            Invalidate();

            // Reports the clicked row and whether it ended up selected; the base ListView
            // selection is not touched.
            var e2 = new ItemSelectionChangedEventArgs(index, isSelected);
            OnItemSelectionChanged(e2);

            base.OnMouseUp(e);
        }

        /// <summary>
        /// キー押下時の選択状態変更処理
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base handler runs first; the custom movement then applies to whatever key
            // arrived.
            base.OnKeyDown(e);
            if (_items.Count == 0) return;
            // Ctrl+A selects every row.
            if (e.Control && e.KeyCode == Keys.A)
            {
                SelectAll();
                e.Handled = true;
                return;
            }

            // With no cursor yet, movement starts from row 0, and the anchor starts at the cursor.
            if (_lastSelectedIndex < 0) _lastSelectedIndex = 0;
            if (_anchorIndex < 0) _anchorIndex = _lastSelectedIndex;
            int newIndex = _lastSelectedIndex;

            switch (View)
            {
                // Up and Down move one row, clamped to the list.
                case View.Details:
                    if (e.KeyCode == Keys.Up && newIndex > 0)
                        newIndex--;
                    else if (e.KeyCode == Keys.Down && newIndex < _items.Count - 1)
                        newIndex++;
                    break;

                case View.LargeIcon:
                    // LargeIcon is a row-major grid: Left and Right step one item, Up and Down a
                    // whole row. E.g. with 4 per row, Up from index 5 gives 1; with 8 items, Down
                    // from 5 stays put because 9 is out of range.
                    int columnCount = GetColumnCountForLargeIcon();
                    if (columnCount <= 0) columnCount = 1;
                    if (e.KeyCode == Keys.Left && newIndex > 0)
                        newIndex--;
                    else if (e.KeyCode == Keys.Right && newIndex < _items.Count - 1)
                        newIndex++;
                    else if (e.KeyCode == Keys.Up && newIndex - columnCount >= 0)
                        newIndex -= columnCount;
                    else if (e.KeyCode == Keys.Down && newIndex + columnCount < _items.Count)
                        newIndex += columnCount;
                    break;

                case View.List:
                    // List view fills columns top to bottom, so Left and Right jump by the row
                    // count; e.g. with 10 rows, Left from index 12 gives 2.
                    int rowCount = GetRowCountForList();
                    if (rowCount <= 0) rowCount = 1;
                    if (e.KeyCode == Keys.Up && newIndex > 0)
                        newIndex--;
                    else if (e.KeyCode == Keys.Down && newIndex < _items.Count - 1)
                        newIndex++;
                    else if (e.KeyCode == Keys.Left && newIndex - rowCount >= 0)
                        newIndex -= rowCount;
                    else if (e.KeyCode == Keys.Right && newIndex + rowCount < _items.Count)
                        newIndex += rowCount;
                    break;

                default:
                    // Other views step one item with Left and Right only.
                    if (e.KeyCode == Keys.Left && newIndex > 0)
                        newIndex--;
                    else if (e.KeyCode == Keys.Right && newIndex < _items.Count - 1)
                        newIndex++;
                    break;
            }

            // Keys that did not move the cursor, including moves clamped at an edge, end here
            // without touching the selection or raising an event.
            if (newIndex == _lastSelectedIndex) return;

            // Shift rebuilds the selection as the range from the anchor to the new row; e.g.
            // anchor 2 with the cursor at 4, Down selects rows 2 through 5.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                _selectedIndices.Clear();
                int start = Math.Min(_anchorIndex, newIndex);
                int end = Math.Max(_anchorIndex, newIndex);
                for (int i = start; i <= end; i++)
                    _selectedIndices.Add(i);
                _lastSelectedIndex = newIndex;
            }
            else if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Ctrl moves only the cursor and leaves the selection set unchanged.
                _lastSelectedIndex = newIndex;
            }
            else
            {
                // A plain move leaves a single selected row, which also becomes the anchor.
                _selectedIndices.Clear();
                _selectedIndices.Add(newIndex);
                _lastSelectedIndex = newIndex;
                _anchorIndex = newIndex;
            }

            EnsureVisible(newIndex);
            Invalidate();

            // Raised with isSelected true even for a Ctrl move that selects nothing.
            var e2 = new ItemSelectionChangedEventArgs(newIndex, true);
            OnItemSelectionChanged(e2);
        }

        private int GetColumnCountForLargeIcon()
        {
            // Counts the items in the first visual row by finding the first item placed below item
            // 0; if none is lower, all items share one row. Fewer than two items count as one
            // column.
            if (_items.Count < 2) return 1;
            Rectangle firstRect = GetItemRect(0, ItemBoundsPortion.Entire);
            for (int i = 1; i < _items.Count; i++)
            {
                Rectangle rect = GetItemRect(i, ItemBoundsPortion.Entire);
                if (rect.Y > firstRect.Y)
                    return i;
            }
            return _items.Count;
        }

        private int GetRowCountForList()
        {
            // Same scan by X: the index of the first item right of item 0 equals the number of
            // rows per column in List view.
            if (_items.Count < 2) return 1;
            Rectangle firstRect = GetItemRect(0, ItemBoundsPortion.Entire);
            for (int i = 1; i < _items.Count; i++)
            {
                Rectangle rect = GetItemRect(i, ItemBoundsPortion.Entire);
                if (rect.X > firstRect.X)
                    return i;
            }
            return _items.Count;
        }

        /// <summary>
        /// アイテムのクリア
        /// </summary>
        public void ItemsClear()
        {
            // Thumbnail tasks are cancelled first, so pending callbacks see their cancelled token
            // and add no images for rows that are gone.
            CancelThumbnailLoading();
            Items.Clear();
            _itemCache.Clear();
            // VirtualListSize drops to 0 to match the emptied list.
            VirtualListSize = Items.Count;
            SelectedIndices.Clear();
            _lastSelectedIndex = -1;
            _anchorIndex = -1;
            // Listeners receive index -1 after the clear.
            var e = new ItemSelectionChangedEventArgs(_lastSelectedIndex, true);
            OnItemSelectionChanged(e);
        }

        /// <summary>
        /// 大アイコン用キャッシュのクリア
        /// </summary>
        public void LargeImageCacheClear()
        {
            // Forces rows to be rebuilt and thumbnails to be requested again on the next
            // retrieval. Running tasks are not cancelled, and LargeImageList keeps its images.
            _itemCache?.Clear();
            _thumbCache?.Clear();
            _thumbLoading?.Clear();
        }

        /// <summary>
        /// アイテムの選択状態を変更
        /// </summary>
        /// <param name="index">変更するアイテムのインデックス</param>
        public void Select(int index)
        {
            // Out-of-range indices are ignored. The row becomes cursor and anchor and is added to
            // the existing selection rather than replacing it.
            if (index < 0 || index >= Items.Count) return;
            _lastSelectedIndex = index;
            _anchorIndex = _lastSelectedIndex;

            if (!SelectedIndices.Contains(index))
            {
                SelectedIndices.Add(index);
                // 描画用アイテムも選択状態に
                if (index >= 0 && index < base.Items.Count)
                {
                    // Also marks the base item when the base collection holds that index.
                    base.Items[index].Selected = true;
                    base.Items[index].Focused = true;
                }
            }

            EnsureVisible(index);
            this.Invalidate();
            var e = new ItemSelectionChangedEventArgs(index, true);
            OnItemSelectionChanged(e);
        }

        public void SelectAll()
        {
            // The view scrolls to row 0, and the event reports row 0.
            int lastIndex = 0;
            SelectedIndices.Clear();
            for (int i = 0; i < _items.Count; i++)
            {
                SelectedIndices.Add(i);
            }
            // Itemsも選択状態に
            for (int i = 0; i < base.Items.Count; i++)
            {
                // The base items mirror the new set.
                base.Items[i].Selected = SelectedIndices.Contains(i);
            }
            
            EnsureVisible(lastIndex);
            this.Invalidate();
            var e = new ItemSelectionChangedEventArgs(lastIndex, true);
            OnItemSelectionChanged(e);
        }

        public event EventHandler<ItemSelectionChangedEventArgs> ItemSelectionChanged;

        /// <summary>
        /// Raises this class's ItemSelectionChanged, which hides the base event of the same name.
        /// </summary>
        protected virtual void OnItemSelectionChanged(ItemSelectionChangedEventArgs e)
        {
            ItemSelectionChanged?.Invoke(this, e);
        }

        /// <summary>
        /// サムネイル読み込みキャンセル
        /// </summary>
        public void CancelThumbnailLoading()
        {
            // すぐ新しいトークンに切り替え、以前のCTSはCancel
            var old = Interlocked.Exchange(ref _thumbCts, new CancellationTokenSource());
            // Errors from Cancel are ignored, and the old source is disposed in any case; tasks
            // started earlier already hold its token.
            try { old?.Cancel(); } catch { }
            finally { old?.Dispose(); }

            // 読み込み状態はクリア（完了済みは _thumbCache に残る）
            _thumbLoading.Clear();
        }

        private void InvalidateItem(int index)
        {
            // Repaints just one row; indices outside the virtual list, and rows whose bounds
            // cannot be read, are skipped.
            if (index < 0 || index >= this.VirtualListSize) return;
            Rectangle rect;
            try { rect = GetItemRect(index, ItemBoundsPortion.Entire); } catch { return; }
            Invalidate(rect);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The position is stored on every move for the timer's hit test and the tooltip
            // placement.
            _lastMousePoint = e.Location;
            var hit = HitTest(e.Location);
            // Over empty space, all tooltip state is reset, so the next item starts a fresh delay.
            if (hit.Item == null)
            {
                _toolTipDelayTimer.Stop();
                _thumbToolTip.Hide(this);
                _pendingToolTipItem = null;
                _lastToolTipItem = null;
                return;
            }
            // Moves within the item whose tooltip is showing change nothing.
            if (_lastToolTipItem == hit.Item) return;
            // Entering a different item hides any tooltip and restarts the delay for it; moves
            // over the pending item keep the timer running.
            if (_pendingToolTipItem != hit.Item)
            {
                _toolTipDelayTimer.Stop();
                _thumbToolTip.Hide(this);
                _pendingToolTipItem = hit.Item;
                _toolTipDelayTimer.Start();
            }
        }

        private string GetItemToolTipText(ListViewItem item)
        {
            try
            {
                // Builds a multi-line description of the file or folder at the Tag path. A missing
                // path, one that no longer exists, or any IO error gives null, which the timer
                // treats as no tooltip.
                string path = item.Tag as string;
                if (string.IsNullOrEmpty(path)) return null;
                if (File.Exists(path))
                {
                    var fi = new FileInfo(path);
                    var sbFile = new System.Text.StringBuilder();
                    sbFile.AppendLine("名前: " + fi.Name);
                    sbFile.AppendLine($"更新日時: \t{fi.LastWriteTime}");
                    sbFile.AppendLine($"作成日時: \t{fi.CreationTime}");
                    sbFile.AppendLine($"アクセス日時: \t{fi.LastAccessTime}");
                    // Size shows whole kilobytes by integer division next to the exact byte count;
                    // e.g. 1536 bytes show as 1 KB.
                    sbFile.AppendLine($"サイズ: {fi.Length / 1024:N0} KB ({fi.Length:N0} バイト)");
                    sbFile.AppendLine("フォルダー: " + fi.DirectoryName);
                    sbFile.AppendLine($"属性: {fi.Attributes}");
                    return sbFile.ToString();
                }
                if (Directory.Exists(path))
                {
                    var di = new DirectoryInfo(path);
                    var sbDir = new System.Text.StringBuilder();
                    sbDir.AppendLine("名前: " + di.Name);
                    sbDir.AppendLine($"更新日時: \t{di.LastWriteTime}");
                    sbDir.AppendLine($"作成日時: \t{di.CreationTime}");
                    sbDir.AppendLine($"アクセス日時: \t{di.LastAccessTime}");
                    // Parent is null for a root directory, which leaves the folder line blank.
                    sbDir.AppendLine("フォルダー: " + di.Parent?.FullName);
                    sbDir.AppendLine($"属性: {di.Attributes}");
                    return sbDir.ToString();
                }
            }
            catch { }
            return null;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control cancels a pending tooltip and hides any shown one.
            base.OnMouseLeave(e);
            _toolTipDelayTimer.Stop();
            _thumbToolTip.Hide(this);
            _pendingToolTipItem = null;
            _lastToolTipItem = null;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when set. The timer, tooltip and current cancellation
            // source belong to this control and are disposed with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _toolTipDelayTimer.Dispose();
                _thumbToolTip.Dispose();
                _thumbCts.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends and resumes layout without adding anything; components is not assigned here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        private IContainer components;
    }
}
