namespace SmartCabinet {
    public partial class PropertyForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this._DisplayNameTextBox = new System.Windows.Forms.TextBox();
            this._DisplayNameLabel = new System.Windows.Forms.Label();
            this._ImportanceLabel = new System.Windows.Forms.Label();
            this._ImportanceNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this._TagLabel = new System.Windows.Forms.Label();
            this._TagFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._TagLinkLabel = new System.Windows.Forms.LinkLabel();
            this._BasisGroupBox = new System.Windows.Forms.GroupBox();
            this._UserDef2Label = new System.Windows.Forms.Label();
            this._UserDef1Label = new System.Windows.Forms.Label();
            this._UserDef2TextBox = new System.Windows.Forms.TextBox();
            this._UserDef1TextBox = new System.Windows.Forms.TextBox();
            this._TagSplitContainer = new System.Windows.Forms.SplitContainer();
            this._CommentTextBox = new System.Windows.Forms.TextBox();
            this._CommentLabel = new System.Windows.Forms.Label();
            this._DisplayColorButton = new System.Windows.Forms.Button();
            this._DisplayColorLabel = new System.Windows.Forms.Label();
            this._ArticleGroupBox = new System.Windows.Forms.GroupBox();
            this._AgeSplitContainer = new System.Windows.Forms.SplitContainer();
            this._AgeTextBox = new System.Windows.Forms.TextBox();
            this._AgeLabel = new System.Windows.Forms.Label();
            this._VolumeSplitContainer = new System.Windows.Forms.SplitContainer();
            this._VolumeLabel = new System.Windows.Forms.Label();
            this._VolumeTextBox = new System.Windows.Forms.TextBox();
            this._PageLabel = new System.Windows.Forms.Label();
            this._PageTextBox = new System.Windows.Forms.TextBox();
            this._KeywordFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._KeywordLinkLabel = new System.Windows.Forms.LinkLabel();
            this._KeywordLabel = new System.Windows.Forms.Label();
            this._JournalTextBox = new System.Windows.Forms.TextBox();
            this._AuthorTextBox = new System.Windows.Forms.TextBox();
            this._TitleTextBox = new System.Windows.Forms.TextBox();
            this._JournalLabel = new System.Windows.Forms.Label();
            this._AuthorLabel = new System.Windows.Forms.Label();
            this._TitleLabel = new System.Windows.Forms.Label();
            this._OKButton = new System.Windows.Forms.Button();
            this._CancelButton = new System.Windows.Forms.Button();
            this._MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this._PathTextBox = new System.Windows.Forms.TextBox();
            this._PathLabel = new System.Windows.Forms.Label();
            this._IconPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._ImportanceNumericUpDown)).BeginInit();
            this._TagFlowLayoutPanel.SuspendLayout();
            this._BasisGroupBox.SuspendLayout();
            this._TagSplitContainer.Panel1.SuspendLayout();
            this._TagSplitContainer.Panel2.SuspendLayout();
            this._TagSplitContainer.SuspendLayout();
            this._ArticleGroupBox.SuspendLayout();
            this._AgeSplitContainer.Panel1.SuspendLayout();
            this._AgeSplitContainer.Panel2.SuspendLayout();
            this._AgeSplitContainer.SuspendLayout();
            this._VolumeSplitContainer.Panel1.SuspendLayout();
            this._VolumeSplitContainer.Panel2.SuspendLayout();
            this._VolumeSplitContainer.SuspendLayout();
            this._KeywordFlowLayoutPanel.SuspendLayout();
            this._MainSplitContainer.Panel1.SuspendLayout();
            this._MainSplitContainer.Panel2.SuspendLayout();
            this._MainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._IconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _DisplayNameTextBox
            // 
            this._DisplayNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DisplayNameTextBox.Location = new System.Drawing.Point(6, 30);
            this._DisplayNameTextBox.Name = "_DisplayNameTextBox";
            this._DisplayNameTextBox.Size = new System.Drawing.Size(228, 19);
            this._DisplayNameTextBox.TabIndex = 3;
            // 
            // _DisplayNameLabel
            // 
            this._DisplayNameLabel.AutoSize = true;
            this._DisplayNameLabel.Location = new System.Drawing.Point(6, 15);
            this._DisplayNameLabel.Name = "_DisplayNameLabel";
            this._DisplayNameLabel.Size = new System.Drawing.Size(45, 12);
            this._DisplayNameLabel.TabIndex = 2;
            this._DisplayNameLabel.Text = "名前(&N)";
            // 
            // _ImportanceLabel
            // 
            this._ImportanceLabel.AutoSize = true;
            this._ImportanceLabel.Location = new System.Drawing.Point(4, 52);
            this._ImportanceLabel.Name = "_ImportanceLabel";
            this._ImportanceLabel.Size = new System.Drawing.Size(52, 12);
            this._ImportanceLabel.TabIndex = 4;
            this._ImportanceLabel.Text = "重要度(&I)";
            // 
            // _ImportanceNumericUpDown
            // 
            this._ImportanceNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ImportanceNumericUpDown.ImeMode = System.Windows.Forms.ImeMode.Off;
            this._ImportanceNumericUpDown.Location = new System.Drawing.Point(8, 67);
            this._ImportanceNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._ImportanceNumericUpDown.Name = "_ImportanceNumericUpDown";
            this._ImportanceNumericUpDown.Size = new System.Drawing.Size(139, 19);
            this._ImportanceNumericUpDown.TabIndex = 5;
            // 
            // _TagLabel
            // 
            this._TagLabel.AutoSize = true;
            this._TagLabel.Location = new System.Drawing.Point(0, 1);
            this._TagLabel.Name = "_TagLabel";
            this._TagLabel.Size = new System.Drawing.Size(22, 12);
            this._TagLabel.TabIndex = 9;
            this._TagLabel.Text = "タグ";
            // 
            // _TagFlowLayoutPanel
            // 
            this._TagFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._TagFlowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._TagFlowLayoutPanel.Controls.Add(this._TagLinkLabel);
            this._TagFlowLayoutPanel.Location = new System.Drawing.Point(0, 16);
            this._TagFlowLayoutPanel.Name = "_TagFlowLayoutPanel";
            this._TagFlowLayoutPanel.Size = new System.Drawing.Size(228, 38);
            this._TagFlowLayoutPanel.TabIndex = 0;
            // 
            // _TagLinkLabel
            // 
            this._TagLinkLabel.AutoSize = true;
            this._TagLinkLabel.Location = new System.Drawing.Point(3, 0);
            this._TagLinkLabel.Name = "_TagLinkLabel";
            this._TagLinkLabel.Size = new System.Drawing.Size(29, 12);
            this._TagLinkLabel.TabIndex = 10;
            this._TagLinkLabel.TabStop = true;
            this._TagLinkLabel.Text = "編集";
            this._TagLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._TagLinkLabel_LinkClicked);
            // 
            // _BasisGroupBox
            // 
            this._BasisGroupBox.Controls.Add(this._UserDef2Label);
            this._BasisGroupBox.Controls.Add(this._UserDef1Label);
            this._BasisGroupBox.Controls.Add(this._UserDef2TextBox);
            this._BasisGroupBox.Controls.Add(this._UserDef1TextBox);
            this._BasisGroupBox.Controls.Add(this._TagSplitContainer);
            this._BasisGroupBox.Controls.Add(this._DisplayColorButton);
            this._BasisGroupBox.Controls.Add(this._DisplayColorLabel);
            this._BasisGroupBox.Controls.Add(this._ImportanceLabel);
            this._BasisGroupBox.Controls.Add(this._DisplayNameTextBox);
            this._BasisGroupBox.Controls.Add(this._DisplayNameLabel);
            this._BasisGroupBox.Controls.Add(this._ImportanceNumericUpDown);
            this._BasisGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._BasisGroupBox.Location = new System.Drawing.Point(0, 0);
            this._BasisGroupBox.Name = "_BasisGroupBox";
            this._BasisGroupBox.Size = new System.Drawing.Size(240, 295);
            this._BasisGroupBox.TabIndex = 1;
            this._BasisGroupBox.TabStop = false;
            this._BasisGroupBox.Text = "基本情報";
            // 
            // _UserDef2Label
            // 
            this._UserDef2Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._UserDef2Label.AutoSize = true;
            this._UserDef2Label.Location = new System.Drawing.Point(5, 267);
            this._UserDef2Label.Name = "_UserDef2Label";
            this._UserDef2Label.Size = new System.Drawing.Size(83, 12);
            this._UserDef2Label.TabIndex = 12;
            this._UserDef2Label.Text = "ユーザー定義(&2)";
            // 
            // _UserDef1Label
            // 
            this._UserDef1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._UserDef1Label.AutoSize = true;
            this._UserDef1Label.Location = new System.Drawing.Point(6, 242);
            this._UserDef1Label.Name = "_UserDef1Label";
            this._UserDef1Label.Size = new System.Drawing.Size(83, 12);
            this._UserDef1Label.TabIndex = 11;
            this._UserDef1Label.Text = "ユーザー定義(&1)";
            // 
            // _UserDef2TextBox
            // 
            this._UserDef2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._UserDef2TextBox.Location = new System.Drawing.Point(94, 264);
            this._UserDef2TextBox.Name = "_UserDef2TextBox";
            this._UserDef2TextBox.Size = new System.Drawing.Size(140, 19);
            this._UserDef2TextBox.TabIndex = 10;
            // 
            // _UserDef1TextBox
            // 
            this._UserDef1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._UserDef1TextBox.Location = new System.Drawing.Point(95, 239);
            this._UserDef1TextBox.Name = "_UserDef1TextBox";
            this._UserDef1TextBox.Size = new System.Drawing.Size(139, 19);
            this._UserDef1TextBox.TabIndex = 9;
            // 
            // _TagSplitContainer
            // 
            this._TagSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._TagSplitContainer.Location = new System.Drawing.Point(6, 96);
            this._TagSplitContainer.Name = "_TagSplitContainer";
            this._TagSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _TagSplitContainer.Panel1
            // 
            this._TagSplitContainer.Panel1.Controls.Add(this._TagFlowLayoutPanel);
            this._TagSplitContainer.Panel1.Controls.Add(this._TagLabel);
            // 
            // _TagSplitContainer.Panel2
            // 
            this._TagSplitContainer.Panel2.Controls.Add(this._CommentTextBox);
            this._TagSplitContainer.Panel2.Controls.Add(this._CommentLabel);
            this._TagSplitContainer.Size = new System.Drawing.Size(228, 137);
            this._TagSplitContainer.SplitterDistance = 57;
            this._TagSplitContainer.TabIndex = 8;
            this._TagSplitContainer.TabStop = false;
            // 
            // _CommentTextBox
            // 
            this._CommentTextBox.AcceptsReturn = true;
            this._CommentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._CommentTextBox.Location = new System.Drawing.Point(0, 15);
            this._CommentTextBox.Multiline = true;
            this._CommentTextBox.Name = "_CommentTextBox";
            this._CommentTextBox.Size = new System.Drawing.Size(228, 58);
            this._CommentTextBox.TabIndex = 12;
            // 
            // _CommentLabel
            // 
            this._CommentLabel.AutoSize = true;
            this._CommentLabel.Location = new System.Drawing.Point(0, 0);
            this._CommentLabel.Name = "_CommentLabel";
            this._CommentLabel.Size = new System.Drawing.Size(55, 12);
            this._CommentLabel.TabIndex = 11;
            this._CommentLabel.Text = "コメント(&M)";
            // 
            // _DisplayColorButton
            // 
            this._DisplayColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._DisplayColorButton.BackColor = System.Drawing.Color.White;
            this._DisplayColorButton.Location = new System.Drawing.Point(164, 67);
            this._DisplayColorButton.Name = "_DisplayColorButton";
            this._DisplayColorButton.Size = new System.Drawing.Size(40, 23);
            this._DisplayColorButton.TabIndex = 7;
            this._DisplayColorButton.UseVisualStyleBackColor = false;
            this._DisplayColorButton.Click += new System.EventHandler(this._DisplayColorButton_Click);
            // 
            // _DisplayColorLabel
            // 
            this._DisplayColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._DisplayColorLabel.AutoSize = true;
            this._DisplayColorLabel.Location = new System.Drawing.Point(162, 52);
            this._DisplayColorLabel.Name = "_DisplayColorLabel";
            this._DisplayColorLabel.Size = new System.Drawing.Size(57, 12);
            this._DisplayColorLabel.TabIndex = 6;
            this._DisplayColorLabel.Text = "表示色(&C)";
            // 
            // _ArticleGroupBox
            // 
            this._ArticleGroupBox.Controls.Add(this._AgeSplitContainer);
            this._ArticleGroupBox.Controls.Add(this._KeywordFlowLayoutPanel);
            this._ArticleGroupBox.Controls.Add(this._KeywordLabel);
            this._ArticleGroupBox.Controls.Add(this._JournalTextBox);
            this._ArticleGroupBox.Controls.Add(this._AuthorTextBox);
            this._ArticleGroupBox.Controls.Add(this._TitleTextBox);
            this._ArticleGroupBox.Controls.Add(this._JournalLabel);
            this._ArticleGroupBox.Controls.Add(this._AuthorLabel);
            this._ArticleGroupBox.Controls.Add(this._TitleLabel);
            this._ArticleGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ArticleGroupBox.Location = new System.Drawing.Point(0, 0);
            this._ArticleGroupBox.Name = "_ArticleGroupBox";
            this._ArticleGroupBox.Size = new System.Drawing.Size(284, 295);
            this._ArticleGroupBox.TabIndex = 13;
            this._ArticleGroupBox.TabStop = false;
            this._ArticleGroupBox.Text = "論文情報";
            // 
            // _AgeSplitContainer
            // 
            this._AgeSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._AgeSplitContainer.Location = new System.Drawing.Point(6, 129);
            this._AgeSplitContainer.Name = "_AgeSplitContainer";
            // 
            // _AgeSplitContainer.Panel1
            // 
            this._AgeSplitContainer.Panel1.Controls.Add(this._AgeTextBox);
            this._AgeSplitContainer.Panel1.Controls.Add(this._AgeLabel);
            // 
            // _AgeSplitContainer.Panel2
            // 
            this._AgeSplitContainer.Panel2.Controls.Add(this._VolumeSplitContainer);
            this._AgeSplitContainer.Size = new System.Drawing.Size(272, 39);
            this._AgeSplitContainer.SplitterDistance = 64;
            this._AgeSplitContainer.TabIndex = 20;
            this._AgeSplitContainer.TabStop = false;
            // 
            // _AgeTextBox
            // 
            this._AgeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._AgeTextBox.Location = new System.Drawing.Point(0, 15);
            this._AgeTextBox.Name = "_AgeTextBox";
            this._AgeTextBox.Size = new System.Drawing.Size(62, 19);
            this._AgeTextBox.TabIndex = 22;
            // 
            // _AgeLabel
            // 
            this._AgeLabel.AutoSize = true;
            this._AgeLabel.Location = new System.Drawing.Point(6, 0);
            this._AgeLabel.Name = "_AgeLabel";
            this._AgeLabel.Size = new System.Drawing.Size(32, 12);
            this._AgeLabel.TabIndex = 21;
            this._AgeLabel.Text = "年(&Y)";
            // 
            // _VolumeSplitContainer
            // 
            this._VolumeSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._VolumeSplitContainer.Location = new System.Drawing.Point(0, 0);
            this._VolumeSplitContainer.Name = "_VolumeSplitContainer";
            // 
            // _VolumeSplitContainer.Panel1
            // 
            this._VolumeSplitContainer.Panel1.Controls.Add(this._VolumeLabel);
            this._VolumeSplitContainer.Panel1.Controls.Add(this._VolumeTextBox);
            // 
            // _VolumeSplitContainer.Panel2
            // 
            this._VolumeSplitContainer.Panel2.Controls.Add(this._PageLabel);
            this._VolumeSplitContainer.Panel2.Controls.Add(this._PageTextBox);
            this._VolumeSplitContainer.Size = new System.Drawing.Size(204, 39);
            this._VolumeSplitContainer.SplitterDistance = 94;
            this._VolumeSplitContainer.TabIndex = 23;
            this._VolumeSplitContainer.TabStop = false;
            // 
            // _VolumeLabel
            // 
            this._VolumeLabel.AutoSize = true;
            this._VolumeLabel.Location = new System.Drawing.Point(3, 0);
            this._VolumeLabel.Name = "_VolumeLabel";
            this._VolumeLabel.Size = new System.Drawing.Size(45, 12);
            this._VolumeLabel.TabIndex = 24;
            this._VolumeLabel.Text = "巻数(&V)";
            // 
            // _VolumeTextBox
            // 
            this._VolumeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._VolumeTextBox.Location = new System.Drawing.Point(3, 15);
            this._VolumeTextBox.Name = "_VolumeTextBox";
            this._VolumeTextBox.Size = new System.Drawing.Size(88, 19);
            this._VolumeTextBox.TabIndex = 25;
            // 
            // _PageLabel
            // 
            this._PageLabel.AutoSize = true;
            this._PageLabel.Location = new System.Drawing.Point(3, 0);
            this._PageLabel.Name = "_PageLabel";
            this._PageLabel.Size = new System.Drawing.Size(50, 12);
            this._PageLabel.TabIndex = 26;
            this._PageLabel.Text = "ページ(&P)";
            // 
            // _PageTextBox
            // 
            this._PageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._PageTextBox.Location = new System.Drawing.Point(3, 15);
            this._PageTextBox.Name = "_PageTextBox";
            this._PageTextBox.Size = new System.Drawing.Size(103, 19);
            this._PageTextBox.TabIndex = 27;
            // 
            // _KeywordFlowLayoutPanel
            // 
            this._KeywordFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._KeywordFlowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._KeywordFlowLayoutPanel.Controls.Add(this._KeywordLinkLabel);
            this._KeywordFlowLayoutPanel.Location = new System.Drawing.Point(8, 186);
            this._KeywordFlowLayoutPanel.Name = "_KeywordFlowLayoutPanel";
            this._KeywordFlowLayoutPanel.Size = new System.Drawing.Size(270, 100);
            this._KeywordFlowLayoutPanel.TabIndex = 30;
            // 
            // _KeywordLinkLabel
            // 
            this._KeywordLinkLabel.AutoSize = true;
            this._KeywordLinkLabel.Location = new System.Drawing.Point(3, 0);
            this._KeywordLinkLabel.Name = "_KeywordLinkLabel";
            this._KeywordLinkLabel.Size = new System.Drawing.Size(29, 12);
            this._KeywordLinkLabel.TabIndex = 29;
            this._KeywordLinkLabel.TabStop = true;
            this._KeywordLinkLabel.Text = "編集";
            this._KeywordLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._KeywordLinkLabel_LinkClicked);
            // 
            // _KeywordLabel
            // 
            this._KeywordLabel.AutoSize = true;
            this._KeywordLabel.Location = new System.Drawing.Point(6, 171);
            this._KeywordLabel.Name = "_KeywordLabel";
            this._KeywordLabel.Size = new System.Drawing.Size(53, 12);
            this._KeywordLabel.TabIndex = 28;
            this._KeywordLabel.Text = "キーワード";
            // 
            // _JournalTextBox
            // 
            this._JournalTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._JournalTextBox.Location = new System.Drawing.Point(6, 104);
            this._JournalTextBox.Name = "_JournalTextBox";
            this._JournalTextBox.Size = new System.Drawing.Size(272, 19);
            this._JournalTextBox.TabIndex = 19;
            // 
            // _AuthorTextBox
            // 
            this._AuthorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._AuthorTextBox.Location = new System.Drawing.Point(6, 67);
            this._AuthorTextBox.Name = "_AuthorTextBox";
            this._AuthorTextBox.Size = new System.Drawing.Size(272, 19);
            this._AuthorTextBox.TabIndex = 17;
            // 
            // _TitleTextBox
            // 
            this._TitleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._TitleTextBox.Location = new System.Drawing.Point(6, 30);
            this._TitleTextBox.Name = "_TitleTextBox";
            this._TitleTextBox.Size = new System.Drawing.Size(272, 19);
            this._TitleTextBox.TabIndex = 15;
            // 
            // _JournalLabel
            // 
            this._JournalLabel.AutoSize = true;
            this._JournalLabel.Location = new System.Drawing.Point(6, 89);
            this._JournalLabel.Name = "_JournalLabel";
            this._JournalLabel.Size = new System.Drawing.Size(44, 12);
            this._JournalLabel.TabIndex = 18;
            this._JournalLabel.Text = "雑誌(&J)";
            // 
            // _AuthorLabel
            // 
            this._AuthorLabel.AutoSize = true;
            this._AuthorLabel.Location = new System.Drawing.Point(6, 52);
            this._AuthorLabel.Name = "_AuthorLabel";
            this._AuthorLabel.Size = new System.Drawing.Size(45, 12);
            this._AuthorLabel.TabIndex = 16;
            this._AuthorLabel.Text = "著者(&A)";
            // 
            // _TitleLabel
            // 
            this._TitleLabel.AutoSize = true;
            this._TitleLabel.Location = new System.Drawing.Point(6, 15);
            this._TitleLabel.Name = "_TitleLabel";
            this._TitleLabel.Size = new System.Drawing.Size(55, 12);
            this._TitleLabel.TabIndex = 14;
            this._TitleLabel.Text = "タイトル(&T)";
            // 
            // _OKButton
            // 
            this._OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._OKButton.Location = new System.Drawing.Point(384, 338);
            this._OKButton.Name = "_OKButton";
            this._OKButton.Size = new System.Drawing.Size(75, 23);
            this._OKButton.TabIndex = 9;
            this._OKButton.Text = "OK";
            this._OKButton.UseVisualStyleBackColor = true;
            this._OKButton.Click += new System.EventHandler(this._OKButton_Click);
            // 
            // _CancelButton
            // 
            this._CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Location = new System.Drawing.Point(465, 338);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 10;
            this._CancelButton.Text = "キャンセル";
            this._CancelButton.UseVisualStyleBackColor = true;
            // 
            // _MainSplitContainer
            // 
            this._MainSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._MainSplitContainer.Location = new System.Drawing.Point(12, 37);
            this._MainSplitContainer.Name = "_MainSplitContainer";
            // 
            // _MainSplitContainer.Panel1
            // 
            this._MainSplitContainer.Panel1.Controls.Add(this._BasisGroupBox);
            // 
            // _MainSplitContainer.Panel2
            // 
            this._MainSplitContainer.Panel2.Controls.Add(this._ArticleGroupBox);
            this._MainSplitContainer.Size = new System.Drawing.Size(528, 295);
            this._MainSplitContainer.SplitterDistance = 240;
            this._MainSplitContainer.TabIndex = 0;
            this._MainSplitContainer.TabStop = false;
            // 
            // _PathTextBox
            // 
            this._PathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._PathTextBox.Location = new System.Drawing.Point(113, 12);
            this._PathTextBox.Name = "_PathTextBox";
            this._PathTextBox.ReadOnly = true;
            this._PathTextBox.Size = new System.Drawing.Size(427, 19);
            this._PathTextBox.TabIndex = 32;
            // 
            // _PathLabel
            // 
            this._PathLabel.AutoSize = true;
            this._PathLabel.Location = new System.Drawing.Point(12, 15);
            this._PathLabel.Name = "_PathLabel";
            this._PathLabel.Size = new System.Drawing.Size(73, 12);
            this._PathLabel.TabIndex = 31;
            this._PathLabel.Text = "ファイルパス(&F)";
            // 
            // _IconPictureBox
            // 
            this._IconPictureBox.Location = new System.Drawing.Point(91, 15);
            this._IconPictureBox.Name = "_IconPictureBox";
            this._IconPictureBox.Size = new System.Drawing.Size(16, 16);
            this._IconPictureBox.TabIndex = 13;
            this._IconPictureBox.TabStop = false;
            // 
            // PropertyForm
            // 
            this.AcceptButton = this._OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.ClientSize = new System.Drawing.Size(552, 373);
            this.ControlBox = false;
            this.Controls.Add(this._IconPictureBox);
            this.Controls.Add(this._PathLabel);
            this.Controls.Add(this._MainSplitContainer);
            this.Controls.Add(this._PathTextBox);
            this.Controls.Add(this._CancelButton);
            this.Controls.Add(this._OKButton);
            this.Name = "PropertyForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "プロパティ";
            ((System.ComponentModel.ISupportInitialize)(this._ImportanceNumericUpDown)).EndInit();
            this._TagFlowLayoutPanel.ResumeLayout(false);
            this._TagFlowLayoutPanel.PerformLayout();
            this._BasisGroupBox.ResumeLayout(false);
            this._BasisGroupBox.PerformLayout();
            this._TagSplitContainer.Panel1.ResumeLayout(false);
            this._TagSplitContainer.Panel1.PerformLayout();
            this._TagSplitContainer.Panel2.ResumeLayout(false);
            this._TagSplitContainer.Panel2.PerformLayout();
            this._TagSplitContainer.ResumeLayout(false);
            this._ArticleGroupBox.ResumeLayout(false);
            this._ArticleGroupBox.PerformLayout();
            this._AgeSplitContainer.Panel1.ResumeLayout(false);
            this._AgeSplitContainer.Panel1.PerformLayout();
            this._AgeSplitContainer.Panel2.ResumeLayout(false);
            this._AgeSplitContainer.ResumeLayout(false);
            this._VolumeSplitContainer.Panel1.ResumeLayout(false);
            this._VolumeSplitContainer.Panel1.PerformLayout();
            this._VolumeSplitContainer.Panel2.ResumeLayout(false);
            this._VolumeSplitContainer.Panel2.PerformLayout();
            this._VolumeSplitContainer.ResumeLayout(false);
            this._KeywordFlowLayoutPanel.ResumeLayout(false);
            this._KeywordFlowLayoutPanel.PerformLayout();
            this._MainSplitContainer.Panel1.ResumeLayout(false);
            this._MainSplitContainer.Panel2.ResumeLayout(false);
            this._MainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._IconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox _DisplayNameTextBox;
        private System.Windows.Forms.Label _DisplayNameLabel;
        private System.Windows.Forms.Label _ImportanceLabel;
        private System.Windows.Forms.NumericUpDown _ImportanceNumericUpDown;
        private System.Windows.Forms.Label _TagLabel;
        private System.Windows.Forms.FlowLayoutPanel _TagFlowLayoutPanel;
        private System.Windows.Forms.GroupBox _BasisGroupBox;
        private System.Windows.Forms.GroupBox _ArticleGroupBox;
        private System.Windows.Forms.Button _OKButton;
        private System.Windows.Forms.Button _CancelButton;
        private System.Windows.Forms.TextBox _CommentTextBox;
        private System.Windows.Forms.Label _CommentLabel;
        private System.Windows.Forms.TextBox _PageTextBox;
        private System.Windows.Forms.TextBox _VolumeTextBox;
        private System.Windows.Forms.TextBox _JournalTextBox;
        private System.Windows.Forms.TextBox _AuthorTextBox;
        private System.Windows.Forms.TextBox _TitleTextBox;
        private System.Windows.Forms.Label _PageLabel;
        private System.Windows.Forms.Label _VolumeLabel;
        private System.Windows.Forms.Label _JournalLabel;
        private System.Windows.Forms.Label _AuthorLabel;
        private System.Windows.Forms.Label _TitleLabel;
        private System.Windows.Forms.SplitContainer _MainSplitContainer;
        private System.Windows.Forms.Button _DisplayColorButton;
        private System.Windows.Forms.Label _DisplayColorLabel;
        private System.Windows.Forms.SplitContainer _TagSplitContainer;
        private System.Windows.Forms.FlowLayoutPanel _KeywordFlowLayoutPanel;
        private System.Windows.Forms.Label _KeywordLabel;
        private System.Windows.Forms.LinkLabel _TagLinkLabel;
        private System.Windows.Forms.LinkLabel _KeywordLinkLabel;
        private System.Windows.Forms.TextBox _PathTextBox;
        private System.Windows.Forms.Label _PathLabel;
        private System.Windows.Forms.Label _AgeLabel;
        private System.Windows.Forms.SplitContainer _AgeSplitContainer;
        private System.Windows.Forms.PictureBox _IconPictureBox;
        private System.Windows.Forms.TextBox _AgeTextBox;
        private System.Windows.Forms.SplitContainer _VolumeSplitContainer;
        private System.Windows.Forms.Label _UserDef2Label;
        private System.Windows.Forms.Label _UserDef1Label;
        private System.Windows.Forms.TextBox _UserDef2TextBox;
        private System.Windows.Forms.TextBox _UserDef1TextBox;
    }
}
