namespace IntroTunes
{
    partial class FormMusicGrouping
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonPlayListAdd = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxPlayLists = new System.Windows.Forms.ComboBox();
            this.groupBoxAddtoPlaylist = new System.Windows.Forms.GroupBox();
            this.checkBoxDontAddDuplicateMusicInPlaylist = new System.Windows.Forms.CheckBox();
            this.groupBoxRating = new System.Windows.Forms.GroupBox();
            this.pictureBoxRate5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRate4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRate3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRate2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRate1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRateRelease = new System.Windows.Forms.PictureBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxAddtoPlaylist.SuspendLayout();
            this.groupBoxRating.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRate5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRate4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRate3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRateRelease)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPlayListAdd
            // 
            this.buttonPlayListAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPlayListAdd.Location = new System.Drawing.Point(238, 18);
            this.buttonPlayListAdd.Name = "buttonPlayListAdd";
            this.buttonPlayListAdd.Size = new System.Drawing.Size(62, 38);
            this.buttonPlayListAdd.TabIndex = 2;
            this.buttonPlayListAdd.Text = "追加(&A)";
            this.buttonPlayListAdd.UseVisualStyleBackColor = true;
            this.buttonPlayListAdd.Click += new System.EventHandler(this.buttonPlayListAdd_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "追加先(&D)";
            // 
            // comboBoxPlayLists
            // 
            this.comboBoxPlayLists.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPlayLists.FormattingEnabled = true;
            this.comboBoxPlayLists.Location = new System.Drawing.Point(69, 28);
            this.comboBoxPlayLists.Name = "comboBoxPlayLists";
            this.comboBoxPlayLists.Size = new System.Drawing.Size(163, 20);
            this.comboBoxPlayLists.TabIndex = 1;
            this.comboBoxPlayLists.TextChanged += new System.EventHandler(this.comboBoxPlayLists_TextChanged);
            // 
            // groupBoxAddtoPlaylist
            // 
            this.groupBoxAddtoPlaylist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAddtoPlaylist.Controls.Add(this.checkBoxDontAddDuplicateMusicInPlaylist);
            this.groupBoxAddtoPlaylist.Controls.Add(this.label13);
            this.groupBoxAddtoPlaylist.Controls.Add(this.buttonPlayListAdd);
            this.groupBoxAddtoPlaylist.Controls.Add(this.comboBoxPlayLists);
            this.groupBoxAddtoPlaylist.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAddtoPlaylist.Name = "groupBoxAddtoPlaylist";
            this.groupBoxAddtoPlaylist.Size = new System.Drawing.Size(306, 88);
            this.groupBoxAddtoPlaylist.TabIndex = 0;
            this.groupBoxAddtoPlaylist.TabStop = false;
            this.groupBoxAddtoPlaylist.Text = "プレイリストに追加";
            // 
            // checkBoxDontAddDuplicateMusicInPlaylist
            // 
            this.checkBoxDontAddDuplicateMusicInPlaylist.AutoSize = true;
            this.checkBoxDontAddDuplicateMusicInPlaylist.Location = new System.Drawing.Point(6, 62);
            this.checkBoxDontAddDuplicateMusicInPlaylist.Name = "checkBoxDontAddDuplicateMusicInPlaylist";
            this.checkBoxDontAddDuplicateMusicInPlaylist.Size = new System.Drawing.Size(158, 16);
            this.checkBoxDontAddDuplicateMusicInPlaylist.TabIndex = 3;
            this.checkBoxDontAddDuplicateMusicInPlaylist.Text = "重複する曲は追加しない(&N)";
            this.checkBoxDontAddDuplicateMusicInPlaylist.UseVisualStyleBackColor = true;
            // 
            // groupBoxRating
            // 
            this.groupBoxRating.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRating.Controls.Add(this.pictureBoxRate5);
            this.groupBoxRating.Controls.Add(this.pictureBoxRate4);
            this.groupBoxRating.Controls.Add(this.pictureBoxRate3);
            this.groupBoxRating.Controls.Add(this.pictureBoxRate2);
            this.groupBoxRating.Controls.Add(this.pictureBoxRate1);
            this.groupBoxRating.Controls.Add(this.pictureBoxRateRelease);
            this.groupBoxRating.Location = new System.Drawing.Point(12, 106);
            this.groupBoxRating.Name = "groupBoxRating";
            this.groupBoxRating.Size = new System.Drawing.Size(220, 58);
            this.groupBoxRating.TabIndex = 1;
            this.groupBoxRating.TabStop = false;
            this.groupBoxRating.Text = "レート(クリックまたはAlt+数字で変更)";
            // 
            // pictureBoxRate5
            // 
            this.pictureBoxRate5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxRate5.Location = new System.Drawing.Point(128, 18);
            this.pictureBoxRate5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pictureBoxRate5.Name = "pictureBoxRate5";
            this.pictureBoxRate5.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRate5.TabIndex = 5;
            this.pictureBoxRate5.TabStop = false;
            this.toolTipInfo.SetToolTip(this.pictureBoxRate5, "クリックしてレートを変更");
            // 
            // pictureBoxRate4
            // 
            this.pictureBoxRate4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxRate4.Location = new System.Drawing.Point(104, 18);
            this.pictureBoxRate4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pictureBoxRate4.Name = "pictureBoxRate4";
            this.pictureBoxRate4.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRate4.TabIndex = 4;
            this.pictureBoxRate4.TabStop = false;
            this.toolTipInfo.SetToolTip(this.pictureBoxRate4, "クリックしてレートを変更");
            // 
            // pictureBoxRate3
            // 
            this.pictureBoxRate3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxRate3.Location = new System.Drawing.Point(80, 18);
            this.pictureBoxRate3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pictureBoxRate3.Name = "pictureBoxRate3";
            this.pictureBoxRate3.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRate3.TabIndex = 3;
            this.pictureBoxRate3.TabStop = false;
            this.toolTipInfo.SetToolTip(this.pictureBoxRate3, "クリックしてレートを変更");
            // 
            // pictureBoxRate2
            // 
            this.pictureBoxRate2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxRate2.Location = new System.Drawing.Point(56, 18);
            this.pictureBoxRate2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pictureBoxRate2.Name = "pictureBoxRate2";
            this.pictureBoxRate2.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRate2.TabIndex = 2;
            this.pictureBoxRate2.TabStop = false;
            this.toolTipInfo.SetToolTip(this.pictureBoxRate2, "クリックしてレートを変更");
            // 
            // pictureBoxRate1
            // 
            this.pictureBoxRate1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxRate1.Location = new System.Drawing.Point(32, 18);
            this.pictureBoxRate1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pictureBoxRate1.Name = "pictureBoxRate1";
            this.pictureBoxRate1.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRate1.TabIndex = 1;
            this.pictureBoxRate1.TabStop = false;
            this.toolTipInfo.SetToolTip(this.pictureBoxRate1, "クリックしてレートを変更");
            // 
            // pictureBoxRateRelease
            // 
            this.pictureBoxRateRelease.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxRateRelease.Location = new System.Drawing.Point(8, 18);
            this.pictureBoxRateRelease.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pictureBoxRateRelease.Name = "pictureBoxRateRelease";
            this.pictureBoxRateRelease.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRateRelease.TabIndex = 0;
            this.pictureBoxRateRelease.TabStop = false;
            this.toolTipInfo.SetToolTip(this.pictureBoxRateRelease, "クリックしてレートを解除");
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 167);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(50, 12);
            this.labelStatus.TabIndex = 3;
            this.labelStatus.Text = "ステータス";
            this.labelStatus.UseMnemonic = false;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(250, 120);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(62, 38);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormMusicGrouping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(330, 211);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.groupBoxRating);
            this.Controls.Add(this.groupBoxAddtoPlaylist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMusicGrouping";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "曲の分類";
            this.Activated += new System.EventHandler(this.FormPlayList_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPlayList_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMusicGrouping_FormClosed);
            this.Load += new System.EventHandler(this.FormPlayList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMusicGrouping_KeyDown);
            this.groupBoxAddtoPlaylist.ResumeLayout(false);
            this.groupBoxAddtoPlaylist.PerformLayout();
            this.groupBoxRating.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRate5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRate4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRate3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRateRelease)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button buttonPlayListAdd;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxPlayLists;
        private System.Windows.Forms.GroupBox groupBoxAddtoPlaylist;
        private System.Windows.Forms.GroupBox groupBoxRating;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.PictureBox pictureBoxRate5;
        private System.Windows.Forms.PictureBox pictureBoxRate4;
        private System.Windows.Forms.PictureBox pictureBoxRate3;
        private System.Windows.Forms.PictureBox pictureBoxRate2;
        private System.Windows.Forms.PictureBox pictureBoxRate1;
        private System.Windows.Forms.PictureBox pictureBoxRateRelease;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.CheckBox checkBoxDontAddDuplicateMusicInPlaylist;
    }
}
