namespace SearchF
{
    partial class CreateIndexFileForm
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelSearchFolder = new System.Windows.Forms.Label();
            this.labelIndexFile = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(209, 12);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "インデックスファイルを作成しています...";
            // 
            // labelSearchFolder
            // 
            this.labelSearchFolder.AutoEllipsis = true;
            this.labelSearchFolder.Location = new System.Drawing.Point(12, 34);
            this.labelSearchFolder.Name = "labelSearchFolder";
            this.labelSearchFolder.Size = new System.Drawing.Size(440, 12);
            this.labelSearchFolder.TabIndex = 1;
            // 
            // labelIndexFile
            // 
            this.labelIndexFile.AutoEllipsis = true;
            this.labelIndexFile.Location = new System.Drawing.Point(12, 54);
            this.labelIndexFile.Name = "labelIndexFile";
            this.labelIndexFile.Size = new System.Drawing.Size(440, 12);
            this.labelIndexFile.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(14, 76);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(438, 16);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 3;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(377, 102);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // CreateIndexFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 137);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelSearchFolder);
            this.Controls.Add(this.labelIndexFile);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateIndexFileForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "インデックスファイルの作成 - SearchF";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateIndexFileForm_FormClosing);
            this.Shown += new System.EventHandler(this.CreateIndexFileForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelSearchFolder;
        private System.Windows.Forms.Label labelIndexFile;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonCancel;
    }
}
