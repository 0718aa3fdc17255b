namespace SmartCabinet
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._FileDataGridView = new System.Windows.Forms.DataGridView();
            this._IndexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._IconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this._DisplayNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._TagColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ImportanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._CommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._TitleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._AuthorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._JournalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._AgeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._VolumeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._PageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._KeywordColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._FilePathColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._UserDef1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._UserDef2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._SourceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._FillColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._FilesContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._PropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._OpenFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._RegistrationFileTtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._DeleteFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._EliminateFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._MainMenuStrip = new System.Windows.Forms.MenuStrip();
            this._FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._NewListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._NewCabinetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._FileToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._SynchroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._FileToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._AddFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._AddFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._FileToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._VisivleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._OptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._SearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._FindToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._UndefinedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._VersionInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._CabinetTreeView = new System.Windows.Forms.TreeView();
            this._CabinetContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._UpCabinetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._DownCabinetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._CabinetToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._DeleteCabinetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._TreeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this._MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this._LeftSplitContainer = new System.Windows.Forms.SplitContainer();
            this._CabinetPanel = new System.Windows.Forms.Panel();
            this._TreeViewPanel = new System.Windows.Forms.Panel();
            this._LibraryPanel = new System.Windows.Forms.Panel();
            this._LibraryButton = new System.Windows.Forms.Button();
            this._DescriptionPanel = new System.Windows.Forms.Panel();
            this._DescriptionSplitContainer = new System.Windows.Forms.SplitContainer();
            this._DescriptionTextBox = new System.Windows.Forms.TextBox();
            this._SynchroPathTextBox = new System.Windows.Forms.TextBox();
            this._RefButton = new System.Windows.Forms.Button();
            this._UseSynchroCheckBox = new System.Windows.Forms.CheckBox();
            this._DescriptionLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._FileDataGridView)).BeginInit();
            this._FilesContextMenuStrip.SuspendLayout();
            this._MainMenuStrip.SuspendLayout();
            this._CabinetContextMenuStrip.SuspendLayout();
            this._MainSplitContainer.Panel1.SuspendLayout();
            this._MainSplitContainer.Panel2.SuspendLayout();
            this._MainSplitContainer.SuspendLayout();
            this._LeftSplitContainer.Panel1.SuspendLayout();
            this._LeftSplitContainer.Panel2.SuspendLayout();
            this._LeftSplitContainer.SuspendLayout();
            this._CabinetPanel.SuspendLayout();
            this._TreeViewPanel.SuspendLayout();
            this._LibraryPanel.SuspendLayout();
            this._DescriptionPanel.SuspendLayout();
            this._DescriptionSplitContainer.Panel1.SuspendLayout();
            this._DescriptionSplitContainer.Panel2.SuspendLayout();
            this._DescriptionSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _FileDataGridView
            // 
            this._FileDataGridView.AllowDrop = true;
            this._FileDataGridView.AllowUserToAddRows = false;
            this._FileDataGridView.AllowUserToDeleteRows = false;
            this._FileDataGridView.AllowUserToOrderColumns = true;
            this._FileDataGridView.AllowUserToResizeRows = false;
            this._FileDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._FileDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._IndexColumn,
            this._IconColumn,
            this._DisplayNameColumn,
            this._TagColumn,
            this._ImportanceColumn,
            this._CommentColumn,
            this._TitleColumn,
            this._AuthorColumn,
            this._JournalColumn,
            this._AgeColumn,
            this._VolumeColumn,
            this._PageColumn,
            this._KeywordColumn,
            this._FilePathColumn,
            this._UserDef1Column,
            this._UserDef2Column,
            this._SourceColumn,
            this._FillColumn});
            this._FileDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileDataGridView.Location = new System.Drawing.Point(0, 0);
            this._FileDataGridView.Name = "_FileDataGridView";
            this._FileDataGridView.RowHeadersVisible = false;
            this._FileDataGridView.RowTemplate.Height = 21;
            this._FileDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._FileDataGridView.Size = new System.Drawing.Size(378, 369);
            this._FileDataGridView.TabIndex = 1;
            this._FileDataGridView.Sorted += new System.EventHandler(this._FileDataGridView_Sorted);
            this._FileDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._FileDataGridView_CellMouseDown);
            this._FileDataGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._FileDataGridView_CellMouseMove);
            this._FileDataGridView.DragOver += new System.Windows.Forms.DragEventHandler(this._FileDataGridView_DragOver);
            this._FileDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._FileDataGridView_CellMouseDoubleClick);
            this._FileDataGridView.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this._FileDataGridView_RowContextMenuStripNeeded);
            this._FileDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this._FileDataGridView_KeyDown);
            this._FileDataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this._FileDataGridView_DragDrop);
            // 
            // _IndexColumn
            // 
            this._IndexColumn.HeaderText = "";
            this._IndexColumn.Name = "_IndexColumn";
            this._IndexColumn.ReadOnly = true;
            this._IndexColumn.Width = 25;
            // 
            // _IconColumn
            // 
            this._IconColumn.HeaderText = "";
            this._IconColumn.Name = "_IconColumn";
            this._IconColumn.ReadOnly = true;
            this._IconColumn.Width = 25;
            // 
            // _DisplayNameColumn
            // 
            this._DisplayNameColumn.HeaderText = "名前";
            this._DisplayNameColumn.Name = "_DisplayNameColumn";
            // 
            // _TagColumn
            // 
            this._TagColumn.HeaderText = "タグ";
            this._TagColumn.Name = "_TagColumn";
            this._TagColumn.ReadOnly = true;
            // 
            // _ImportanceColumn
            // 
            this._ImportanceColumn.HeaderText = "重要度";
            this._ImportanceColumn.Name = "_ImportanceColumn";
            this._ImportanceColumn.ReadOnly = true;
            // 
            // _CommentColumn
            // 
            this._CommentColumn.HeaderText = "コメント";
            this._CommentColumn.Name = "_CommentColumn";
            // 
            // _TitleColumn
            // 
            this._TitleColumn.HeaderText = "タイトル";
            this._TitleColumn.Name = "_TitleColumn";
            // 
            // _AuthorColumn
            // 
            this._AuthorColumn.HeaderText = "著者";
            this._AuthorColumn.Name = "_AuthorColumn";
            // 
            // _JournalColumn
            // 
            this._JournalColumn.HeaderText = "雑誌";
            this._JournalColumn.Name = "_JournalColumn";
            // 
            // _AgeColumn
            // 
            this._AgeColumn.HeaderText = "年";
            this._AgeColumn.Name = "_AgeColumn";
            // 
            // _VolumeColumn
            // 
            this._VolumeColumn.HeaderText = "巻数";
            this._VolumeColumn.Name = "_VolumeColumn";
            // 
            // _PageColumn
            // 
            this._PageColumn.HeaderText = "ページ";
            this._PageColumn.Name = "_PageColumn";
            // 
            // _KeywordColumn
            // 
            this._KeywordColumn.HeaderText = "キーワード";
            this._KeywordColumn.Name = "_KeywordColumn";
            this._KeywordColumn.ReadOnly = true;
            // 
            // _FilePathColumn
            // 
            this._FilePathColumn.HeaderText = "ファイルパス";
            this._FilePathColumn.Name = "_FilePathColumn";
            this._FilePathColumn.ReadOnly = true;
            // 
            // _UserDef1Column
            // 
            this._UserDef1Column.HeaderText = "ユーザー定義1";
            this._UserDef1Column.Name = "_UserDef1Column";
            // 
            // _UserDef2Column
            // 
            this._UserDef2Column.HeaderText = "ユーザー定義2";
            this._UserDef2Column.Name = "_UserDef2Column";
            // 
            // _SourceColumn
            // 
            this._SourceColumn.HeaderText = "ソース";
            this._SourceColumn.Name = "_SourceColumn";
            this._SourceColumn.ReadOnly = true;
            this._SourceColumn.Visible = false;
            // 
            // _FillColumn
            // 
            this._FillColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._FillColumn.HeaderText = "";
            this._FillColumn.MinimumWidth = 300;
            this._FillColumn.Name = "_FillColumn";
            this._FillColumn.ReadOnly = true;
            // 
            // _FilesContextMenuStrip
            // 
            this._FilesContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._PropertyToolStripMenuItem,
            this._OpenFileToolStripMenuItem,
            this._ToolStripSeparator1,
            this._RegistrationFileTtoolStripMenuItem,
            this._ToolStripSeparator2,
            this._DeleteFileToolStripMenuItem,
            this._EliminateFileToolStripMenuItem});
            this._FilesContextMenuStrip.Name = "_FilesContextMenuStrip";
            this._FilesContextMenuStrip.Size = new System.Drawing.Size(261, 126);
            this._FilesContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this._FilesContextMenuStrip_Opening);
            // 
            // _PropertyToolStripMenuItem
            // 
            this._PropertyToolStripMenuItem.Name = "_PropertyToolStripMenuItem";
            this._PropertyToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this._PropertyToolStripMenuItem.Text = "プロパティ(&P)";
            this._PropertyToolStripMenuItem.Click += new System.EventHandler(this._PropertyToolStripMenuItem_Click);
            // 
            // _OpenFileToolStripMenuItem
            // 
            this._OpenFileToolStripMenuItem.Name = "_OpenFileToolStripMenuItem";
            this._OpenFileToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this._OpenFileToolStripMenuItem.Text = "開く(&O)";
            this._OpenFileToolStripMenuItem.Click += new System.EventHandler(this._OpenFileToolStripMenuItem_Click);
            // 
            // _ToolStripSeparator1
            // 
            this._ToolStripSeparator1.Name = "_ToolStripSeparator1";
            this._ToolStripSeparator1.Size = new System.Drawing.Size(257, 6);
            // 
            // _RegistrationFileTtoolStripMenuItem
            // 
            this._RegistrationFileTtoolStripMenuItem.Name = "_RegistrationFileTtoolStripMenuItem";
            this._RegistrationFileTtoolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this._RegistrationFileTtoolStripMenuItem.Text = "ファイルリストに登録";
            // 
            // _ToolStripSeparator2
            // 
            this._ToolStripSeparator2.Name = "_ToolStripSeparator2";
            this._ToolStripSeparator2.Size = new System.Drawing.Size(257, 6);
            // 
            // _DeleteFileToolStripMenuItem
            // 
            this._DeleteFileToolStripMenuItem.Name = "_DeleteFileToolStripMenuItem";
            this._DeleteFileToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this._DeleteFileToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this._DeleteFileToolStripMenuItem.Text = "ファイルリストから削除(&D)";
            this._DeleteFileToolStripMenuItem.Click += new System.EventHandler(this._DeleteFileToolStripMenuItem_Click);
            // 
            // _EliminateFileToolStripMenuItem
            // 
            this._EliminateFileToolStripMenuItem.Name = "_EliminateFileToolStripMenuItem";
            this._EliminateFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Delete)));
            this._EliminateFileToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this._EliminateFileToolStripMenuItem.Text = "SmartCabinet上から削除(&E)";
            this._EliminateFileToolStripMenuItem.Click += new System.EventHandler(this._EliminateFileToolStripMenuItem_Click);
            // 
            // _MainMenuStrip
            // 
            this._MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._FileToolStripMenuItem,
            this._VisivleToolStripMenuItem,
            this._SearchToolStripMenuItem,
            this._HelpToolStripMenuItem});
            this._MainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this._MainMenuStrip.Name = "_MainMenuStrip";
            this._MainMenuStrip.Size = new System.Drawing.Size(552, 24);
            this._MainMenuStrip.TabIndex = 1;
            // 
            // _FileToolStripMenuItem
            // 
            this._FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._NewListToolStripMenuItem,
            this._NewCabinetToolStripMenuItem,
            this._FileToolStripSeparator1,
            this._SynchroToolStripMenuItem,
            this._FileToolStripSeparator2,
            this._AddFileToolStripMenuItem,
            this._AddFolderToolStripMenuItem,
            this._FileToolStripSeparator3,
            this._ExitToolStripMenuItem});
            this._FileToolStripMenuItem.Name = "_FileToolStripMenuItem";
            this._FileToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this._FileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // _NewListToolStripMenuItem
            // 
            this._NewListToolStripMenuItem.Name = "_NewListToolStripMenuItem";
            this._NewListToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this._NewListToolStripMenuItem.Text = "新規ファイルリスト(&L)";
            this._NewListToolStripMenuItem.Click += new System.EventHandler(this._NewListToolStripMenuItem_Click);
            // 
            // _NewCabinetToolStripMenuItem
            // 
            this._NewCabinetToolStripMenuItem.Name = "_NewCabinetToolStripMenuItem";
            this._NewCabinetToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this._NewCabinetToolStripMenuItem.Text = "新規キャビネット(&C)";
            this._NewCabinetToolStripMenuItem.Click += new System.EventHandler(this._NewCabinetToolStripMenuItem_Click);
            // 
            // _FileToolStripSeparator1
            // 
            this._FileToolStripSeparator1.Name = "_FileToolStripSeparator1";
            this._FileToolStripSeparator1.Size = new System.Drawing.Size(200, 6);
            // 
            // _SynchroToolStripMenuItem
            // 
            this._SynchroToolStripMenuItem.Name = "_SynchroToolStripMenuItem";
            this._SynchroToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this._SynchroToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this._SynchroToolStripMenuItem.Text = "同期(&Y)";
            this._SynchroToolStripMenuItem.Click += new System.EventHandler(this._SynchroToolStripMenuItem_Click);
            // 
            // _FileToolStripSeparator2
            // 
            this._FileToolStripSeparator2.Name = "_FileToolStripSeparator2";
            this._FileToolStripSeparator2.Size = new System.Drawing.Size(200, 6);
            // 
            // _AddFileToolStripMenuItem
            // 
            this._AddFileToolStripMenuItem.Name = "_AddFileToolStripMenuItem";
            this._AddFileToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this._AddFileToolStripMenuItem.Text = "ファイルをライブラリに追加(&A)";
            this._AddFileToolStripMenuItem.Click += new System.EventHandler(this._AddFileToolStripMenuItem_Click);
            // 
            // _AddFolderToolStripMenuItem
            // 
            this._AddFolderToolStripMenuItem.Name = "_AddFolderToolStripMenuItem";
            this._AddFolderToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this._AddFolderToolStripMenuItem.Text = "フォルダをライブラリに追加(&F)";
            this._AddFolderToolStripMenuItem.Click += new System.EventHandler(this._AddFolderToolStripMenuItem_Click);
            // 
            // _FileToolStripSeparator3
            // 
            this._FileToolStripSeparator3.Name = "_FileToolStripSeparator3";
            this._FileToolStripSeparator3.Size = new System.Drawing.Size(200, 6);
            // 
            // _ExitToolStripMenuItem
            // 
            this._ExitToolStripMenuItem.Name = "_ExitToolStripMenuItem";
            this._ExitToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this._ExitToolStripMenuItem.Text = "終了(&X)";
            this._ExitToolStripMenuItem.Click += new System.EventHandler(this._ExitToolStripMenuItem_Click);
            // 
            // _VisivleToolStripMenuItem
            // 
            this._VisivleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._OptionToolStripMenuItem});
            this._VisivleToolStripMenuItem.Name = "_VisivleToolStripMenuItem";
            this._VisivleToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this._VisivleToolStripMenuItem.Text = "表示(&V)";
            // 
            // _OptionToolStripMenuItem
            // 
            this._OptionToolStripMenuItem.Name = "_OptionToolStripMenuItem";
            this._OptionToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this._OptionToolStripMenuItem.Text = "オプション(&O)";
            this._OptionToolStripMenuItem.Click += new System.EventHandler(this._OptionToolStripMenuItem_Click);
            // 
            // _SearchToolStripMenuItem
            // 
            this._SearchToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._FindToolStripMenuItem,
            this._UndefinedToolStripMenuItem});
            this._SearchToolStripMenuItem.Name = "_SearchToolStripMenuItem";
            this._SearchToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this._SearchToolStripMenuItem.Text = "検索(&S)";
            // 
            // _FindToolStripMenuItem
            // 
            this._FindToolStripMenuItem.Name = "_FindToolStripMenuItem";
            this._FindToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this._FindToolStripMenuItem.Text = "検索(&F)";
            this._FindToolStripMenuItem.Click += new System.EventHandler(this._FindToolStripMenuItem_Click);
            // 
            // _UndefinedToolStripMenuItem
            // 
            this._UndefinedToolStripMenuItem.Name = "_UndefinedToolStripMenuItem";
            this._UndefinedToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this._UndefinedToolStripMenuItem.Text = "元ファイルが不明なファイルの検索(&U)";
            this._UndefinedToolStripMenuItem.Click += new System.EventHandler(this._UndefinedToolStripMenuItem_Click);
            // 
            // _HelpToolStripMenuItem
            // 
            this._HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._VersionInfoToolStripMenuItem});
            this._HelpToolStripMenuItem.Name = "_HelpToolStripMenuItem";
            this._HelpToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this._HelpToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // _VersionInfoToolStripMenuItem
            // 
            this._VersionInfoToolStripMenuItem.Name = "_VersionInfoToolStripMenuItem";
            this._VersionInfoToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this._VersionInfoToolStripMenuItem.Text = "バージョン情報(&A)";
            this._VersionInfoToolStripMenuItem.Click += new System.EventHandler(this._VersionInfoToolStripMenuItem_Click);
            // 
            // _CabinetTreeView
            // 
            this._CabinetTreeView.AllowDrop = true;
            this._CabinetTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._CabinetTreeView.ContextMenuStrip = this._CabinetContextMenuStrip;
            this._CabinetTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._CabinetTreeView.FullRowSelect = true;
            this._CabinetTreeView.ImageIndex = 0;
            this._CabinetTreeView.ImageList = this._TreeViewImageList;
            this._CabinetTreeView.LabelEdit = true;
            this._CabinetTreeView.Location = new System.Drawing.Point(0, 0);
            this._CabinetTreeView.Name = "_CabinetTreeView";
            this._CabinetTreeView.SelectedImageIndex = 0;
            this._CabinetTreeView.ShowLines = false;
            this._CabinetTreeView.Size = new System.Drawing.Size(160, 131);
            this._CabinetTreeView.TabIndex = 2;
            this._CabinetTreeView.DragLeave += new System.EventHandler(this._CabinetTreeView_DragLeave);
            this._CabinetTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this._CabinetTreeView_AfterLabelEdit);
            this._CabinetTreeView.Enter += new System.EventHandler(this._CabinetTreeView_Enter);
            this._CabinetTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this._CabinetTreeView_DragDrop);
            this._CabinetTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._CabinetTreeView_AfterSelect);
            this._CabinetTreeView.Leave += new System.EventHandler(this._CabinetTreeView_Leave);
            this._CabinetTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this._CabinetTreeView_NodeMouseClick);
            this._CabinetTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this._CabinetTreeView_KeyDown);
            this._CabinetTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._CabinetTreeView_ItemDrag);
            this._CabinetTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this._CabinetTreeView_DragOver);
            // 
            // _CabinetContextMenuStrip
            // 
            this._CabinetContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._UpCabinetToolStripMenuItem,
            this._DownCabinetToolStripMenuItem,
            this._CabinetToolStripSeparator1,
            this._DeleteCabinetToolStripMenuItem});
            this._CabinetContextMenuStrip.Name = "_CabinetContextMenuStrip";
            this._CabinetContextMenuStrip.Size = new System.Drawing.Size(111, 76);
            // 
            // _UpCabinetToolStripMenuItem
            // 
            this._UpCabinetToolStripMenuItem.Name = "_UpCabinetToolStripMenuItem";
            this._UpCabinetToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this._UpCabinetToolStripMenuItem.Text = "上へ(&U)";
            this._UpCabinetToolStripMenuItem.Click += new System.EventHandler(this._UpCabinetToolStripMenuItem_Click);
            // 
            // _DownCabinetToolStripMenuItem
            // 
            this._DownCabinetToolStripMenuItem.Name = "_DownCabinetToolStripMenuItem";
            this._DownCabinetToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this._DownCabinetToolStripMenuItem.Text = "下へ(&O)";
            this._DownCabinetToolStripMenuItem.Click += new System.EventHandler(this._DownCabinetToolStripMenuItem_Click);
            // 
            // _CabinetToolStripSeparator1
            // 
            this._CabinetToolStripSeparator1.Name = "_CabinetToolStripSeparator1";
            this._CabinetToolStripSeparator1.Size = new System.Drawing.Size(107, 6);
            // 
            // _DeleteCabinetToolStripMenuItem
            // 
            this._DeleteCabinetToolStripMenuItem.Name = "_DeleteCabinetToolStripMenuItem";
            this._DeleteCabinetToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this._DeleteCabinetToolStripMenuItem.Text = "削除(&D)";
            this._DeleteCabinetToolStripMenuItem.Click += new System.EventHandler(this._DeleteCabinetToolStripMenuItem_Click);
            // 
            // _TreeViewImageList
            // 
            this._TreeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_TreeViewImageList.ImageStream")));
            this._TreeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this._TreeViewImageList.Images.SetKeyName(0, "list.ico");
            this._TreeViewImageList.Images.SetKeyName(1, "folder.ico");
            // 
            // _MainSplitContainer
            // 
            this._MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._MainSplitContainer.Location = new System.Drawing.Point(0, 24);
            this._MainSplitContainer.Name = "_MainSplitContainer";
            // 
            // _MainSplitContainer.Panel1
            // 
            this._MainSplitContainer.Panel1.Controls.Add(this._LeftSplitContainer);
            // 
            // _MainSplitContainer.Panel2
            // 
            this._MainSplitContainer.Panel2.Controls.Add(this._FileDataGridView);
            this._MainSplitContainer.Size = new System.Drawing.Size(552, 369);
            this._MainSplitContainer.SplitterDistance = 170;
            this._MainSplitContainer.TabIndex = 0;
            // 
            // _LeftSplitContainer
            // 
            this._LeftSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._LeftSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._LeftSplitContainer.Location = new System.Drawing.Point(0, 0);
            this._LeftSplitContainer.Name = "_LeftSplitContainer";
            this._LeftSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _LeftSplitContainer.Panel1
            // 
            this._LeftSplitContainer.Panel1.Controls.Add(this._CabinetPanel);
            // 
            // _LeftSplitContainer.Panel2
            // 
            this._LeftSplitContainer.Panel2.Controls.Add(this._DescriptionPanel);
            this._LeftSplitContainer.Size = new System.Drawing.Size(170, 369);
            this._LeftSplitContainer.SplitterDistance = 179;
            this._LeftSplitContainer.TabIndex = 2;
            // 
            // _CabinetPanel
            // 
            this._CabinetPanel.BackColor = System.Drawing.SystemColors.Window;
            this._CabinetPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._CabinetPanel.Controls.Add(this._TreeViewPanel);
            this._CabinetPanel.Controls.Add(this._LibraryPanel);
            this._CabinetPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._CabinetPanel.Location = new System.Drawing.Point(0, 0);
            this._CabinetPanel.Name = "_CabinetPanel";
            this._CabinetPanel.Size = new System.Drawing.Size(170, 179);
            this._CabinetPanel.TabIndex = 1;
            // 
            // _TreeViewPanel
            // 
            this._TreeViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._TreeViewPanel.Controls.Add(this._CabinetTreeView);
            this._TreeViewPanel.Location = new System.Drawing.Point(3, 44);
            this._TreeViewPanel.Name = "_TreeViewPanel";
            this._TreeViewPanel.Size = new System.Drawing.Size(160, 131);
            this._TreeViewPanel.TabIndex = 3;
            // 
            // _LibraryPanel
            // 
            this._LibraryPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._LibraryPanel.Controls.Add(this._LibraryButton);
            this._LibraryPanel.Location = new System.Drawing.Point(3, 3);
            this._LibraryPanel.Name = "_LibraryPanel";
            this._LibraryPanel.Size = new System.Drawing.Size(160, 35);
            this._LibraryPanel.TabIndex = 3;
            // 
            // _LibraryButton
            // 
            this._LibraryButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._LibraryButton.FlatAppearance.BorderSize = 0;
            this._LibraryButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._LibraryButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._LibraryButton.Location = new System.Drawing.Point(3, 3);
            this._LibraryButton.Name = "_LibraryButton";
            this._LibraryButton.Size = new System.Drawing.Size(154, 29);
            this._LibraryButton.TabIndex = 1;
            this._LibraryButton.Text = "ライブラリ";
            this._LibraryButton.UseVisualStyleBackColor = true;
            this._LibraryButton.Click += new System.EventHandler(this._LibraryButton_Click);
            // 
            // _DescriptionPanel
            // 
            this._DescriptionPanel.BackColor = System.Drawing.SystemColors.Window;
            this._DescriptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._DescriptionPanel.Controls.Add(this._DescriptionSplitContainer);
            this._DescriptionPanel.Controls.Add(this._DescriptionLabel);
            this._DescriptionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DescriptionPanel.Location = new System.Drawing.Point(0, 0);
            this._DescriptionPanel.Name = "_DescriptionPanel";
            this._DescriptionPanel.Size = new System.Drawing.Size(170, 186);
            this._DescriptionPanel.TabIndex = 2;
            // 
            // _DescriptionSplitContainer
            // 
            this._DescriptionSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DescriptionSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._DescriptionSplitContainer.IsSplitterFixed = true;
            this._DescriptionSplitContainer.Location = new System.Drawing.Point(0, 18);
            this._DescriptionSplitContainer.Name = "_DescriptionSplitContainer";
            this._DescriptionSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _DescriptionSplitContainer.Panel1
            // 
            this._DescriptionSplitContainer.Panel1.Controls.Add(this._DescriptionTextBox);
            // 
            // _DescriptionSplitContainer.Panel2
            // 
            this._DescriptionSplitContainer.Panel2.Controls.Add(this._SynchroPathTextBox);
            this._DescriptionSplitContainer.Panel2.Controls.Add(this._RefButton);
            this._DescriptionSplitContainer.Panel2.Controls.Add(this._UseSynchroCheckBox);
            this._DescriptionSplitContainer.Size = new System.Drawing.Size(166, 164);
            this._DescriptionSplitContainer.SplitterDistance = 109;
            this._DescriptionSplitContainer.TabIndex = 2;
            // 
            // _DescriptionTextBox
            // 
            this._DescriptionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DescriptionTextBox.Location = new System.Drawing.Point(0, 0);
            this._DescriptionTextBox.Margin = new System.Windows.Forms.Padding(0);
            this._DescriptionTextBox.Multiline = true;
            this._DescriptionTextBox.Name = "_DescriptionTextBox";
            this._DescriptionTextBox.Size = new System.Drawing.Size(166, 109);
            this._DescriptionTextBox.TabIndex = 2;
            this._DescriptionTextBox.TextChanged += new System.EventHandler(this._DescriptionTextBox_TextChanged);
            // 
            // _SynchroPathTextBox
            // 
            this._SynchroPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._SynchroPathTextBox.Enabled = false;
            this._SynchroPathTextBox.Location = new System.Drawing.Point(3, 26);
            this._SynchroPathTextBox.Name = "_SynchroPathTextBox";
            this._SynchroPathTextBox.Size = new System.Drawing.Size(98, 19);
            this._SynchroPathTextBox.TabIndex = 2;
            this._SynchroPathTextBox.TextChanged += new System.EventHandler(this._SynchroPathTextBox_TextChanged);
            // 
            // _RefButton
            // 
            this._RefButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._RefButton.Enabled = false;
            this._RefButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._RefButton.Location = new System.Drawing.Point(107, 25);
            this._RefButton.Name = "_RefButton";
            this._RefButton.Size = new System.Drawing.Size(56, 21);
            this._RefButton.TabIndex = 2;
            this._RefButton.Text = "参照(&R)";
            this._RefButton.UseVisualStyleBackColor = true;
            this._RefButton.Click += new System.EventHandler(this._RefButton_Click);
            // 
            // _UseSynchroCheckBox
            // 
            this._UseSynchroCheckBox.AutoSize = true;
            this._UseSynchroCheckBox.Location = new System.Drawing.Point(4, 4);
            this._UseSynchroCheckBox.Name = "_UseSynchroCheckBox";
            this._UseSynchroCheckBox.Size = new System.Drawing.Size(137, 16);
            this._UseSynchroCheckBox.TabIndex = 2;
            this._UseSynchroCheckBox.Text = "シンクロモードの使用(&S)";
            this._UseSynchroCheckBox.UseVisualStyleBackColor = true;
            this._UseSynchroCheckBox.CheckedChanged += new System.EventHandler(this._UseSynchroCheckBox_CheckedChanged);
            // 
            // _DescriptionLabel
            // 
            this._DescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._DescriptionLabel.Location = new System.Drawing.Point(0, 0);
            this._DescriptionLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this._DescriptionLabel.Name = "_DescriptionLabel";
            this._DescriptionLabel.Size = new System.Drawing.Size(166, 18);
            this._DescriptionLabel.TabIndex = 2;
            this._DescriptionLabel.Text = "キャビネット名";
            this._DescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 393);
            this.Controls.Add(this._MainSplitContainer);
            this.Controls.Add(this._MainMenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this._MainMenuStrip;
            this.Name = "MainForm";
            this.Text = "SmartCabinet";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this._FileDataGridView)).EndInit();
            this._FilesContextMenuStrip.ResumeLayout(false);
            this._MainMenuStrip.ResumeLayout(false);
            this._MainMenuStrip.PerformLayout();
            this._CabinetContextMenuStrip.ResumeLayout(false);
            this._MainSplitContainer.Panel1.ResumeLayout(false);
            this._MainSplitContainer.Panel2.ResumeLayout(false);
            this._MainSplitContainer.ResumeLayout(false);
            this._LeftSplitContainer.Panel1.ResumeLayout(false);
            this._LeftSplitContainer.Panel2.ResumeLayout(false);
            this._LeftSplitContainer.ResumeLayout(false);
            this._CabinetPanel.ResumeLayout(false);
            this._TreeViewPanel.ResumeLayout(false);
            this._LibraryPanel.ResumeLayout(false);
            this._DescriptionPanel.ResumeLayout(false);
            this._DescriptionSplitContainer.Panel1.ResumeLayout(false);
            this._DescriptionSplitContainer.Panel1.PerformLayout();
            this._DescriptionSplitContainer.Panel2.ResumeLayout(false);
            this._DescriptionSplitContainer.Panel2.PerformLayout();
            this._DescriptionSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView _FileDataGridView;
        private System.Windows.Forms.MenuStrip _MainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _VisivleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _OptionToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip _FilesContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _PropertyToolStripMenuItem;
        private System.Windows.Forms.SplitContainer _MainSplitContainer;
        private System.Windows.Forms.ToolStripMenuItem _DeleteFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;
        private System.Windows.Forms.TreeView _CabinetTreeView;
        private System.Windows.Forms.ToolStripMenuItem _SearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _FindToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _AddFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _AddFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator _FileToolStripSeparator1;
        private System.Windows.Forms.Panel _CabinetPanel;
        private System.Windows.Forms.Panel _LibraryPanel;
        private System.Windows.Forms.Panel _TreeViewPanel;
        private System.Windows.Forms.Button _LibraryButton;
        private System.Windows.Forms.ToolStripMenuItem _NewCabinetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator _FileToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _NewListToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip _CabinetContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _DeleteCabinetToolStripMenuItem;
        private System.Windows.Forms.ImageList _TreeViewImageList;
        private System.Windows.Forms.ToolStripMenuItem _OpenFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _UpCabinetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _DownCabinetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator _CabinetToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _RegistrationFileTtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _VersionInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _SynchroToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator _FileToolStripSeparator3;
        private System.Windows.Forms.DataGridViewTextBoxColumn _IndexColumn;
        private System.Windows.Forms.DataGridViewImageColumn _IconColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _DisplayNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _TagColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ImportanceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _CommentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _TitleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _AuthorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _JournalColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _AgeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _VolumeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _PageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _KeywordColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _FilePathColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _UserDef1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn _UserDef2Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn _SourceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _FillColumn;
        private System.Windows.Forms.SplitContainer _LeftSplitContainer;
        private System.Windows.Forms.Panel _DescriptionPanel;
        private System.Windows.Forms.TextBox _DescriptionTextBox;
        private System.Windows.Forms.Label _DescriptionLabel;
        private System.Windows.Forms.ToolStripMenuItem _UndefinedToolStripMenuItem;
        private System.Windows.Forms.Button _RefButton;
        private System.Windows.Forms.TextBox _SynchroPathTextBox;
        private System.Windows.Forms.CheckBox _UseSynchroCheckBox;
        private System.Windows.Forms.SplitContainer _DescriptionSplitContainer;
        private System.Windows.Forms.ToolStripMenuItem _EliminateFileToolStripMenuItem;
    }
}
