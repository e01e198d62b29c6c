namespace IntroTunes
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.progressBarSeek = new System.Windows.Forms.ProgressBar();
            this.labelMusicInfoAlbum = new System.Windows.Forms.Label();
            this.labelDstart = new System.Windows.Forms.Label();
            this.labelDend = new System.Windows.Forms.Label();
            this.trackBarVolume = new System.Windows.Forms.TrackBar();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonFullPlay = new System.Windows.Forms.Button();
            this.buttonNextTrack = new System.Windows.Forms.Button();
            this.buttonBackTrack = new System.Windows.Forms.Button();
            this.buttonContinueListening = new System.Windows.Forms.Button();
            this.buttonPlayPause = new System.Windows.Forms.Button();
            this.tableLayoutPanelMusicInfo = new System.Windows.Forms.TableLayoutPanel();
            this.labelBy = new System.Windows.Forms.Label();
            this.labelMusicInfoTrackNo = new System.Windows.Forms.Label();
            this.labelMusicInfoTrack = new System.Windows.Forms.Label();
            this.labelMusicInfoArtist = new System.Windows.Forms.Label();
            this.toolTipProgressBarInfo = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.イントロ設定OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.曲の分類GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.常に手前に表示AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.曲の情報IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.過去の再生PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一時停止PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.前へBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.次へNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.曲の最初からRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.続きを聴くLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.音量UPUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.音量DOWNDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTrackInfo = new System.Windows.Forms.Panel();
            this.panelControl = new System.Windows.Forms.Panel();
            this.buttonShowMusicGrouping = new System.Windows.Forms.Button();
            this.buttonShowIntroSetting = new System.Windows.Forms.Button();
            this.panelPastPlay = new System.Windows.Forms.Panel();
            this.labelPlayCount = new System.Windows.Forms.Label();
            this.labelLastPlay = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).BeginInit();
            this.tableLayoutPanelMusicInfo.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panelTrackInfo.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.panelPastPlay.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Location = new System.Drawing.Point(12, 117);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(94, 16);
            this.checkBoxEnabled.TabIndex = 10;
            this.checkBoxEnabled.Text = "イントロ再生(&I)";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            this.checkBoxEnabled.CheckedChanged += new System.EventHandler(this.checkBoxEnabled_CheckedChanged);
            // 
            // progressBarSeek
            // 
            this.progressBarSeek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarSeek.Location = new System.Drawing.Point(52, 3);
            this.progressBarSeek.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.progressBarSeek.Name = "progressBarSeek";
            this.progressBarSeek.Size = new System.Drawing.Size(225, 14);
            this.progressBarSeek.TabIndex = 1;
            this.toolTipProgressBarInfo.SetToolTip(this.progressBarSeek, "クリックしてシーク");
            this.progressBarSeek.MouseClick += new System.Windows.Forms.MouseEventHandler(this.progressBarSeek_MouseClick);
            // 
            // labelMusicInfoAlbum
            // 
            this.labelMusicInfoAlbum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMusicInfoAlbum.AutoEllipsis = true;
            this.labelMusicInfoAlbum.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMusicInfoAlbum.Location = new System.Drawing.Point(42, 0);
            this.labelMusicInfoAlbum.Name = "labelMusicInfoAlbum";
            this.labelMusicInfoAlbum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelMusicInfoAlbum.Size = new System.Drawing.Size(263, 15);
            this.labelMusicInfoAlbum.TabIndex = 0;
            this.labelMusicInfoAlbum.Text = "アルバム";
            this.labelMusicInfoAlbum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMusicInfoAlbum.UseMnemonic = false;
            // 
            // labelDstart
            // 
            this.labelDstart.Location = new System.Drawing.Point(12, 5);
            this.labelDstart.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelDstart.Name = "labelDstart";
            this.labelDstart.Size = new System.Drawing.Size(40, 12);
            this.labelDstart.TabIndex = 0;
            this.labelDstart.Text = "0:00";
            this.labelDstart.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDend
            // 
            this.labelDend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDend.Location = new System.Drawing.Point(277, 5);
            this.labelDend.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelDend.Name = "labelDend";
            this.labelDend.Size = new System.Drawing.Size(40, 12);
            this.labelDend.TabIndex = 2;
            this.labelDend.Text = "0:00";
            // 
            // trackBarVolume
            // 
            this.trackBarVolume.Location = new System.Drawing.Point(11, 32);
            this.trackBarVolume.Margin = new System.Windows.Forms.Padding(0);
            this.trackBarVolume.Maximum = 100;
            this.trackBarVolume.Name = "trackBarVolume";
            this.trackBarVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarVolume.Size = new System.Drawing.Size(45, 82);
            this.trackBarVolume.SmallChange = 2;
            this.trackBarVolume.TabIndex = 4;
            this.trackBarVolume.TickFrequency = 10;
            this.trackBarVolume.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarVolume.Scroll += new System.EventHandler(this.trackBarVolume_Scroll);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "音量(&U)";
            // 
            // buttonFullPlay
            // 
            this.buttonFullPlay.Location = new System.Drawing.Point(61, 68);
            this.buttonFullPlay.Name = "buttonFullPlay";
            this.buttonFullPlay.Size = new System.Drawing.Size(124, 39);
            this.buttonFullPlay.TabIndex = 8;
            this.buttonFullPlay.Text = "曲の最初から(&R)";
            this.buttonFullPlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonFullPlay.UseVisualStyleBackColor = true;
            this.buttonFullPlay.Click += new System.EventHandler(this.buttonFullPlay_Click);
            // 
            // buttonNextTrack
            // 
            this.buttonNextTrack.Location = new System.Drawing.Point(245, 23);
            this.buttonNextTrack.Name = "buttonNextTrack";
            this.buttonNextTrack.Size = new System.Drawing.Size(70, 39);
            this.buttonNextTrack.TabIndex = 7;
            this.buttonNextTrack.Text = "次へ(&N)";
            this.buttonNextTrack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonNextTrack.UseVisualStyleBackColor = true;
            this.buttonNextTrack.Click += new System.EventHandler(this.buttonNextTrack_Click);
            // 
            // buttonBackTrack
            // 
            this.buttonBackTrack.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonBackTrack.Location = new System.Drawing.Point(61, 23);
            this.buttonBackTrack.Name = "buttonBackTrack";
            this.buttonBackTrack.Size = new System.Drawing.Size(70, 39);
            this.buttonBackTrack.TabIndex = 5;
            this.buttonBackTrack.Text = "前へ(&B)";
            this.buttonBackTrack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonBackTrack.UseVisualStyleBackColor = true;
            this.buttonBackTrack.Click += new System.EventHandler(this.buttonBackTrack_Click);
            // 
            // buttonContinueListening
            // 
            this.buttonContinueListening.Location = new System.Drawing.Point(191, 68);
            this.buttonContinueListening.Name = "buttonContinueListening";
            this.buttonContinueListening.Size = new System.Drawing.Size(124, 39);
            this.buttonContinueListening.TabIndex = 9;
            this.buttonContinueListening.Text = "続きを聴く(&L)";
            this.buttonContinueListening.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonContinueListening.UseVisualStyleBackColor = true;
            this.buttonContinueListening.Click += new System.EventHandler(this.buttonContinueListening_Click);
            // 
            // buttonPlayPause
            // 
            this.buttonPlayPause.Location = new System.Drawing.Point(137, 23);
            this.buttonPlayPause.Name = "buttonPlayPause";
            this.buttonPlayPause.Size = new System.Drawing.Size(102, 39);
            this.buttonPlayPause.TabIndex = 6;
            this.buttonPlayPause.Text = "一時停止(&P)";
            this.buttonPlayPause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonPlayPause.UseVisualStyleBackColor = true;
            this.buttonPlayPause.Click += new System.EventHandler(this.buttonPlayPause_Click);
            // 
            // tableLayoutPanelMusicInfo
            // 
            this.tableLayoutPanelMusicInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMusicInfo.ColumnCount = 2;
            this.tableLayoutPanelMusicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanelMusicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMusicInfo.Controls.Add(this.labelBy, 0, 2);
            this.tableLayoutPanelMusicInfo.Controls.Add(this.labelMusicInfoTrackNo, 0, 1);
            this.tableLayoutPanelMusicInfo.Controls.Add(this.labelMusicInfoAlbum, 1, 0);
            this.tableLayoutPanelMusicInfo.Controls.Add(this.labelMusicInfoTrack, 1, 1);
            this.tableLayoutPanelMusicInfo.Controls.Add(this.labelMusicInfoArtist, 1, 2);
            this.tableLayoutPanelMusicInfo.Location = new System.Drawing.Point(9, 0);
            this.tableLayoutPanelMusicInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMusicInfo.Name = "tableLayoutPanelMusicInfo";
            this.tableLayoutPanelMusicInfo.RowCount = 3;
            this.tableLayoutPanelMusicInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelMusicInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelMusicInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelMusicInfo.Size = new System.Drawing.Size(308, 46);
            this.tableLayoutPanelMusicInfo.TabIndex = 0;
            // 
            // labelBy
            // 
            this.labelBy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBy.AutoEllipsis = true;
            this.labelBy.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelBy.Location = new System.Drawing.Point(3, 30);
            this.labelBy.Name = "labelBy";
            this.labelBy.Size = new System.Drawing.Size(33, 16);
            this.labelBy.TabIndex = 3;
            this.labelBy.Text = "by";
            this.labelBy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelBy.UseMnemonic = false;
            // 
            // labelMusicInfoTrackNo
            // 
            this.labelMusicInfoTrackNo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMusicInfoTrackNo.AutoEllipsis = true;
            this.labelMusicInfoTrackNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMusicInfoTrackNo.Location = new System.Drawing.Point(3, 15);
            this.labelMusicInfoTrackNo.Name = "labelMusicInfoTrackNo";
            this.labelMusicInfoTrackNo.Size = new System.Drawing.Size(33, 15);
            this.labelMusicInfoTrackNo.TabIndex = 1;
            this.labelMusicInfoTrackNo.Text = " 0:";
            this.labelMusicInfoTrackNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelMusicInfoTrackNo.UseMnemonic = false;
            // 
            // labelMusicInfoTrack
            // 
            this.labelMusicInfoTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMusicInfoTrack.AutoEllipsis = true;
            this.labelMusicInfoTrack.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMusicInfoTrack.Location = new System.Drawing.Point(42, 15);
            this.labelMusicInfoTrack.Name = "labelMusicInfoTrack";
            this.labelMusicInfoTrack.Size = new System.Drawing.Size(263, 15);
            this.labelMusicInfoTrack.TabIndex = 2;
            this.labelMusicInfoTrack.Text = "曲名";
            this.labelMusicInfoTrack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMusicInfoTrack.UseMnemonic = false;
            // 
            // labelMusicInfoArtist
            // 
            this.labelMusicInfoArtist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMusicInfoArtist.AutoEllipsis = true;
            this.labelMusicInfoArtist.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMusicInfoArtist.Location = new System.Drawing.Point(42, 30);
            this.labelMusicInfoArtist.Name = "labelMusicInfoArtist";
            this.labelMusicInfoArtist.Size = new System.Drawing.Size(263, 16);
            this.labelMusicInfoArtist.TabIndex = 4;
            this.labelMusicInfoArtist.Text = "アーティスト名";
            this.labelMusicInfoArtist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMusicInfoArtist.UseMnemonic = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.表示VToolStripMenuItem,
            this.操作CToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(327, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 表示VToolStripMenuItem
            // 
            this.表示VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.イントロ設定OToolStripMenuItem,
            this.曲の分類GToolStripMenuItem,
            this.toolStripSeparator1,
            this.常に手前に表示AToolStripMenuItem,
            this.toolStripSeparator2,
            this.曲の情報IToolStripMenuItem,
            this.過去の再生PToolStripMenuItem});
            this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
            this.表示VToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.表示VToolStripMenuItem.Text = "表示(&V)";
            // 
            // イントロ設定OToolStripMenuItem
            // 
            this.イントロ設定OToolStripMenuItem.Name = "イントロ設定OToolStripMenuItem";
            this.イントロ設定OToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.イントロ設定OToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.イントロ設定OToolStripMenuItem.Text = "イントロ設定(&S)...";
            this.イントロ設定OToolStripMenuItem.Click += new System.EventHandler(this.設定画面OToolStripMenuItem_Click);
            // 
            // 曲の分類GToolStripMenuItem
            // 
            this.曲の分類GToolStripMenuItem.Name = "曲の分類GToolStripMenuItem";
            this.曲の分類GToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.曲の分類GToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.曲の分類GToolStripMenuItem.Text = "曲の分類(&G)...";
            this.曲の分類GToolStripMenuItem.Click += new System.EventHandler(this.曲の分類GToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(219, 6);
            // 
            // 常に手前に表示AToolStripMenuItem
            // 
            this.常に手前に表示AToolStripMenuItem.CheckOnClick = true;
            this.常に手前に表示AToolStripMenuItem.Name = "常に手前に表示AToolStripMenuItem";
            this.常に手前に表示AToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.常に手前に表示AToolStripMenuItem.Text = "常に手前に表示(&A)";
            this.常に手前に表示AToolStripMenuItem.Click += new System.EventHandler(this.常に手前に表示AToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(219, 6);
            // 
            // 曲の情報IToolStripMenuItem
            // 
            this.曲の情報IToolStripMenuItem.CheckOnClick = true;
            this.曲の情報IToolStripMenuItem.Name = "曲の情報IToolStripMenuItem";
            this.曲の情報IToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.曲の情報IToolStripMenuItem.Text = "曲の情報(&I)";
            this.曲の情報IToolStripMenuItem.Click += new System.EventHandler(this.曲の情報IToolStripMenuItem_Click);
            // 
            // 過去の再生PToolStripMenuItem
            // 
            this.過去の再生PToolStripMenuItem.CheckOnClick = true;
            this.過去の再生PToolStripMenuItem.Name = "過去の再生PToolStripMenuItem";
            this.過去の再生PToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.過去の再生PToolStripMenuItem.Text = "過去の再生(&P)";
            this.過去の再生PToolStripMenuItem.Click += new System.EventHandler(this.過去の再生PToolStripMenuItem_Click);
            // 
            // 操作CToolStripMenuItem
            // 
            this.操作CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一時停止PToolStripMenuItem,
            this.前へBToolStripMenuItem,
            this.次へNToolStripMenuItem,
            this.toolStripSeparator3,
            this.曲の最初からRToolStripMenuItem,
            this.続きを聴くLToolStripMenuItem,
            this.toolStripSeparator4,
            this.音量UPUToolStripMenuItem,
            this.音量DOWNDToolStripMenuItem});
            this.操作CToolStripMenuItem.Name = "操作CToolStripMenuItem";
            this.操作CToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.操作CToolStripMenuItem.Text = "操作(&C)";
            // 
            // 一時停止PToolStripMenuItem
            // 
            this.一時停止PToolStripMenuItem.Name = "一時停止PToolStripMenuItem";
            this.一時停止PToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.一時停止PToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.一時停止PToolStripMenuItem.Text = "一時停止(&P)";
            this.一時停止PToolStripMenuItem.Click += new System.EventHandler(this.一時停止PToolStripMenuItem_Click);
            // 
            // 前へBToolStripMenuItem
            // 
            this.前へBToolStripMenuItem.Name = "前へBToolStripMenuItem";
            this.前へBToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+←";
            this.前へBToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Left)));
            this.前へBToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.前へBToolStripMenuItem.Text = "前へ(&B)";
            this.前へBToolStripMenuItem.Click += new System.EventHandler(this.前へVToolStripMenuItem_Click);
            // 
            // 次へNToolStripMenuItem
            // 
            this.次へNToolStripMenuItem.Name = "次へNToolStripMenuItem";
            this.次へNToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+→";
            this.次へNToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Right)));
            this.次へNToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.次へNToolStripMenuItem.Text = "次へ(&N)";
            this.次へNToolStripMenuItem.Click += new System.EventHandler(this.次へNToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(210, 6);
            // 
            // 曲の最初からRToolStripMenuItem
            // 
            this.曲の最初からRToolStripMenuItem.Name = "曲の最初からRToolStripMenuItem";
            this.曲の最初からRToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.曲の最初からRToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.曲の最初からRToolStripMenuItem.Text = "曲の最初から(&R)";
            this.曲の最初からRToolStripMenuItem.Click += new System.EventHandler(this.曲の最初からBToolStripMenuItem_Click);
            // 
            // 続きを聴くLToolStripMenuItem
            // 
            this.続きを聴くLToolStripMenuItem.Name = "続きを聴くLToolStripMenuItem";
            this.続きを聴くLToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.続きを聴くLToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.続きを聴くLToolStripMenuItem.Text = "続きを聴く(&L)";
            this.続きを聴くLToolStripMenuItem.Click += new System.EventHandler(this.続きを聴くLToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(210, 6);
            // 
            // 音量UPUToolStripMenuItem
            // 
            this.音量UPUToolStripMenuItem.Name = "音量UPUToolStripMenuItem";
            this.音量UPUToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+↑";
            this.音量UPUToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.音量UPUToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.音量UPUToolStripMenuItem.Text = "音量UP(&U)";
            this.音量UPUToolStripMenuItem.Click += new System.EventHandler(this.音量UPToolStripMenuItem_Click);
            // 
            // 音量DOWNDToolStripMenuItem
            // 
            this.音量DOWNDToolStripMenuItem.Name = "音量DOWNDToolStripMenuItem";
            this.音量DOWNDToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+↓";
            this.音量DOWNDToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.音量DOWNDToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.音量DOWNDToolStripMenuItem.Text = "音量DOWN(&D)";
            this.音量DOWNDToolStripMenuItem.Click += new System.EventHandler(this.音量DOWNToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報AToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // バージョン情報AToolStripMenuItem
            // 
            this.バージョン情報AToolStripMenuItem.Name = "バージョン情報AToolStripMenuItem";
            this.バージョン情報AToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.バージョン情報AToolStripMenuItem.Text = "バージョン情報(&A)";
            this.バージョン情報AToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報AToolStripMenuItem_Click);
            // 
            // panelTrackInfo
            // 
            this.panelTrackInfo.Controls.Add(this.tableLayoutPanelMusicInfo);
            this.panelTrackInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTrackInfo.Location = new System.Drawing.Point(0, 26);
            this.panelTrackInfo.Name = "panelTrackInfo";
            this.panelTrackInfo.Size = new System.Drawing.Size(327, 48);
            this.panelTrackInfo.TabIndex = 1;
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.buttonShowMusicGrouping);
            this.panelControl.Controls.Add(this.buttonShowIntroSetting);
            this.panelControl.Controls.Add(this.checkBoxEnabled);
            this.panelControl.Controls.Add(this.labelDstart);
            this.panelControl.Controls.Add(this.labelDend);
            this.panelControl.Controls.Add(this.label7);
            this.panelControl.Controls.Add(this.buttonPlayPause);
            this.panelControl.Controls.Add(this.trackBarVolume);
            this.panelControl.Controls.Add(this.buttonBackTrack);
            this.panelControl.Controls.Add(this.progressBarSeek);
            this.panelControl.Controls.Add(this.buttonContinueListening);
            this.panelControl.Controls.Add(this.buttonNextTrack);
            this.panelControl.Controls.Add(this.buttonFullPlay);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl.Location = new System.Drawing.Point(0, 109);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(327, 147);
            this.panelControl.TabIndex = 3;
            // 
            // buttonShowMusicGrouping
            // 
            this.buttonShowMusicGrouping.Location = new System.Drawing.Point(223, 113);
            this.buttonShowMusicGrouping.Name = "buttonShowMusicGrouping";
            this.buttonShowMusicGrouping.Size = new System.Drawing.Size(92, 23);
            this.buttonShowMusicGrouping.TabIndex = 12;
            this.buttonShowMusicGrouping.Text = "曲の分類(&G)...";
            this.buttonShowMusicGrouping.UseVisualStyleBackColor = true;
            this.buttonShowMusicGrouping.Click += new System.EventHandler(this.buttonShowMusicGrouping_Click);
            // 
            // buttonShowIntroSetting
            // 
            this.buttonShowIntroSetting.Location = new System.Drawing.Point(113, 113);
            this.buttonShowIntroSetting.Name = "buttonShowIntroSetting";
            this.buttonShowIntroSetting.Size = new System.Drawing.Size(104, 23);
            this.buttonShowIntroSetting.TabIndex = 11;
            this.buttonShowIntroSetting.Text = "イントロ設定(&S)...";
            this.buttonShowIntroSetting.UseVisualStyleBackColor = true;
            this.buttonShowIntroSetting.Click += new System.EventHandler(this.buttonShowIntroSetting_Click);
            // 
            // panelPastPlay
            // 
            this.panelPastPlay.Controls.Add(this.labelPlayCount);
            this.panelPastPlay.Controls.Add(this.labelLastPlay);
            this.panelPastPlay.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPastPlay.Location = new System.Drawing.Point(0, 74);
            this.panelPastPlay.Name = "panelPastPlay";
            this.panelPastPlay.Size = new System.Drawing.Size(327, 35);
            this.panelPastPlay.TabIndex = 2;
            // 
            // labelPlayCount
            // 
            this.labelPlayCount.AutoSize = true;
            this.labelPlayCount.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPlayCount.Location = new System.Drawing.Point(12, 17);
            this.labelPlayCount.Name = "labelPlayCount";
            this.labelPlayCount.Size = new System.Drawing.Size(43, 15);
            this.labelPlayCount.TabIndex = 1;
            this.labelPlayCount.Text = "label2";
            // 
            // labelLastPlay
            // 
            this.labelLastPlay.AutoSize = true;
            this.labelLastPlay.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelLastPlay.Location = new System.Drawing.Point(12, 2);
            this.labelLastPlay.Name = "labelLastPlay";
            this.labelLastPlay.Size = new System.Drawing.Size(43, 15);
            this.labelLastPlay.TabIndex = 0;
            this.labelLastPlay.Text = "label1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 271);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelPastPlay);
            this.Controls.Add(this.panelTrackInfo);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "忙しい人のためのIntroTunes";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.Move += new System.EventHandler(this.Form1_Move);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).EndInit();
            this.tableLayoutPanelMusicInfo.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelTrackInfo.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.panelPastPlay.ResumeLayout(false);
            this.panelPastPlay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxEnabled;
        private System.Windows.Forms.ProgressBar progressBarSeek;
        private System.Windows.Forms.Label labelMusicInfoAlbum;
        private System.Windows.Forms.Label labelDstart;
        private System.Windows.Forms.Label labelDend;
        private System.Windows.Forms.TrackBar trackBarVolume;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonFullPlay;
        private System.Windows.Forms.Button buttonNextTrack;
        private System.Windows.Forms.Button buttonBackTrack;
        private System.Windows.Forms.Button buttonContinueListening;
        private System.Windows.Forms.Button buttonPlayPause;
        private System.Windows.Forms.Label labelMusicInfoArtist;
        private System.Windows.Forms.Label labelMusicInfoTrack;
        private System.Windows.Forms.Label labelBy;
        private System.Windows.Forms.Label labelMusicInfoTrackNo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMusicInfo;
        private System.Windows.Forms.ToolTip toolTipProgressBarInfo;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem イントロ設定OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 曲の分類GToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 常に手前に表示AToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 曲の情報IToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 過去の再生PToolStripMenuItem;
        private System.Windows.Forms.Panel panelTrackInfo;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Panel panelPastPlay;
        private System.Windows.Forms.Label labelPlayCount;
        private System.Windows.Forms.Label labelLastPlay;
        private System.Windows.Forms.ToolStripMenuItem 操作CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一時停止PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 前へBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 次へNToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 曲の最初からRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 続きを聴くLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 音量UPUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 音量DOWNDToolStripMenuItem;
        private System.Windows.Forms.Button buttonShowMusicGrouping;
        private System.Windows.Forms.Button buttonShowIntroSetting;
    }
}
