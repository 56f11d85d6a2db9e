/*
 * Main window that hosts one search view per tab and keeps window placement and settings in sync.
 * On load it reads both settings stores, restores the saved location and size, and builds the tab
 * control with a first tab seeded from the constructor's initial values. Tabs added through the
 * tab control get an empty search view stored in the page's Tag, and removed tabs dispose that
 * view and the page. On activation it reloads the settings files if their write times have moved
 * past the recorded ones. On closing it records placement, and it saves the settings once the form
 * has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SearchF
{
    public partial class MainForm : Form
    {
        #region Private Fields

        private readonly string _initialSearchPath;

        private readonly string _initialSearchName;

        private readonly string _initialIndexFile;

        /// <summary>
        /// Replaced by a new, docked instance in MainForm_Load, so the field initializer's instance
        /// is never added to the form.
        /// </summary>
        private CustomTabControl _customTabControl = new CustomTabControl();

        /// <summary>
        /// Starts at DateTime.MinValue, so the first activation reloads the settings whenever the
        /// file's write time is later; Load does not record the time.
        /// </summary>
        private DateTime _settingsLastWriteTime = DateTime.MinValue;

        /// <summary>
        /// Window state seen at the previous Resize, used to detect a restore from minimized.
        /// </summary>
        private FormWindowState _lastWindowState;

        private DateTime _searchSettingsLastWriteTime = DateTime.MinValue;
        #endregion Private Fields

        #region Public Constructors

        public MainForm(string initialSearchPath, string initialSearchName, string initialIndexFile)
        {
            //ちらつき防止
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            //初期化
            InitializeComponent();

            //最初の検索条件をセット
            _initialSearchPath = initialSearchPath;
            _initialSearchName = initialSearchName;
            _initialIndexFile = initialIndexFile;
        }

        #endregion Public Constructors

        #region Private Methods

        private void MainForm_Load(object sender, EventArgs e)
        {
            Settings.Load();
            SearchSettings.Load();

            //状態を設定から読み込み
            Location = Settings.Instance.Location;
            Size = Settings.Instance.Size;

            //検索タブを生成
            _customTabControl = new CustomTabControl
            {
                Dock = DockStyle.Fill
            };
            _customTabControl.TabAdded += CustomTabControl1_TabAdded;
            _customTabControl.TabRemoved += CustomTabControl1_TabRemoved;
            Controls.Add(_customTabControl);
            CreateInitialTab();
            // Runs after the initial tab is added so the tab control can keep its last page at the
            // end.
            _customTabControl.EnsureAddTabIsLast();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Returning to Normal first means the saved Location and Size are the normal
                // window bounds, not those of the minimized window.
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }

                // Only the selected tab's search view gets Closing; the other tabs' views are not
                // called here.
                var svCtrl = _customTabControl.SelectedTab.Tag as SearchViewControl;
                svCtrl?.Closing();

                Settings.Instance.Location = Location;
                Settings.Instance.Size = Size;
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Settings.Save();
        }

        #region タブ切り替え

        private void CustomTabControl1_TabAdded(object sender, TabPage newTabPage)
        {
            newTabPage.SuspendLayout();
            // Tabs added through the tab control start with no search path, name or index file.
            var searchView = new SearchViewControl(null, null, null, this)
            {
                Dock = DockStyle.Fill
            };
            newTabPage.Controls.Add(searchView);
            newTabPage.Tag = searchView;
            newTabPage.ResumeLayout(true);
        }

        private void CustomTabControl1_TabRemoved(object sender, TabPage removedTabPage)
        {
            var svCtrl = removedTabPage.Tag as SearchViewControl;
            // The view is found through Tag, which every tab creation path sets to its
            // SearchViewControl.
            svCtrl?.Dispose();

            removedTabPage.Dispose();
        }

        private void CreateInitialTab()
        {
            var initialTabPage = new TabPage();
            var searchView = new SearchViewControl(_initialSearchPath, _initialSearchName, _initialIndexFile, this)
            {
                Dock = DockStyle.Fill
            };
            initialTabPage.Controls.Add(searchView);
            initialTabPage.Tag = searchView;
            _customTabControl.TabPages.Add(initialTabPage);
            _customTabControl.SelectedTab = initialTabPage;
        }

        public void CreateNewTab(SearchProperty searchProperty)
        {
            var newTabPage = new TabPage();
            var searchView = new SearchViewControl(null, null, null, this)
            {
                Dock = DockStyle.Fill
            };
            searchView.SearchPropertyToForm(searchProperty, false);
            newTabPage.Controls.Add(searchView);
            newTabPage.Tag = searchView;

            // Inserting at Count - 1 places the new tab just before the current last page, so that
            // page stays last.
            _customTabControl.TabPages.Insert(_customTabControl.TabPages.Count - 1, newTabPage);
            _customTabControl.SelectedTab = newTabPage;
        }

        #endregion タブ切り替え

        #region ウィンドウ位置補正

        //フォーカス取得時にウィンドウ位置を補正
        private void MainForm_Activated(object sender, EventArgs e)
        {
            //モードレスダイアログ終了時に画面外へ移動してしまう現象への対応
            if (WindowState != FormWindowState.Minimized && !FormUtility.VisibleOnScreen(Location))
            {
                Location = new System.Drawing.Point(0, 0);
            }

            //設定ファイルが変更されていたら読み込む
            if (Settings.LastWriteTime() > _settingsLastWriteTime ||
                SearchSettings.LastWriteTime() > _searchSettingsLastWriteTime)
            {
                // Both stores are reloaded together when either one changed, and each write time
                // is recorded right after its load.
                Settings.Load();
                _settingsLastWriteTime = Settings.LastWriteTime();
                SearchSettings.Load();
                _searchSettingsLastWriteTime = SearchSettings.LastWriteTime();
            }

            //選んでいるタブのSearchViewControlをアクティブにする
            var svCtrl = _customTabControl.SelectedTab.Tag as SearchViewControl;
            // Passes activation on to the selected tab's view; pages whose Tag is not a
            // SearchViewControl are skipped.
            svCtrl?.Activate();
        }

        //最小化から戻したときに画面外にあれば位置を戻す
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Only a restore from Minimized to Normal with the window off screen triggers the
            // correction.
            if (_lastWindowState == FormWindowState.Minimized &&
                WindowState == FormWindowState.Normal &&
                !FormUtility.VisibleOnScreen(Location))
            {
                // The check runs again after pending messages are handled, so the window moves
                // only if it is still off screen.
                this.BeginInvoke(new Action(() =>
                {
                    if (!FormUtility.VisibleOnScreen(Location))
                    {
                        Location = new System.Drawing.Point(0, 0);
                    }
                }));
            }
            // Recorded on every resize so the next call can compare against it.
            _lastWindowState = WindowState;
        }

        #endregion ウィンドウ位置補正

        #endregion Private Methods
    }
}
