using System;

namespace SearchF
{
    partial class ListSettingForm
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
            this.groupBoxItem = new System.Windows.Forms.GroupBox();
            this.radioButtonPath = new System.Windows.Forms.RadioButton();
            this.radioButtonName = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.checkBoxWithExtension = new System.Windows.Forms.CheckBox();
            this.comboBoxSeparator = new System.Windows.Forms.ComboBox();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelSeparator = new System.Windows.Forms.Panel();
            this.checkBoxWithHeader = new System.Windows.Forms.CheckBox();
            this.groupBoxItem.SuspendLayout();
            this.panelSeparator.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxItem
            // 
            this.groupBoxItem.Controls.Add(this.radioButtonPath);
            this.groupBoxItem.Controls.Add(this.radioButtonName);
            this.groupBoxItem.Controls.Add(this.radioButtonAll);
            this.groupBoxItem.Location = new System.Drawing.Point(12, 12);
            this.groupBoxItem.Name = "groupBoxItem";
            this.groupBoxItem.Size = new System.Drawing.Size(260, 100);
            this.groupBoxItem.TabIndex = 0;
            this.groupBoxItem.TabStop = false;
            this.groupBoxItem.Text = "項目";
            // 
            // radioButtonPath
            // 
            this.radioButtonPath.AutoSize = true;
            this.radioButtonPath.Location = new System.Drawing.Point(6, 40);
            this.radioButtonPath.Name = "radioButtonPath";
            this.radioButtonPath.Size = new System.Drawing.Size(42, 16);
            this.radioButtonPath.TabIndex = 1;
            this.radioButtonPath.TabStop = true;
            this.radioButtonPath.Text = "パス";
            this.radioButtonPath.UseVisualStyleBackColor = true;
            this.radioButtonPath.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // radioButtonName
            // 
            this.radioButtonName.AutoSize = true;
            this.radioButtonName.Location = new System.Drawing.Point(6, 62);
            this.radioButtonName.Name = "radioButtonName";
            this.radioButtonName.Size = new System.Drawing.Size(47, 16);
            this.radioButtonName.TabIndex = 2;
            this.radioButtonName.TabStop = true;
            this.radioButtonName.Text = "名前";
            this.radioButtonName.UseVisualStyleBackColor = true;
            this.radioButtonName.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Location = new System.Drawing.Point(6, 18);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(44, 16);
            this.radioButtonAll.TabIndex = 0;
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.Text = "全て";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // checkBoxWithExtension
            // 
            this.checkBoxWithExtension.AutoSize = true;
            this.checkBoxWithExtension.Location = new System.Drawing.Point(12, 172);
            this.checkBoxWithExtension.Name = "checkBoxWithExtension";
            this.checkBoxWithExtension.Size = new System.Drawing.Size(100, 16);
            this.checkBoxWithExtension.TabIndex = 3;
            this.checkBoxWithExtension.Text = "拡張子を含める";
            this.checkBoxWithExtension.UseVisualStyleBackColor = true;
            // 
            // comboBoxSeparator
            // 
            this.comboBoxSeparator.FormattingEnabled = true;
            this.comboBoxSeparator.Items.AddRange(new object[] {
            ",",
            "|",
            " ",
            "\\t",
            "\\r\\n"});
            this.comboBoxSeparator.Location = new System.Drawing.Point(70, 3);
            this.comboBoxSeparator.Name = "comboBoxSeparator";
            this.comboBoxSeparator.Size = new System.Drawing.Size(121, 20);
            this.comboBoxSeparator.TabIndex = 0;
            // 
            // labelSeparator
            // 
            this.labelSeparator.AutoSize = true;
            this.labelSeparator.Location = new System.Drawing.Point(3, 6);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(61, 12);
            this.labelSeparator.TabIndex = 2;
            this.labelSeparator.Text = "区切り文字";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(116, 226);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 226);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelSeparator
            // 
            this.panelSeparator.Controls.Add(this.labelSeparator);
            this.panelSeparator.Controls.Add(this.comboBoxSeparator);
            this.panelSeparator.Location = new System.Drawing.Point(12, 140);
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Size = new System.Drawing.Size(197, 26);
            this.panelSeparator.TabIndex = 2;
            // 
            // checkBoxWithHeader
            // 
            this.checkBoxWithHeader.AutoSize = true;
            this.checkBoxWithHeader.Location = new System.Drawing.Point(12, 118);
            this.checkBoxWithHeader.Name = "checkBoxWithHeader";
            this.checkBoxWithHeader.Size = new System.Drawing.Size(100, 16);
            this.checkBoxWithHeader.TabIndex = 1;
            this.checkBoxWithHeader.Text = "ヘッダーを含める";
            this.checkBoxWithHeader.UseVisualStyleBackColor = true;
            // 
            // ListSettingForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.checkBoxWithHeader);
            this.Controls.Add(this.panelSeparator);
            this.Controls.Add(this.checkBoxWithExtension);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListSettingForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "リスト設定";
            this.groupBoxItem.ResumeLayout(false);
            this.groupBoxItem.PerformLayout();
            this.panelSeparator.ResumeLayout(false);
            this.panelSeparator.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxItem;
        private System.Windows.Forms.RadioButton radioButtonName;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.CheckBox checkBoxWithExtension;
        private System.Windows.Forms.ComboBox comboBoxSeparator;
        private System.Windows.Forms.Label labelSeparator;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RadioButton radioButtonPath;
        private System.Windows.Forms.Panel panelSeparator;
        private System.Windows.Forms.CheckBox checkBoxWithHeader;
    }
}
