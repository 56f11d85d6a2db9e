/*
 * A tab strip whose last page, "New", acts as an add button, while every other page is a closable,
 * drag-reorderable content tab. Mouse and key handlers decide whether to add, close, select or
 * start a drag, and AddNewTab and RemoveTab raise TabAdded and TabRemoved so outside code can fill
 * in or release each page. Selection changes deactivate the SearchViewControl in the previous
 * page's Tag and activate the one in the new page's Tag. Structural changes are wrapped in
 * SuspendRedraw/ResumeRedraw pairs so intermediate states are not painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;


namespace SearchF
{
  /// <summary>
  /// アイテムの選択状態が変更されたときのイベントデータを提供するクラス。
  /// </summary>
  /// <remarks>
  /// このクラスは、ListViewなどのコントロールでアイテムの選択/選択解除が行われたときに発生するイベントで使用されます。
  /// </remarks>
  public class ItemSelectionChangedEventArgs : EventArgs
  {
    /// <summary>
    /// 選択状態が変更されたアイテムのインデックスを取得します。
    /// </summary>
    /// <remarks>
    /// インデックスは、コントロールのアイテムコレクション内での位置を0から始まる値で表します。
    /// </remarks>
    /// <value>アイテムのインデックス（0から始まる）。</value>
    public int ItemIndex { get; }

    /// <summary>
    /// アイテムの選択状態を示す値を取得します。
    /// </summary>
    /// <remarks>
    /// trueの場合、アイテムは選択状態になりました。falseの場合、アイテムの選択が解除されました。
    /// </remarks>
    /// <value>アイテムが選択されている場合はtrue、選択解除されている場合はfalse。</value>
    public bool IsSelected { get; }

    /// <summary>
    /// ItemSelectionChangedEventArgsクラスの新しいインスタンスを初期化します。
    /// </summary>
    /// <remarks>
    /// このコンストラクタは、選択状態の変更イベントが発生するたびに、適切なイベントデータを作成するために使用されます。
    /// </remarks>
    /// <param name="index">アイテムのインデックス</param>
    /// <param name="isSelected">選択状態（選択中ならtrue）</param>
    public ItemSelectionChangedEventArgs(int index, bool isSelected)
    {
      ItemIndex = index;
      IsSelected = isSelected;
    }
  }

  /// <summary>
  /// Keeps _addTabPage as the last page; OnDragDrop's loop and AddNewTab's insert index both depend
  /// on that.
  /// </summary>
  internal class CustomTabControl : TabControl
  {
    public static readonly string CLOSE_SUFFIX = "  ×";
    private const int WM_ERASEBKGND = 0x14;
    private const int WM_SETREDRAW = 0x0B;
    private const int CLOSE_SIZE = 16;

    private TabPage _addTabPage;
    private bool _isDragging = false;
    private Point _dragStart;
    /// <summary>
    /// Set only inside AddNewTab, so inserting and selecting a page there bypasses OnSelecting.
    /// </summary>
    private bool _suppressSelecting = false;

    #region DllImport
    [DllImport("user32.dll")]
    private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    #endregion

    // タブ種別のイベント定義
    public event EventHandler<TabPage> TabAdded;
    public event EventHandler<TabPage> TabRemoved;

    /// <summary>
    /// Index of the tab under the cursor, or -1; only updated and invalidated here, painting is not
    /// done in this class.
    /// </summary>
    private int _hoverTabIndex = -1;
    /// <summary>
    /// Index of the tab whose close box is under the cursor, or -1; never set for the add tab.
    /// </summary>
    private int _hoverCloseIndex = -1;

    /// <summary>
    /// The view that was activated last, so it can be deactivated on the next selection change.
    /// </summary>
    private SearchViewControl _previousSearchViewControl;

    /// <summary>
    /// Index of the selected tab pressed with the mouse, or -1; a drag can only start from it and
    /// OnMouseUp clears it.
    /// </summary>
    private int _dragTabIndex = -1;

    public CustomTabControl() : base()
    {
      SetStyle(ControlStyles.ResizeRedraw |
                  ControlStyles.AllPaintingInWmPaint |
                  ControlStyles.OptimizedDoubleBuffer,
                  true);

      // スタイルを強制的に適用
      this.UpdateStyles();

      this.SizeMode = TabSizeMode.Normal;
      this.AllowDrop = true;
      this.Multiline = true;

      // Runs last so the add tab is the first and, until AddNewTab inserts before it, only page.
      InitializeAddTab();
    }

    protected override void WndProc(ref Message m)
    {
      // Answering the background-erase message with zero skips erasing, so with double buffering
      // the control is painted in one pass.
      if (m.Msg == WM_ERASEBKGND)
      {
        m.Result = IntPtr.Zero;
        return;
      }
      base.WndProc(ref m);
    }

    #region Tab管理
    private void InitializeAddTab()
    {
      _addTabPage = new TabPage("New");
      this.TabPages.Add(_addTabPage);
    }
    #endregion

    #region マウスコントロール
    protected override void OnKeyDown(KeyEventArgs ke)
    {
      base.OnKeyDown(ke);

      // ctrl + Ｔで新規Tabを作る
      if (ke.Control)
      {
        switch (ke.KeyCode)
        {
          case Keys.T:
            this.AddNewTab();
            break;
          case Keys.W:
            // If nothing is selected, IndexOf returns -1 and RemoveTab ignores it.
            this.RemoveTab(TabPages.IndexOf(SelectedTab));
            break;
        }
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      // DoDragDrop blocks in its own loop, so moves arriving while the flag is still set are
      // ignored until OnMouseUp clears it.
      if (this._isDragging) return;

      base.OnMouseMove(e);

      int newHoverTabIndex = -1;
      int newHoverCloseIndex = -1;

      for (int i = 0; i < this.TabPages.Count; i++)
      {
        Rectangle tabRect = this.GetTabRect(i);
        // Finds the single tab under the cursor; for the add tab, only the tab index is recorded,
        // as it has no close box.
        if (tabRect.Contains(e.Location))
        {
          newHoverTabIndex = i;
          if (this.TabPages[i] == _addTabPage)
            break;

          Rectangle closeRect = GetCloseRect(tabRect);
          if (closeRect.Contains(e.Location))
            newHoverCloseIndex = i;
          break;
        }
      }

      // Only the old and new tab rectangles are invalidated, and only when either index changed.
      if (this._hoverTabIndex != newHoverTabIndex ||
          this._hoverCloseIndex != newHoverCloseIndex)
      {
        // 古いホバー部分を再描画
        if (this._hoverTabIndex >= 0 && _hoverTabIndex < this.TabPages.Count)
          this.Invalidate(this.GetTabRect(this._hoverTabIndex));
        // 新しいホバー部分を再描画
        if (newHoverTabIndex >= 0)
          this.Invalidate(this.GetTabRect(newHoverTabIndex));

        this._hoverTabIndex = newHoverTabIndex;
        this._hoverCloseIndex = newHoverCloseIndex;
      }

      // ドラッグ開始判定
      if (this._dragTabIndex >= 0 && e.Button == MouseButtons.Left && !this._isDragging)
      {
        int dx = Math.Abs(e.X - this._dragStart.X);
        int dy = Math.Abs(e.Y - this._dragStart.Y);
        // A press only turns into a drag after moving more than 4 pixels on either axis, so plain
        // clicks still select.
        if (dx > 4 || dy > 4)
        {
          // 開始判定
          this._isDragging = true;
          this.DoDragDrop(this.TabPages[this._dragTabIndex], DragDropEffects.Move);
        }
      }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);

      for (int i = 0; i < this.TabPages.Count; i++)
      {
        Rectangle tabRect = this.GetTabRect(i);
        if (tabRect.Contains(e.Location))
        {
          // Clicking the add tab creates a page instead of selecting it; OnSelecting also cancels
          // its selection.
          if (this.TabPages[i] == _addTabPage)
          {
            this.AddNewTab();
            break;
          }
          Rectangle closeRect = GetCloseRect(tabRect);
          if (closeRect.Contains(e.Location))
          {
            RemoveTab(i);
            break;
          }
          // 選択TabならDrag用に記憶
          if (this.SelectedIndex == i)
          {
            this._dragTabIndex = i;
            this._dragStart = e.Location;
          }
          break;
        }
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);

      this._dragTabIndex = -1;
      this._isDragging = false;
    }
    #endregion

    #region Drag&Drop
    protected override void OnDragOver(DragEventArgs e)
    {
      base.OnDragOver(e);
      // Every drag over the control is reported as a move; OnDragDrop then ignores data that is
      // not a TabPage.
      e.Effect = DragDropEffects.Move;
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
      base.OnDragDrop(e);
      TabPage draggedTab = e.Data.GetData(typeof(TabPage)) as TabPage;
      if (draggedTab == null || draggedTab == _addTabPage) return;

      // Drag coordinates are in screen space, so they are converted before hit-testing the tabs.
      System.Drawing.Point clientPoint = this.PointToClient(new System.Drawing.Point(e.X, e.Y));

      // The last page is skipped on the assumption that it is the add tab, so nothing can be
      // dropped after it.
      for (int i = 0; i < this.TabPages.Count - 1; i++) // 「＋」Tab以外が対象
      {
        Rectangle tabRect = this.GetTabRect(i);
        if (tabRect.Contains(clientPoint))
        {
          int draggingIndex = this.TabPages.IndexOf(draggedTab);
          if (draggingIndex == i) return;
          this.SuspendRedraw();
          this.TabPages.Remove(draggedTab);
          // Removing and reinserting at i moves the tab; e.g. dragging index 0 onto index 2 in
          // [A,B,C,New] gives [B,C,A,New].
          this.TabPages.Insert(i, draggedTab);
          this.SelectedTab = draggedTab;
          this.ResumeRedraw();
          return;
        }
      }
    }
    #endregion

    #region UserEvents
    protected override void OnSelectedIndexChanged(EventArgs e)
    {
      Console.WriteLine("OnSelectedIndexChanged");
      base.OnSelectedIndexChanged(e);

      if (this.SelectedTab == null) return;
      if (this._previousSearchViewControl != null)
      {
        this._previousSearchViewControl.DeActivate();
      }
      var searchViewControl = this.SelectedTab.Tag as SearchViewControl;
      this._previousSearchViewControl = searchViewControl;
      searchViewControl?.Activate();
    }

    protected override void OnSelecting(TabControlCancelEventArgs e)
    {
      // While suppressed, the base handler is skipped, so the Selecting event is neither raised
      // nor cancelled.
      if (_suppressSelecting)
        return;

      if (e.TabPage == _addTabPage)
      {
        e.Cancel = true;
        return;
      }
      base.OnSelecting(e);
    }
    #endregion

    private void AddNewTab()
    {
      Console.WriteLine("★AddNewTab");
      // Inserting at Count - 1 places the new page just before the add tab.
      int targetIndex = this.TabPages.Count - 1;
      SuspendRedraw();

      try
      {
        _suppressSelecting = true;
        var tabPage = new TabPage();
        // Handlers get the page before it is inserted, so its Tag and contents can be set before
        // OnSelectedIndexChanged activates it.
        this.TabAdded?.Invoke(this, tabPage);

        TabPages.Insert(targetIndex, tabPage);
        this.SelectedIndex = targetIndex;
      }
      finally
      {
        _suppressSelecting = false;
        ResumeRedraw();
      }
    }

    private void RemoveTab(int tabIndex)
    {
      if (tabIndex < 0 || tabIndex >= TabPages.Count) return;
      // With two pages or fewer (one content tab plus the add tab) nothing is removed, so at least
      // one content tab remains.
      if (TabPages.Count <= 2) return;

      TabPage removingTabPage = this.TabPages[tabIndex];

      int newIndex = this.SelectedIndex;
      // For [A,B,C,New] with B selected, closing B selects A (index 0); closing A while selected
      // picks B at index 1.
      if (this.SelectedIndex == tabIndex)
      {
        // 削除する Tabが選択されている場合
        if (tabIndex > 0)
          newIndex = tabIndex - 1; // 左隣
        else
          newIndex = tabIndex + 1; // 右隣
      }
      else if (tabIndex < SelectedIndex)
      {
        // 削除する Tabが選択中Tabより左にある場合、選択Tabは削除で左にずれるので選び直さない
        newIndex = this.SelectedIndex;
      }
      // それ以外なら選択Tabは変わらない。

      SuspendRedraw();
      try
      {
        // The new selection is applied before RemoveAt, so the page being removed is no longer
        // selected when it leaves.
        if (newIndex >= 0 && newIndex < TabPages.Count)
          this.SelectedIndex = newIndex;
        TabPages.RemoveAt(tabIndex);
      }
      finally
      {
        ResumeRedraw();
      }

      // Raised after removal and after redraw resumes, so handlers see the page already detached.
      this.TabRemoved?.Invoke(this, removingTabPage);
    }

    #region Utility
    /// <summary>
    /// Must be paired with ResumeRedraw; until then the window does not repaint. Without a handle,
    /// both do nothing.
    /// </summary>
    public void SuspendRedraw()
    {
      if (this.IsHandleCreated)
        SendMessage(this.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
    }

    public void ResumeRedraw()
    {
      if (this.IsHandleCreated)
      {
        SendMessage(this.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
        // Changes made while redraw was off were not painted, so the whole control is invalidated.
        this.Invalidate();
      }
    }

    /// <summary>
    /// A 16x16 box 2 pixels in from the tab's right edge, vertically centred: a tab at (100,0)
    /// sized 80x20 gives (162,2).
    /// </summary>
    private Rectangle GetCloseRect(Rectangle tabRect)
    {
      return new Rectangle(
          tabRect.Right - CLOSE_SIZE - 2,
          tabRect.Top + (tabRect.Height - CLOSE_SIZE) / 2,
          CLOSE_SIZE,
          CLOSE_SIZE);
    }

    public void EnsureAddTabIsLast()
    {
      if (this._addTabPage == null) return;
      // Moves the add tab back to the end if other code has put pages after it.
      if (this.TabPages[this.TabPages.Count - 1] != this._addTabPage)
      {
        this.TabPages.Remove(_addTabPage);
        this.TabPages.Add(_addTabPage);
      }
    }
    #endregion Utility
  }
}
