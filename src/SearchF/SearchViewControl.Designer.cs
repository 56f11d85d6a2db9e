namespace SearchF
{
    partial class SearchViewControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _tokenSource?.Cancel();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelPath = new System.Windows.Forms.Label();
            this.comboBoxPath = new System.Windows.Forms.ComboBox();
            this.labelName = new System.Windows.Forms.Label();
            this.comboBoxName = new System.Windows.Forms.ComboBox();
            this.labelIndexFile = new System.Windows.Forms.Label();
            this.comboBoxIndexFile = new System.Windows.Forms.ComboBox();
            this.buttonSelectIndexFile = new System.Windows.Forms.Button();
            this.buttonClearIndexFile = new System.Windows.Forms.Button();
            this.radioButtonEasy = new System.Windows.Forms.RadioButton();
            this.radioButtonRegexp = new System.Windows.Forms.RadioButton();
            this.checkBoxIgnoreCase = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnoreWidth = new System.Windows.Forms.CheckBox();
            this.checkBoxNoSearchSubFolder = new System.Windows.Forms.CheckBox();
            this.labelView = new System.Windows.Forms.Label();
            this.comboBoxView = new System.Windows.Forms.ComboBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSetting = new System.Windows.Forms.Button();
            this.buttonFavorite = new System.Windows.Forms.Button();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFolder = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderModified = new System.Windows.Forms.ColumnHeader();
            this.customListView1 = new SearchF.CustomListView();
            this.labelStatus = new System.Windows.Forms.Label();
            this.contextMenuStripList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.copyListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripFavorite = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripList.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.Location = new System.Drawing.Point(8, 12);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(89, 12);
            this.labelPath.TabIndex = 0;
            this.labelPath.Text = "フォルダーのパス";
            // 
            // comboBoxPath
            // 
            this.comboBoxPath.FormattingEnabled = true;
            this.comboBoxPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPath.Location = new System.Drawing.Point(140, 8);
            this.comboBoxPath.Name = "comboBoxPath";
            this.comboBoxPath.Size = new System.Drawing.Size(660, 20);
            this.comboBoxPath.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(8, 38);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(125, 12);
            this.labelName.TabIndex = 2;
            this.labelName.Text = "ファイル名/フォルダー名";
            // 
            // comboBoxName
            // 
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxName.Location = new System.Drawing.Point(140, 34);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(660, 20);
            this.comboBoxName.TabIndex = 3;
            // 
            // labelIndexFile
            // 
            this.labelIndexFile.AutoSize = true;
            this.labelIndexFile.Location = new System.Drawing.Point(8, 64);
            this.labelIndexFile.Name = "labelIndexFile";
            this.labelIndexFile.Size = new System.Drawing.Size(101, 12);
            this.labelIndexFile.TabIndex = 4;
            this.labelIndexFile.Text = "インデックスファイル";
            // 
            // comboBoxIndexFile
            // 
            this.comboBoxIndexFile.FormattingEnabled = true;
            this.comboBoxIndexFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxIndexFile.Location = new System.Drawing.Point(140, 60);
            this.comboBoxIndexFile.Name = "comboBoxIndexFile";
            this.comboBoxIndexFile.Size = new System.Drawing.Size(512, 20);
            this.comboBoxIndexFile.TabIndex = 5;
            // 
            // buttonSelectIndexFile
            // 
            this.buttonSelectIndexFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectIndexFile.Location = new System.Drawing.Point(658, 59);
            this.buttonSelectIndexFile.Name = "buttonSelectIndexFile";
            this.buttonSelectIndexFile.Size = new System.Drawing.Size(70, 23);
            this.buttonSelectIndexFile.TabIndex = 6;
            this.buttonSelectIndexFile.Text = "参照...";
            this.buttonSelectIndexFile.UseVisualStyleBackColor = true;
            this.buttonSelectIndexFile.Click += new System.EventHandler(this.buttonSelectIndexFile_Click);
            // 
            // buttonClearIndexFile
            // 
            this.buttonClearIndexFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearIndexFile.Location = new System.Drawing.Point(730, 59);
            this.buttonClearIndexFile.Name = "buttonClearIndexFile";
            this.buttonClearIndexFile.Size = new System.Drawing.Size(70, 23);
            this.buttonClearIndexFile.TabIndex = 7;
            this.buttonClearIndexFile.Text = "クリア";
            this.buttonClearIndexFile.UseVisualStyleBackColor = true;
            this.buttonClearIndexFile.Click += new System.EventHandler(this.buttonClearIndexFile_Click);
            // 
            // radioButtonEasy
            // 
            this.radioButtonEasy.AutoSize = true;
            this.radioButtonEasy.Location = new System.Drawing.Point(10, 90);
            this.radioButtonEasy.Name = "radioButtonEasy";
            this.radioButtonEasy.Size = new System.Drawing.Size(71, 16);
            this.radioButtonEasy.TabIndex = 8;
            this.radioButtonEasy.Text = "かんたん";
            this.radioButtonEasy.UseVisualStyleBackColor = true;
            this.radioButtonEasy.CheckedChanged += new System.EventHandler(this.radioButtonEasy_CheckedChanged);
            // 
            // radioButtonRegexp
            // 
            this.radioButtonRegexp.AutoSize = true;
            this.radioButtonRegexp.Location = new System.Drawing.Point(90, 90);
            this.radioButtonRegexp.Name = "radioButtonRegexp";
            this.radioButtonRegexp.Size = new System.Drawing.Size(71, 16);
            this.radioButtonRegexp.TabIndex = 9;
            this.radioButtonRegexp.Text = "正規表現";
            this.radioButtonRegexp.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnoreCase
            // 
            this.checkBoxIgnoreCase.AutoSize = true;
            this.checkBoxIgnoreCase.Location = new System.Drawing.Point(180, 90);
            this.checkBoxIgnoreCase.Name = "checkBoxIgnoreCase";
            this.checkBoxIgnoreCase.Size = new System.Drawing.Size(168, 16);
            this.checkBoxIgnoreCase.TabIndex = 10;
            this.checkBoxIgnoreCase.Text = "大文字と小文字を区別しない";
            this.checkBoxIgnoreCase.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnoreWidth
            // 
            this.checkBoxIgnoreWidth.AutoSize = true;
            this.checkBoxIgnoreWidth.Location = new System.Drawing.Point(360, 90);
            this.checkBoxIgnoreWidth.Name = "checkBoxIgnoreWidth";
            this.checkBoxIgnoreWidth.Size = new System.Drawing.Size(144, 16);
            this.checkBoxIgnoreWidth.TabIndex = 11;
            this.checkBoxIgnoreWidth.Text = "全角と半角を区別しない";
            this.checkBoxIgnoreWidth.UseVisualStyleBackColor = true;
            // 
            // checkBoxNoSearchSubFolder
            // 
            this.checkBoxNoSearchSubFolder.AutoSize = true;
            this.checkBoxNoSearchSubFolder.Location = new System.Drawing.Point(520, 90);
            this.checkBoxNoSearchSubFolder.Name = "checkBoxNoSearchSubFolder";
            this.checkBoxNoSearchSubFolder.Size = new System.Drawing.Size(156, 16);
            this.checkBoxNoSearchSubFolder.TabIndex = 12;
            this.checkBoxNoSearchSubFolder.Text = "サブフォルダーを検索しない";
            this.checkBoxNoSearchSubFolder.UseVisualStyleBackColor = true;
            // 
            // labelView
            // 
            this.labelView.AutoSize = true;
            this.labelView.Location = new System.Drawing.Point(700, 92);
            this.labelView.Name = "labelView";
            this.labelView.Size = new System.Drawing.Size(29, 12);
            this.labelView.TabIndex = 13;
            this.labelView.Text = "表示";
            // 
            // comboBoxView
            // 
            this.comboBoxView.FormattingEnabled = true;
            this.comboBoxView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxView.Items.AddRange(new object[] {
            "詳細",
            "一覧",
            "大アイコン",
            "特大アイコン"});
            this.comboBoxView.SelectedIndexChanged += new System.EventHandler(this.comboBoxView_SelectedIndexChanged);
            this.comboBoxView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxView.Location = new System.Drawing.Point(740, 88);
            this.comboBoxView.Name = "comboBoxView";
            this.comboBoxView.Size = new System.Drawing.Size(100, 20);
            this.comboBoxView.TabIndex = 14;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.Location = new System.Drawing.Point(812, 7);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(80, 23);
            this.buttonSearch.TabIndex = 15;
            this.buttonSearch.Text = "検索";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(896, 7);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "中止";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSetting
            // 
            this.buttonSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSetting.Location = new System.Drawing.Point(812, 33);
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.Size = new System.Drawing.Size(80, 23);
            this.buttonSetting.TabIndex = 17;
            this.buttonSetting.Text = "設定...";
            this.buttonSetting.UseVisualStyleBackColor = true;
            this.buttonSetting.Click += new System.EventHandler(this.buttonSetting_Click);
            // 
            // buttonFavorite
            // 
            this.buttonFavorite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFavorite.Location = new System.Drawing.Point(896, 33);
            this.buttonFavorite.Name = "buttonFavorite";
            this.buttonFavorite.Size = new System.Drawing.Size(80, 23);
            this.buttonFavorite.TabIndex = 18;
            this.buttonFavorite.Text = "お気に入り";
            this.buttonFavorite.UseVisualStyleBackColor = true;
            this.buttonFavorite.Click += new System.EventHandler(this.buttonFavorite_Click);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "名前";
            this.columnHeaderName.Width = 250;
            // 
            // columnHeaderFolder
            // 
            this.columnHeaderFolder.Text = "フォルダー";
            this.columnHeaderFolder.Width = 350;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "種類";
            this.columnHeaderType.Width = 120;
            // 
            // columnHeaderSize
            // 
            this.columnHeaderSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSize.Text = "サイズ";
            this.columnHeaderSize.Width = 90;
            // 
            // columnHeaderModified
            // 
            this.columnHeaderModified.Text = "更新日時";
            this.columnHeaderModified.Width = 130;
            // 
            // customListView1
            // 
            this.customListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderFolder,
            this.columnHeaderType,
            this.columnHeaderSize,
            this.columnHeaderModified});
            this.customListView1.ContextMenuStrip = this.contextMenuStripList;
            this.customListView1.FullRowSelect = true;
            this.customListView1.HideSelection = false;
            this.customListView1.Location = new System.Drawing.Point(8, 116);
            this.customListView1.Name = "customListView1";
            this.customListView1.OwnerDraw = true;
            this.customListView1.Size = new System.Drawing.Size(968, 396);
            this.customListView1.TabIndex = 19;
            this.customListView1.UseCompatibleStateImageBehavior = false;
            this.customListView1.View = System.Windows.Forms.View.Details;
            this.customListView1.VirtualMode = true;
            this.customListView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.customListView1_ColumnClick);
            this.customListView1.ItemSelectionChanged += new System.EventHandler<SearchF.ItemSelectionChangedEventArgs>(this.customListView1_ItemSelectionChanged);
            this.customListView1.MiddleButtonClick += new System.EventHandler(this.customListView1_MiddleButtonClick);
            this.customListView1.DoubleClick += new System.EventHandler(this.customListView1_DoubleClick);
            this.customListView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.customListView1_MouseUp);
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatus.Location = new System.Drawing.Point(8, 520);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(968, 15);
            this.labelStatus.TabIndex = 20;
            this.labelStatus.Text = "";
            // 
            // contextMenuStripList
            // 
            this.contextMenuStripList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.openFolderToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.copyListToolStripMenuItem});
            this.contextMenuStripList.Name = "contextMenuStripList";
            this.contextMenuStripList.Size = new System.Drawing.Size(181, 104);
            this.contextMenuStripList.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripList_Opening);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openToolStripMenuItem.Text = "開く";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openFolderToolStripMenuItem.Text = "フォルダーを開く";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // copyListToolStripMenuItem
            // 
            this.copyListToolStripMenuItem.Name = "copyListToolStripMenuItem";
            this.copyListToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.copyListToolStripMenuItem.Text = "リストをコピー...";
            this.copyListToolStripMenuItem.Click += new System.EventHandler(this.copyListToolStripMenuItem_Click);
            // 
            // contextMenuStripFavorite
            // 
            this.contextMenuStripFavorite.Name = "contextMenuStripFavorite";
            this.contextMenuStripFavorite.Size = new System.Drawing.Size(61, 4);
            // 
            // SearchViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPath);
            this.Controls.Add(this.comboBoxPath);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.labelIndexFile);
            this.Controls.Add(this.comboBoxIndexFile);
            this.Controls.Add(this.buttonSelectIndexFile);
            this.Controls.Add(this.buttonClearIndexFile);
            this.Controls.Add(this.radioButtonEasy);
            this.Controls.Add(this.radioButtonRegexp);
            this.Controls.Add(this.checkBoxIgnoreCase);
            this.Controls.Add(this.checkBoxIgnoreWidth);
            this.Controls.Add(this.checkBoxNoSearchSubFolder);
            this.Controls.Add(this.labelView);
            this.Controls.Add(this.comboBoxView);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSetting);
            this.Controls.Add(this.buttonFavorite);
            this.Controls.Add(this.customListView1);
            this.Controls.Add(this.labelStatus);
            this.Name = "SearchViewControl";
            this.Size = new System.Drawing.Size(984, 540);
            this.Load += new System.EventHandler(this.SearchViewControl_Load);
            this.contextMenuStripList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.ComboBox comboBoxPath;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.ComboBox comboBoxName;
        private System.Windows.Forms.Label labelIndexFile;
        private System.Windows.Forms.ComboBox comboBoxIndexFile;
        private System.Windows.Forms.Button buttonSelectIndexFile;
        private System.Windows.Forms.Button buttonClearIndexFile;
        private System.Windows.Forms.RadioButton radioButtonEasy;
        private System.Windows.Forms.RadioButton radioButtonRegexp;
        private System.Windows.Forms.CheckBox checkBoxIgnoreCase;
        private System.Windows.Forms.CheckBox checkBoxIgnoreWidth;
        private System.Windows.Forms.CheckBox checkBoxNoSearchSubFolder;
        private System.Windows.Forms.Label labelView;
        private System.Windows.Forms.ComboBox comboBoxView;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSetting;
        private System.Windows.Forms.Button buttonFavorite;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderFolder;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderSize;
        private System.Windows.Forms.ColumnHeader columnHeaderModified;
        private SearchF.CustomListView customListView1;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripList;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem copyListToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFavorite;
    }
}
