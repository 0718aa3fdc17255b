/*
 * Runs the main window of a file catalogue: a tree of cabinets on the left, a grid of file rows on
 * the right and a description pane under the tree. The constructor registers XML serialization and
 * search helpers, then Initialize loads the config and the cabinet data and fills the tree.
 * Selecting a node or pressing the library button calls UpdataFileView, which refills the
 * DataTable behind the grid and restores that cabinet's sort, scroll row and selection. `_current`
 * names the cabinet on screen, and the grid handlers act on it. Drag and drop between the desktop,
 * the grid and the tree adds, copies or reorders files and lists, and closing the form writes the
 * data and the config back out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using XMLManagers;

namespace SmartCabinet
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One manager serves both Config.xml and the cabinet data file. LoadConfig, SaveConfig,
        /// LoadData and SaveData each point it again with Initialize and MoveGroup before they read
        /// or write, so none of them depends on where an earlier call left it.
        /// </summary>
        private XMLManager _xml = new XMLManager();
        /// <summary>
        /// Filled by LoadConfig, which has to run before LoadData because both data paths are read
        /// from it.
        /// </summary>
        private Config _config;

        /// <summary>
        /// Every catalogued file, looked up by the access key that AddFile returns. Each ListFolder
        /// and FileList is built with this same library.
        /// </summary>
        private FileLibrary _library;
        /// <summary>
        /// Root of the user's own tree. It is the only cabinet SaveData writes.
        /// </summary>
        private ListFolder _cabinet;
        /// <summary>
        /// Second root, holding search results. It is built in the constructor and is never passed
        /// to SaveData, so its lists last only for the session.
        /// </summary>
        private ListFolder _search;
        /// <summary>
        /// The cabinet whose files the grid shows: the library, a folder or a list. It stays null
        /// until the first UpdataFileView call.
        /// </summary>
        private IFileCabinet _current;

        /// <summary>
        /// Backing store for the grid, with one row per shown file. Source holds the FileObject and
        /// Index holds a 1-based list position. CreateTable adds the columns in the same order that
        /// CreateTableParams fills them.
        /// </summary>
        private System.Data.DataTable _table = new System.Data.DataTable();

        /// <summary>
        /// Tree node highlighted by the drag now over the tree. DragOver and DragLeave give it back
        /// its normal or selected colour.
        /// </summary>
        private TreeNode _drag;
        /// <summary>
        /// Node whose selection colour is painted by hand while the tree is unfocused. It is set on
        /// Leave and cleared on Enter and when the library is chosen.
        /// </summary>
        private TreeNode _selected;

        public MainForm()
        {
            // InitializeComponent must come first, because every step below touches the designer's
            // controls.
            InitializeComponent();

            _library = new FileLibrary(this);

            // The operator receives the library and is registered before Initialize, so LoadData
            // can already use it to read the cabinet tree.
            XMLManager.Operaters.Add(new SerializeIFileCabinetOperator(_library));
            // Raised while an older data layout is being read. The handler passes the raising
            // manager to VersionConverter.
            XMLManager.OldVersionOpening += XMLManager_OldVersionOpening;

            // The search dialog offers the searchers held in this static list.
            SearchForm.FileSearcherList.Add(new TagSearcher());
            SearchForm.FileSearcherList.Add(new KeywordSearcher());
            SearchForm.FileSearcherList.Add(new AuthorSearcher());
            SearchForm.FileSearcherList.Add(new TitleSearcher());
            SearchForm.FileSearcherList.Add(new DisplayNameSearcher());

            // The search root must exist before Initialize, which adds its node to the tree as the
            // second root.
            _search = new ListFolder(_library);
            _search.DisplayName = "検索結果";
            _search.Description = "検索結果はここに格納される。検索結果は保存されない。";

            // Both handlers colour rows from each file's DisplayColor.
            _FileDataGridView.RowsAdded += _FileDataGridView_RowsAdded;
            _FileDataGridView.CellFormatting += _FileDataGridView_CellFormatting;

            // Config, data, table, tree and sync folders are set up here, in that order.
            Initialize();
        }

        private void Initialize()
        {
            // LoadConfig runs first: LoadData reads CabinetDataPath and FileDataPath from _config,
            // and LoadConfig also lays out the columns and splitters.
            LoadConfig();
            LoadData(_config.CabinetDataPath);
            // The table columns are created before any file is shown, because AddDisplay fills
            // rows by column position.
            CreateTable();
            // The user root becomes the tree's first node and the search root its second.
            _CabinetTreeView.Nodes.Add(_cabinet.Node);
            _CabinetTreeView.Nodes.Add(_search.Node);
            // The root's Menu becomes the submenu of the register item. Menu_Click, below, adds
            // the selected files to the cabinet held in a clicked item's Tag.
            _RegistrationFileTtoolStripMenuItem.DropDownItems.Add(_cabinet.Menu);
            // Pulls new files from the folder of each synchronised list at start-up. _current is
            // still null here, so nothing is drawn yet.
            UpdataSynchroDirectories();
        }

        private void CreateTable()
        {
            // Column order must match the value order in CreateTableParams, because rows are added
            // from an object array by position and EditProperty replaces whole ItemArrays.
            _table.Columns.Add("DisplayIcon",typeof(System.Drawing.Icon));
            _table.Columns.Add("DisplayName",typeof(string));
            _table.Columns.Add("DisplayTag",typeof(string));
            _table.Columns.Add("Comment", typeof(string));
            _table.Columns.Add("Importance", typeof(int));
            _table.Columns.Add("Path",typeof(string));
            _table.Columns.Add("Title", typeof(string));
            _table.Columns.Add("Author", typeof(string));
            _table.Columns.Add("Journal", typeof(string));
            _table.Columns.Add("Age", typeof(string));
            _table.Columns.Add("Volume", typeof(string));
            _table.Columns.Add("Page", typeof(string));
            _table.Columns.Add("DisplayKeyword",typeof(string));
            _table.Columns.Add("UserDef1", typeof(object));
            _table.Columns.Add("UserDef2", typeof(object));
            _table.Columns.Add("Source",typeof(FileObject));
            _table.Columns.Add("Index", typeof(int));

            // With AutoGenerateColumns off, only the designer's columns appear, and each one is
            // bound to the table column whose name matches its DataPropertyName.
            _FileDataGridView.AutoGenerateColumns = false;
            _IconColumn.DataPropertyName = "DisplayIcon";
            _DisplayNameColumn.DataPropertyName = "DisplayName";
            _TagColumn.DataPropertyName = "DisplayTag";
            _CommentColumn.DataPropertyName = "Comment";
            _ImportanceColumn.DataPropertyName = "Importance";
            _FilePathColumn.DataPropertyName = "Path";
            _TitleColumn.DataPropertyName = "Title";
            _AuthorColumn.DataPropertyName = "Author";
            _JournalColumn.DataPropertyName = "Journal";
            _AgeColumn.DataPropertyName = "Age";
            _VolumeColumn.DataPropertyName = "Volume";
            _PageColumn.DataPropertyName = "Page";
            _KeywordColumn.DataPropertyName = "DisplayKeyword";
            _UserDef1Column.DataPropertyName = "UserDef1";
            _UserDef2Column.DataPropertyName = "UserDef2";
            // Source is hidden in the designer, yet every handler uses it to get from a grid row
            // back to its FileObject.
            _SourceColumn.DataPropertyName = "Source";
            // Index holds the 1-based list position, so sorting on it restores list order.
            _IndexColumn.DataPropertyName = "Index";
        }

        private object[] CreateTableParams(FileObject file)
        {
            // Values follow the column order set in CreateTable, ending with Source and Index.
            List<object> param = new List<object>();

            param.Add(file.DisplayIcon);
            param.Add(file.DisplayName);
            param.Add(file.DisplayTag);
            param.Add(file.Comment);
            param.Add(file.Importance);
            param.Add(file.Path);
            param.Add(file.Title);
            param.Add(file.Author);
            param.Add(file.Journal);
            param.Add(file.Age);
            param.Add(file.Volume);
            param.Add(file.Page);
            param.Add(file.DisplayKeyword);
            param.Add(file.UserDef1);
            param.Add(file.UserDef2);
            // The FileObject itself goes into the Source column.
            param.Add(file);
            // Index is the row count plus one, so a row added to a table of 3 rows gets 4.
            // EditProperty reuses this method for an existing row and afterwards puts the old
            // index back.
            param.Add(_table.Rows.Count + 1);

            return param.ToArray();
        }

        private void LoadConfig()
        {
            // Settings are kept in Config.xml under the SmartCabinet group, and a new Config is
            // passed as the default value.
            _xml.Initialize("Config.xml");
            _xml.MoveGroup("SmartCabinet", false);
            _config = _xml.LoadData<Config>("Config", new Config());
            // Size is applied before WindowState, so a maximised window still has its stored
            // normal size to return to.
            this.Size = _config.WindowSize;
            this.WindowState = _config.WindowState;

            // Applies the saved column order, column widths and splitter positions before any data
            // is bound.
            UpdataDisplayInfo();
        }

        private void SaveConfig()
        {
            _xml.Initialize("Config.xml");
            _xml.MoveGroup("SmartCabinet",true);

            // The normal-state size is what gets stored. The state is saved, the window is briefly
            // set to Normal so Size can be read, and the state is put back. Reading Size while
            // maximised would store the maximised size.
            _config.WindowState = this.WindowState;
            this.WindowState = FormWindowState.Normal;
            _config.WindowSize = this.Size;
            this.WindowState = _config.WindowState;

            // Copies the current column layout and splitter positions into _config before it is
            // written.
            ReflectDisplayInfo();

            _xml.SaveData(_config, "Config");
            _xml.Export();
        }

        private void LoadData(string path)
        {
            // The library is loaded from its own path first, and the cabinet file at `path` is
            // read afterwards.
            _library.LoadLibrary(_config.FileDataPath);
            _xml.Initialize(path);
            _xml.MoveGroup("SmartCabinet", false);
            // A default root with a name and a description is built and passed to LoadData as the
            // default value for the Cabinet entry.
            _cabinet = new ListFolder(_library);
            _cabinet.DisplayName = "キャビネット";
            _cabinet.Description = "すべてのキャビネットとファイルリストを所持するキャビネット。";
            _cabinet = _xml.LoadData<ListFolder>("Cabinet", _cabinet);
        }

        private void SaveData(string path)
        {
            _xml.Initialize(path);
            _xml.MoveGroup("SmartCabinet", true);

            // Only the user root is written; the search root and its lists are left out.
            _xml.SaveData(_cabinet, "Cabinet");
            _xml.Export(path);

            // The library goes to its own file, FileDataPath.
            _library.SaveLibrary(_config.FileDataPath);
        }

        /// <summary>
        /// A file already shown in the grid is not added again, so a cabinet that yields the same
        /// file twice shows it once. The check compares by reference against the FileObject in the
        /// table's Source column, which holds the rows even while the grid is unbound.
        /// </summary>
        private void AddDisplay(string key)
        {
            foreach(System.Data.DataRow row in _table.Rows)
            {
                if (row["Source"] == _library[key])
                    return;
            }
            // UpdateDescription runs after each added row, so the count in the label tracks the
            // table.
            _table.Rows.Add(CreateTableParams(_library[key]));
            UpdateDescription();
        }

        private void AddFiles(string[] paths, bool apendList)
        {
            foreach (string path in paths)
            {
                // A plain file is added directly. A directory is walked recursively, its files
                // before its subfolders, so a whole tree is imported.
                if ((System.IO.File.GetAttributes(path)&System.IO.FileAttributes.Directory)!=System.IO.FileAttributes.Directory)
                {
                    AddFile(path, apendList);
                }
                else if ((System.IO.File.GetAttributes(path) & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
                {
                    AddFiles(System.IO.Directory.GetFiles(path), apendList);
                    AddFiles(System.IO.Directory.GetDirectories(path), apendList);
                }
                // DoEvents keeps the window painting during a long import, and it also lets other
                // handlers run in the middle of the loop.
                Application.DoEvents();
            }
        }

        private void AddFile(string path,bool apendList)
        {
            // The file always enters the library, and AddFile returns the key used to fetch its
            // FileObject.
            string key = _library.AddFile(path);
            // With apendList set, the file also goes into the shown cabinet when that cabinet is
            // the library or a list, and it is drawn at once. A folder view takes no files this
            // way. The menu imports pass false, so they only fill the library.
            if (apendList && _current != null)
            {
                switch (_current.DisplayType)
                {
                    case DisplayType.Library:
                    case DisplayType.List:
                        _current.AddFile(_library[key]);
                        AddDisplay(key);
                        break;
                }
            }
        }

        private void DeleteFile()
        {
            // In a list, deleting only takes the selected files out of that list. In the library
            // it falls through to EliminateFile. In a folder nothing is removed.
            switch (_current.DisplayType)
            {
                case DisplayType.List:
                    FileList files = (FileList)_current;
                    foreach (DataGridViewRow row in _FileDataGridView.SelectedRows)
                    {
                        // The list loses the file and the table loses its row.
                        files.RemoveFile((FileObject)row.Cells[_SourceColumn.Name].Value);
                        _table.Rows.Remove(((System.Data.DataRowView)row.DataBoundItem).Row);
                    }
                    // The rows left over are renumbered in list order. Sorting raises Sorted,
                    // which overwrites the stored sort, so the name and direction are read first,
                    // the grid is sorted by Index ascending, Index is rewritten, and the saved
                    // sort is applied again. Example: removing row 2 of 4 leaves 1, 3, 4, which
                    // become 1, 2, 3.
                    string name = _current.SortedColumnName;
                    System.ComponentModel.ListSortDirection order = _current.SortDirection;
                    _FileDataGridView.Sort(_IndexColumn, System.ComponentModel.ListSortDirection.Ascending);
                    UpdataTableIndex();
                    _FileDataGridView.Sort(_FileDataGridView.Columns[name], order);
                    break;
                case DisplayType.Library:
                    EliminateFile();
                    break;
            }
            UpdateDescription();
        }

        private void EliminateFile()
        {
            // The context menu hides this item in a folder view, but Shift+Delete in the grid
            // still calls this method, so the folder case is checked again here.
            if (_current.DisplayType == DisplayType.Folder)
                return;

            // The prompt appears only when rows are selected. Declining it leaves the library and
            // the grid unchanged.
            if (_FileDataGridView.SelectedRows.Count>0 && MessageBox.Show("選択されているファイルの情報はSmartCabinet上から完全に削除されます。(ファイル自体は削除されません。)\nよろしいでしょうか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (DataGridViewRow row in _FileDataGridView.SelectedRows)
                {
                    // The file leaves the library itself, not just the shown cabinet, and its grid
                    // row is removed.
                    _library.RemoveFile((FileObject)row.Cells[_SourceColumn.Name].Value);
                    _table.Rows.Remove(((System.Data.DataRowView)row.DataBoundItem).Row);
                }
            }
        }

        private void AddList(TreeNode parent,string name)
        {
            // A list cannot hold children, so when the given node is not a folder the search
            // climbs to its parent until a ListFolder is found. Example: with a list selected
            // under the root, the new list becomes its sibling.
            if (!(parent.Tag is ListFolder))
            {
                AddList(parent.Parent, name);
                return;
            }
            ListFolder folder = (ListFolder)parent.Tag;
            FileList list = new FileList(_library);
            list.DisplayName = name;

            folder.AddChild(list);
        }

        private void AddCabinet(TreeNode parent, string name)
        {
            // Same parent search as AddList, but a new folder is created instead of a list.
            if (!(parent.Tag is ListFolder))
            {
                AddCabinet(parent.Parent, name);
                return;
            }
            ListFolder folder = (ListFolder)parent.Tag;
            ListFolder cabinet = new ListFolder(_library);
            cabinet.DisplayName = name;

            folder.AddChild(cabinet);
        }

        private void MoveList(TreeNode node,int index)
        {
            // Neither the user root nor the search root can be moved.
            if (node != null && node != _cabinet.Node && node != _search.Node)
            {
                ((ITreeFileCabinet)node.Tag).Index = index;
                // The cabinet's Index is set, then the node is removed and inserted again at
                // `index` among its siblings. Example: with siblings A, B, C, moving A down gives
                // index 1; after removal the siblings are B, C, and inserting at 1 gives B, A, C.
                TreeNode parent = node.Parent;
                parent.Nodes.Remove(node);
                parent.Nodes.Insert(index, node);
                // Selects the moved node again after it was taken out and put back.
                _CabinetTreeView.SelectedNode = node;
            }
        }

        private void EditProperty(int index)
        {
            // `index` is a grid row. A double-click on a column header arrives as -1 and is
            // ignored.
            if (index != -1)
            {
                PropertyForm form = new PropertyForm();
                // The dialog receives the row's FileObject along with the two user-defined field
                // names from the config.
                form.FileObject = (FileObject)_FileDataGridView[_SourceColumn.Name, index].Value;
                form.UserDef1DisplayName = _config.UserDef1DisplayName;
                form.UserDef2DisplayName = _config.UserDef2DisplayName;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    object[] param = CreateTableParams(form.FileObject);
                    System.Data.DataRowView row = (System.Data.DataRowView)_FileDataGridView.Rows[index].DataBoundItem;
                    // CreateTableParams would set Index to count plus one, so the row's old Index
                    // is saved before the whole ItemArray is replaced and is then restored.
                    int i = (int)row.Row["Index"];
                    row.Row.ItemArray = param;
                    row.Row["Index"] = i;
                    // Recolours the row in case the edit changed DisplayColor.
                    UpdataRowColor(index);
                }
                form.Dispose();
            }
        }

        private void OpenFile(FileObject file)
        {
            // For a missing file, the user may pick its new location. The library then takes the
            // new path and the view is rebuilt, but the file is not opened in this call.
            if (!System.IO.File.Exists(file.Path))
            {
                if (MessageBox.Show("元ファイルが見つかりませんでした。\n検索しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = "すべてのファイル (*.*) | *.*";
                    ofd.FilterIndex = 0;
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        _library.UpdateFilePath(file, ofd.FileName);
                        // Rebuilds every row so the new path appears in the grid.
                        UpdataFileView();
                    }
                }
            }
            else
            {
                // The first configured program whose extension rule matches opens the file. With
                // no match, the desktop's default program for that file type is used: the shell's
                // on Windows, xdg-open elsewhere.
                foreach (RunFileLinq program in _config.Programs)
                {
                    if (program.Match(System.IO.Path.GetExtension(file.Path)))
                    {
                        System.Diagnostics.Process.Start(program.Path, file.Path);
                        return;
                    }
                }
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", "\"" + file.Path + "\"");
                else
                    System.Diagnostics.Process.Start(file.Path);
            }
        }

        /// <summary>
        /// Collects the FileObject behind each selected row, in SelectedRows order, which need not
        /// match the order shown in the grid.
        /// </summary>
        public FileObject[] GetSelectedFiles()
        {
            List<FileObject> files = new List<FileObject>();
            foreach (DataGridViewRow row in _FileDataGridView.SelectedRows)
            {
                files.Add((FileObject)row.Cells[_SourceColumn.Name].Value);
            }
            return files.ToArray();
        }

        public void UpdataFileView(IFileCabinet files)
        {
            // Does nothing when the requested cabinet is already shown. UpdataFileView() with no
            // argument relies on this by switching away and back.
            if(_current!=files)
            {
                // Before the switch, the outgoing cabinet keeps its scroll row and its selected
                // row positions, and both are restored the next time it is shown.
                if (_current != null)
                    _current.ScrollingRowIndex = _FileDataGridView.FirstDisplayedScrollingRowIndex;
                ReflectSelectedIndices();
                _current = files;
                // Mono never raises RowContextMenuStripNeeded, so the grid itself carries the
                // rows' menu once it shows a cabinet.
                _FileDataGridView.ContextMenuStrip = _FilesContextMenuStrip;
                // The grid is unbound while the table is cleared and refilled, then bound again so
                // it shows all rows at once.
                _FileDataGridView.DataSource = null;
                _table.Rows.Clear();
                foreach (FileObject file in _current)
                {
                    // Rows are numbered 1, 2, 3 in the order the cabinet yields its files; for a
                    // list, sorting by Index brings that order back.
                    AddDisplay(file.AccessKey);
                }
                _FileDataGridView.DataSource = _table;
                // A remembered sort is applied again. Otherwise the library and folders sort by
                // name and lists by Index, in the cabinet's SortDirection. Each Sort raises
                // Sorted, which writes the column name back to the cabinet.
                if(_current.SortedColumnName!=null)
                {
                    _FileDataGridView.Sort(_FileDataGridView.Columns[_current.SortedColumnName], _current.SortDirection);
                }
                else
                {
                    switch(_current.DisplayType)
                    {
                        case DisplayType.Library:
                        case DisplayType.Folder:
                            _FileDataGridView.Sort(_DisplayNameColumn, _current.SortDirection);
                            break;
                        case DisplayType.List:
                            _FileDataGridView.Sort(_IndexColumn, _current.SortDirection);
                            break;
                    }
                }

                // The Index column is shown only for lists, pinned at the far left.
                switch(_current.DisplayType)
                {
                    case DisplayType.Library:
                    case DisplayType.Folder:
                        _IndexColumn.Visible = false;
                        break;
                    case DisplayType.List:
                        _IndexColumn.Visible = true;
                        _IndexColumn.DisplayIndex = 0;
                        break;
                }

                // The library button is highlighted only while the library is the shown cabinet.
                if (files == (IFileCabinet)_library)
                    _LibraryButton.BackColor = Const.SELECTED;
                else
                    _LibraryButton.BackColor = Const.NORMAL;

                // A stored scroll row that lies outside the current rows throws
                // ArgumentOutOfRangeException. The exception is ignored, and the grid keeps its
                // default position.
                try
                {
                    _FileDataGridView.FirstDisplayedScrollingRowIndex = _current.ScrollingRowIndex;
                }catch(ArgumentOutOfRangeException){}

                // Selection is restored last, once the rows and the sort are in place, because the
                // stored values are grid row positions.
                UpdataSelectedIndices();
            }
        }

        public void UpdataFileView()
        {
            // Forces a full reload of the shown cabinet. Showing a throwaway empty ListFolder
            // makes `_current` differ, so the real cabinet is rebuilt from scratch, and the detour
            // also saves and restores its scroll row and selection.
            IFileCabinet buffer = _current;
            UpdataFileView((IFileCabinet)new ListFolder(_library));
            UpdataFileView(buffer);
        }

        public void UpdateDescription()
        {
            // Shows the cabinet's name followed by the row count; a list with 12 shown files reads
            // as its name followed by "(12)".
            _DescriptionLabel.Text = _current.DisplayName + " (" + _table.Rows.Count + ")";
            // Setting the text raises TextChanged, which writes the same description back to
            // `_current`.
            _DescriptionTextBox.Text = _current.Description;
        }

        private void UpdataSynchroView()
        {
            // Sync settings exist only for lists, so the panel is collapsed for the library and
            // for folders.
            switch (_current.DisplayType)
            {
                case DisplayType.Library:
                case DisplayType.Folder:
                    _DescriptionSplitContainer.Panel2Collapsed = true;
                    return;
                case DisplayType.List:
                    _DescriptionSplitContainer.Panel2Collapsed = false;
                    break;
            }

            FileList list = _current as FileList;
            // Lists under the search root also get no sync settings.
            if(_search.Children.Contains(list))
            {
                _DescriptionSplitContainer.Panel2Collapsed = true;
                return;
            }
            // Setting Checked raises CheckedChanged, which writes the value back and enables or
            // disables the path box and the browse button. Setting the text likewise stores the
            // path through TextChanged.
            _UseSynchroCheckBox.Checked = list.UseSynchroMode;
            _SynchroPathTextBox.Text = list.SynchroDerectoryPath;
        }

        private void UpdataRowColor(int index)
        {
            // `index` is a grid row, and the colour comes from the FileObject in that row's Source
            // cell.
            FileObject data = (FileObject)_FileDataGridView[_SourceColumn.Name,index].Value;
            if (data.DisplayColor != _FileDataGridView.Rows[index].DefaultCellStyle.BackColor)
            {
                _FileDataGridView.Rows[index].DefaultCellStyle.BackColor = data.DisplayColor;
            }
        }

        private void UpdataSynchroDirectories()
        {
            // Walks every list under the user root; search lists are not under it and are skipped.
            // Each enabled list whose folder exists gets the files found directly in that folder,
            // without scanning subfolders.
            foreach (ITreeFileCabinet node in this._cabinet.GetAllChildren())
            {
                if (node.DisplayType == DisplayType.List)
                {
                    FileList list = (FileList)node;
                    if (list.UseSynchroMode && System.IO.Directory.Exists(list.SynchroDerectoryPath))
                    {
                        foreach (string path in System.IO.Directory.GetFiles(list.SynchroDerectoryPath, "*",System.IO.SearchOption.TopDirectoryOnly))
                        {
                            // The path enters the library, and the returned key adds the file to
                            // the list. The grid is only updated when that list is on screen, and
                            // AddDisplay skips rows already shown, so running this again adds no
                            // duplicate grid rows.
                            string key = _library.AddFile(path);
                            list.AddFile(_library[key]);
                            if(_current==node)
                                AddDisplay(key);
                        }
                    }
                }
            }
        }

        private void UpdataSelectedIndices()
        {
            // The grid's selection is cleared first, then each stored index still below the row
            // count is selected again.
            foreach (DataGridViewRow row in _FileDataGridView.SelectedRows)
            {
                row.Selected = false;
            }

            if (_FileDataGridView.RowCount > 0)
            {
                if (_current.SelectedIndexes.Count > 0)
                {
                    foreach(int index in _current.SelectedIndexes)
                    {
                        if (index < _FileDataGridView.RowCount)
                        {
                            _FileDataGridView.Rows[index].Selected = true;
                        }
                    }
                }
                // If no row ends up selected, the first row is selected, so a grid with any rows
                // always has a selection.
                if (_FileDataGridView.SelectedRows.Count == 0)
                {
                    _FileDataGridView.Rows[0].Selected = true;
                }
            }
        }

        private void ReflectSelectedIndices()
        {
            // Replaces the shown cabinet's stored selection with the grid's selected row
            // positions. It runs before leaving a cabinet and on every left press.
            if (_current != null)
            {
                _current.SelectedIndexes.Clear();
                foreach (DataGridViewRow row in _FileDataGridView.SelectedRows)
                {
                    _current.SelectedIndexes.Add(row.Index);
                }
            }
        }

        private void UpdataDisplayInfo()
        {
            // Each configured column is put into an array slot equal to its stored display index,
            // and the slots are applied in order, so DisplayIndex values are assigned left to
            // right. Example: with Title.Index 2, _TitleColumn fills slot 2 and gets DisplayIndex
            // 2. The slots left for Index, Fill and Source stay null.
            DataGridViewColumn[] columns = new DataGridViewColumn[_FileDataGridView.Columns.Count];

            columns[_config.DisplayInfo.Page.Index] = _PageColumn;
            columns[_config.DisplayInfo.Volume.Index] = _VolumeColumn;
            columns[_config.DisplayInfo.Age.Index] = _AgeColumn;
            columns[_config.DisplayInfo.Keyword.Index] = _KeywordColumn;
            columns[_config.DisplayInfo.Journal.Index] = _JournalColumn;
            columns[_config.DisplayInfo.Author.Index] = _AuthorColumn;
            columns[_config.DisplayInfo.Title.Index] = _TitleColumn;
            columns[_config.DisplayInfo.FilePath.Index] = _FilePathColumn;
            columns[_config.DisplayInfo.Importance.Index] = _ImportanceColumn;
            columns[_config.DisplayInfo.Comment.Index] = _CommentColumn;
            columns[_config.DisplayInfo.Tag.Index] = _TagColumn;
            columns[_config.DisplayInfo.DisplayName.Index] = _DisplayNameColumn;
            columns[_config.DisplayInfo.Icon.Index] = _IconColumn;
            columns[_config.DisplayInfo.UserDef1.Index] = _UserDef1Column;
            columns[_config.DisplayInfo.UserDef2.Index] = _UserDef2Column;

            // The headers of the two user-defined columns come from the config.
            _UserDef1Column.HeaderText = _config.UserDef1DisplayName;
            _UserDef2Column.HeaderText = _config.UserDef2DisplayName;

            foreach (DataGridViewColumn column in columns)
            {
                UpdataColumn(column);
            }

            // The tree pane's width is restored directly. The description pane's height is what is
            // stored, so the left splitter is set to the height minus that value and the splitter
            // width. Example: height 369, stored 186 and width 4 give 179.
            _MainSplitContainer.SplitterDistance = _config.DisplayInfo.CabinetWidth;
            _LeftSplitContainer.SplitterDistance = _LeftSplitContainer.Height - (_config.DisplayInfo.DescriptionHight + _LeftSplitContainer.SplitterWidth);
        }

        private void UpdataColumn(DataGridViewColumn column)
        {
            // Finds the column's ColumnInfo by reference. Any column that is not mapped, including
            // a null array slot, takes the else branch.
            DisplayInfo.ColumnInfo info = null;
            if (column == _PageColumn)
                info = _config.DisplayInfo.Page;
            else if (column == _VolumeColumn)
                info = _config.DisplayInfo.Volume;
            else if (column == _AgeColumn)
                info = _config.DisplayInfo.Age;
            else if (column == _KeywordColumn)
                info = _config.DisplayInfo.Keyword;
            else if (column == _JournalColumn)
                info = _config.DisplayInfo.Journal;
            else if (column == _AuthorColumn)
                info = _config.DisplayInfo.Author;
            else if (column == _TitleColumn)
                info = _config.DisplayInfo.Title;
            else if (column == _FilePathColumn)
                info = _config.DisplayInfo.FilePath;
            else if (column == _ImportanceColumn)
                info = _config.DisplayInfo.Importance;
            else if (column == _CommentColumn)
                info = _config.DisplayInfo.Comment;
            else if (column == _TagColumn)
                info = _config.DisplayInfo.Tag;
            else if (column == _DisplayNameColumn)
                info = _config.DisplayInfo.DisplayName;
            else if (column == _IconColumn)
                info = _config.DisplayInfo.Icon;
            else if (column == _UserDef1Column)
                info = _config.DisplayInfo.UserDef1;
            else if (column == _UserDef2Column)
                info = _config.DisplayInfo.UserDef2;

            if (info != null)
            {
                column.Visible = info.Visible;
                column.Width = info.Width;
                column.DisplayIndex = info.Index;
            }
            else
            {
                // For unmapped slots, the Index column is kept leftmost and the fill column
                // rightmost.
                _IndexColumn.DisplayIndex = 0;
                _FillColumn.DisplayIndex = _FileDataGridView.Columns.Count - 1;
            }
        }

        private void UpdataTableIndex()
        {
            // Numbers rows by their position in _table.Rows, starting at 1, whatever the grid's
            // sort. Each row's ItemArray is copied, changed and assigned back as a whole.
            foreach(object row in _table.Rows)
            {
                System.Data.DataRow datarow = (System.Data.DataRow)row;
                object[] values = datarow.ItemArray;
                values[_table.Columns["Index"].Ordinal] = _table.Rows.IndexOf(datarow) + 1;
                datarow.ItemArray = values;
            }
        }

        private void ReflectDisplayInfo()
        {
            // Saves the visibility, width and display index of each configurable column into
            // _config; the Index, Fill and Source columns are not stored.
            _config.DisplayInfo.Icon = GetColumnInfo(_IconColumn);
            _config.DisplayInfo.DisplayName = GetColumnInfo(_DisplayNameColumn);
            _config.DisplayInfo.Tag = GetColumnInfo(_TagColumn);
            _config.DisplayInfo.Comment = GetColumnInfo(_CommentColumn);
            _config.DisplayInfo.Importance = GetColumnInfo(_ImportanceColumn);
            _config.DisplayInfo.FilePath = GetColumnInfo(_FilePathColumn);
            _config.DisplayInfo.Title = GetColumnInfo(_TitleColumn);
            _config.DisplayInfo.Author = GetColumnInfo(_AuthorColumn);
            _config.DisplayInfo.Journal = GetColumnInfo(_JournalColumn);
            _config.DisplayInfo.Age = GetColumnInfo(_AgeColumn);
            _config.DisplayInfo.Volume = GetColumnInfo(_VolumeColumn);
            _config.DisplayInfo.Page = GetColumnInfo(_PageColumn);
            _config.DisplayInfo.Keyword = GetColumnInfo(_KeywordColumn);
            _config.DisplayInfo.UserDef1 = GetColumnInfo(_UserDef1Column);
            _config.DisplayInfo.UserDef2 = GetColumnInfo(_UserDef2Column);

            _config.DisplayInfo.CabinetWidth = _MainSplitContainer.SplitterDistance;
            // The inverse of the splitter formula in UpdataDisplayInfo: the stored value is the
            // height of the description pane.
            _config.DisplayInfo.DescriptionHight = _LeftSplitContainer.Height - (_LeftSplitContainer.SplitterDistance + _LeftSplitContainer.SplitterWidth);
        }

        private DisplayInfo.ColumnInfo GetColumnInfo(DataGridViewColumn column)
        {
            // A new ColumnInfo is built on every call from the column's current state.
            DisplayInfo.ColumnInfo info = new DisplayInfo.ColumnInfo();
            info.Visible = column.Visible;
            info.Width = column.Width;
            info.Index = column.DisplayIndex;
            return info;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Data is saved before the config, using the paths held in _config.
            SaveData(_config.CabinetDataPath);
            SaveConfig();
        }

        private void _FileDataGridView_DragOver(object sender, DragEventArgs e)
        {
            // Drops are taken only while a list or the library is shown. Desktop files and whole
            // lists or folders from the tree are offered Copy, and rows dragged from this grid are
            // offered Move for reordering. In a folder view no effect is set here.
            switch(_current.DisplayType)
            {
                case DisplayType.Library:
                case DisplayType.List:
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                        e.Effect = DragDropEffects.Copy;
                    else if (e.Data.GetDataPresent(typeof(FileList)))
                        e.Effect = DragDropEffects.Copy;
                    else if (e.Data.GetDataPresent(typeof(ListFolder)))
                        e.Effect = DragDropEffects.Copy;
                    else if (e.Data.GetDataPresent(typeof(FileObject[])))
                        e.Effect = DragDropEffects.Move;
                    break;
            }

            // Auto-scroll while dragging. Within ScrollSensitivity pixels of an edge the grid
            // scrolls: horizontally by however far the pointer is inside that band, vertically by
            // one row while there is a row to scroll to. Example: with a sensitivity of 20 and the
            // pointer at x = 5, the view moves 15 pixels to the left.
            System.Drawing.Point p = _FileDataGridView.PointToClient(new System.Drawing.Point(e.X, e.Y));
            if (p.X < _config.ScrollSensitivity)
            {
                // An offset no larger than the band snaps to 0 rather than being reduced.
                if (_FileDataGridView.HorizontalScrollingOffset > _config.ScrollSensitivity)
                {
                    _FileDataGridView.HorizontalScrollingOffset -= _config.ScrollSensitivity - p.X;
                }
                else
                {
                    _FileDataGridView.HorizontalScrollingOffset = 0;
                }
            }
            else if (p.X > _FileDataGridView.Width - _config.ScrollSensitivity)
            {
                _FileDataGridView.HorizontalScrollingOffset += _config.ScrollSensitivity - (_FileDataGridView.Width - p.X);
            }

            // Vertical scrolling moves one row per DragOver event, and the event keeps repeating
            // while the pointer rests near the edge.
            if (p.Y < _config.ScrollSensitivity)
            {
                if (_FileDataGridView.FirstDisplayedScrollingRowIndex > 0)
                    _FileDataGridView.FirstDisplayedScrollingRowIndex--;
            }
            else if (p.Y > _FileDataGridView.Height - _config.ScrollSensitivity)
            {
                if (_FileDataGridView.FirstDisplayedScrollingRowIndex < _FileDataGridView.RowCount - 1)
                    _FileDataGridView.FirstDisplayedScrollingRowIndex++;
            }
        }

        private void _FileDataGridView_DragDrop(object sender, DragEventArgs e)
        {
            switch (e.Effect)
            {
                case DragDropEffects.Copy:

                    // Dropped paths go through AddFiles with apendList true, so they join the
                    // library and, when a list or the library is shown, the grid as well.
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        AddFiles((string[])e.Data.GetData(DataFormats.FileDrop), true);
                        return;
                    }
                    else if(e.Data.GetDataPresent(typeof(ListFolder)))
                    {
                        // A dragged folder or list adds each of its files again by path, which
                        // also puts them into the shown cabinet.
                        foreach(FileObject file in (ListFolder)e.Data.GetData(typeof(ListFolder)))
                        {
                            AddFile(file.Path, true);
                        }
                    }
                    else if(e.Data.GetDataPresent(typeof(FileList)))
                    {
                        foreach(FileObject file in (FileList)e.Data.GetData(typeof(FileList)))
                        {
                            AddFile(file.Path, true);
                        }
                    }
                    break;
                case DragDropEffects.Move:
                    // Move reorders the shown list. Each dragged row is copied to the drop
                    // position and its old row is deleted, while MoveFile keeps the list itself in
                    // step.
                    if(e.Data.GetDataPresent(typeof(FileObject[])))
                    {
                        System.Drawing.Point p = _FileDataGridView.PointToClient(new System.Drawing.Point(e.X, e.Y));
                        DataGridView.HitTestInfo info = _FileDataGridView.HitTest(p.X, p.Y);
                        // Only a drop onto a cell counts; headers and empty space are ignored.
                        if(info.Type==DataGridViewHitTestType.Cell)
                        {
                            List<FileObject> files = new List<FileObject>((FileObject[])e.Data.GetData(typeof(FileObject[])));
                            List<int> indices = new List<int>();
                            // The dragged files are ordered by list position, so they keep their
                            // relative order after the move.
                            files.Sort((x, y) =>
                            {
                                return ((FileList)_current).IndexOf(x)-((FileList)_current).IndexOf(y);
                            });
                            foreach(FileObject file in files)
                            {
                                // `indices` holds each file's list position before the move. Move
                                // is only offered under an ascending Index sort, so that position
                                // is also the file's grid row.
                                indices.Add(((FileList)_current).IndexOf(file));
                            }
                            _current.SelectedIndexes.Clear();
                            for(int i=0;i<files.Count;i++)
                            {
                                System.Data.DataRowView drop = (System.Data.DataRowView)_FileDataGridView.Rows[indices[i]].DataBoundItem;
                                System.Data.DataRow row = _table.NewRow();
                                row.ItemArray = drop.Row.ItemArray;
                                // Moving down, the copy goes right after the target row, so once
                                // the source row above is deleted the file sits at the target
                                // position. Example: rows A, B, C, D with A dropped on C (row 2)
                                // become A, B, C, A', D, then B, C, A', D.
                                if (info.RowIndex > indices[i])
                                {
                                    _table.Rows.InsertAt(row, info.RowIndex + 1);
                                    _current.MoveFile(info.RowIndex, files[i]);
                                    _current.SelectedIndexes.Add(info.RowIndex-i);
                                }
                                else
                                {
                                    // Moving up, the copy goes in at the target row plus i, and
                                    // the source row below it is deleted afterwards. Example: D
                                    // dropped on B (row 1) gives A, D', B, C, D, then A, D', B, C.
                                    _table.Rows.InsertAt(row, info.RowIndex + i);
                                    _current.MoveFile(info.RowIndex + i, files[i]);
                                    _current.SelectedIndexes.Add(info.RowIndex + i);
                                }
                                drop.Delete();
                            }
                            // Index is renumbered from table order, then the new positions are
                            // selected.
                            UpdataTableIndex();
                            UpdataSelectedIndices();
                        }
                    }
                    break;
            }
        }

        private void _FileDataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left:
                case System.Windows.Forms.MouseButtons.Right:
                    // Holding a button while moving over a row starts a drag of every selected
                    // file, not only the one under the pointer.
                    if(e.RowIndex>=0)
                    {
                        List<FileObject> files = new List<FileObject>();
                        foreach (DataGridViewRow row in _FileDataGridView.SelectedRows)
                        {
                            files.Add((FileObject)row.Cells[_SourceColumn.Name].Value);
                        }
                        // Reordering by drag (Move) is offered only while the grid is sorted by
                        // the Index column, ascending. Under any other sort, the row positions on
                        // screen do not match the list order used by MoveFile.
                        if (_current.SortedColumnName==_IndexColumn.Name && _current.SortDirection==System.ComponentModel.ListSortDirection.Ascending)
                        {
                            DoDragDrop(files.ToArray(), DragDropEffects.Move|DragDropEffects.Copy);
                        }
                        else
                        {
                            DoDragDrop(files.ToArray(),DragDropEffects.Copy);
                        }
                    }
                    break;
            }
        }

        private void _FileDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left:
                    // A left press copies the grid's selection into the shown cabinet's
                    // SelectedIndexes.
                    ReflectSelectedIndices();
                    break;
                case System.Windows.Forms.MouseButtons.Right:
                    // A right press on an unselected row makes it the current row, so the context
                    // menu acts on the row under the pointer. On an already selected row, a
                    // multi-row selection is kept.
                    if(e.RowIndex>=0)
                    {
                        DataGridViewRow r = _FileDataGridView.Rows[e.RowIndex];
                        if(!r.Selected)
                        {
                            _FileDataGridView.CurrentCell = _FileDataGridView[e.ColumnIndex, e.RowIndex];
                        }
                    }
                    break;
            }
        }

        private void _FileDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // DoubleClickAction chooses between the property dialog for the clicked row and
                // opening every selected file.
                switch (_config.DoubleClickAction)
                {
                    case Action.Edit:
                        EditProperty(e.RowIndex);
                        break;
                    case Action.Open:
                        foreach(FileObject file in GetSelectedFiles())
                        {
                            OpenFile(file);
                        }
                        break;
                }
            }catch(ArgumentOutOfRangeException){}
        }

        private void _FileDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                // Delete removes files from the shown list and Shift+Delete removes them from the
                // catalogue, the same keys that serve as shortcuts on the context menu items.
                case Keys.Delete:
                    if (e.Shift)
                        EliminateFile();
                    else
                        DeleteFile();
                    break;
                case Keys.Enter:
                    // Enter is marked handled so the grid does not move to the next row, and it
                    // then does what a double-click does, for the current row.
                    e.Handled = true;
                    try
                    {
                        switch (_config.DoubleClickAction)
                        {
                            case Action.Edit:
                                EditProperty(_FileDataGridView.CurrentRow.Index);
                                break;
                            case Action.Open:
                                foreach (FileObject file in GetSelectedFiles())
                                {
                                    OpenFile(file);
                                }
                                break;
                        }
                    }
                    catch (ArgumentOutOfRangeException) { }
                    break;
            }
        }

        private void _FileDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // e.RowIndex is the first new row and e.RowCount the number of rows added; each of
            // them is coloured from its file.
            for (int i = 0; i < e.RowCount; i++)
            {
                UpdataRowColor(e.RowIndex + i);
            }
        }

        /// <summary>
        /// The icon column holds an Icon, or nothing for a file without one; the image cell
        /// paints an Image, so it is given the icon's bitmap. Every cell also takes its file's
        /// DisplayColor here, since a row's own style is lost when the grid is bound or sorted.
        /// </summary>
        private void _FileDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            e.CellStyle.BackColor = ((FileObject)_FileDataGridView[_SourceColumn.Name, e.RowIndex].Value).DisplayColor;
            if (e.ColumnIndex == _IconColumn.Index)
            {
                System.Drawing.Icon icon = e.Value as System.Drawing.Icon;
                e.Value = icon != null ? icon.ToBitmap() : null;
                e.FormattingApplied = true;
            }
        }

        private void _FileDataGridView_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Every row gets the same files menu, and its Opening handler adjusts the items to the
            // shown cabinet.
            e.ContextMenuStrip = this._FilesContextMenuStrip;
        }

        private void _FileDataGridView_Sorted(object sender, EventArgs e)
        {
            // Records the grid's sort on the shown cabinet so UpdataFileView can apply it again. A
            // SortOrder of None leaves the stored direction as it was.
            _current.SortedColumnName = _FileDataGridView.SortedColumn.Name;
            switch (_FileDataGridView.SortOrder)
            {
                case SortOrder.Ascending:
                    _current.SortDirection = System.ComponentModel.ListSortDirection.Ascending;
                    break;
                case SortOrder.Descending:
                    _current.SortDirection = System.ComponentModel.ListSortDirection.Descending;
                    break;
            }
        }

        private void _CabinetTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged node is selected first, which shows its files. The drag data is the
            // node's cabinet object, so drop targets test whether it is a FileList or a
            // ListFolder.
            _CabinetTreeView.SelectedNode = (TreeNode)e.Item;
            DoDragDrop(((TreeNode)e.Item).Tag, DragDropEffects.Copy|DragDropEffects.Move);
        }

        private void _CabinetTreeView_DragOver(object sender, DragEventArgs e)
        {
            // e.KeyState bit 1 is the left mouse button and bit 2 the right. A folder target takes
            // lists and folders: a left drag moves them in, a right drag reorders siblings under
            // the same parent, and files are refused. A list target copies in files and the
            // contents of lists or folders, and a right drag reorders siblings.
            TreeNode node = _CabinetTreeView.GetNodeAt(_CabinetTreeView.PointToClient(new System.Drawing.Point(e.X, e.Y)));
            // Empty space, the search root node and the search root itself as a payload all give
            // no effect.
            if (node != null && node != _search.Node && e.Data.GetData(typeof(ListFolder)) != _search)
            {
                switch (((IFileCabinet)node.Tag).DisplayType)
                {
                    case DisplayType.Folder:
                        if (e.Data.GetDataPresent(DataFormats.FileDrop))
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        else if (e.Data.GetDataPresent(typeof(FileList)))
                        {
                            // A right drag means reordering, which is allowed only between nodes
                            // that share a parent. A left drag moves the list into this folder.
                            if ((e.KeyState & 2) == 2)
                            {
                                if (((ITreeFileCabinet)e.Data.GetData(typeof(FileList))).Node.Parent == node.Parent)
                                {
                                    e.Effect = DragDropEffects.Move;
                                }
                                else
                                {
                                    e.Effect = DragDropEffects.None;
                                }
                            }
                            else
                            {
                                e.Effect = DragDropEffects.Move;
                            }
                        }
                        else if (e.Data.GetDataPresent(typeof(ListFolder)))
                        {
                            // When the dragged folder's ContainCabinet reports the target, the
                            // drop is refused.
                            if (((ListFolder)e.Data.GetData(typeof(ListFolder))).ContainCabinet((ITreeFileCabinet)node.Tag))
                            {
                                e.Effect = DragDropEffects.None;
                            }
                            else
                            {
                                if ((e.KeyState & 2) == 2)
                                {
                                    if (((ITreeFileCabinet)e.Data.GetData(typeof(ListFolder))).Node.Parent == node.Parent)
                                    {
                                        e.Effect = DragDropEffects.Move;
                                    }
                                    else
                                    {
                                        e.Effect = DragDropEffects.None;
                                    }
                                }
                                else
                                {
                                    e.Effect = DragDropEffects.Move;
                                }
                            }
                        }
                        else if (e.Data.GetDataPresent(typeof(FileObject[])))
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        break;
                    case DisplayType.List:
                        if(e.Data.GetDataPresent(DataFormats.FileDrop))
                        {
                            // Files from the desktop are accepted only with the left button held.
                            if((e.KeyState & 1)==1)
                            {
                                e.Effect = DragDropEffects.Copy;
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else if (e.Data.GetDataPresent(typeof(FileList)))
                        {
                            // A list dropped on itself does nothing.
                            if(e.Data.GetData(typeof(FileList))==node.Tag)
                            {
                                e.Effect = DragDropEffects.None;
                            }
                            else if ((e.KeyState & 2) == 2)
                            {
                                if (((ITreeFileCabinet)e.Data.GetData(typeof(FileList))).Node.Parent == node.Parent)
                                {
                                    e.Effect = DragDropEffects.Move;
                                }
                                else
                                {
                                    e.Effect = DragDropEffects.None;
                                }
                            }
                            else
                            {
                                e.Effect = DragDropEffects.Copy;
                            }
                        }
                        else if (e.Data.GetDataPresent(typeof(ListFolder)))
                        {
                            if((e.KeyState & 2)==2)
                            {
                                if (((ITreeFileCabinet)e.Data.GetData(typeof(ListFolder))).Node.Parent == node.Parent)
                                {
                                    e.Effect = DragDropEffects.Move;
                                }
                                else
                                {
                                    e.Effect = DragDropEffects.None;
                                }
                            }
                            else
                            {
                                e.Effect = DragDropEffects.Copy;
                            }
                        }
                        else if (e.Data.GetDataPresent(typeof(FileObject[])))
                        {
                            // Rows from the grid cannot be dropped on the list already shown; from
                            // another cabinet they copy in with the left button.
                            if (_current == node.Tag)
                            {
                                e.Effect = DragDropEffects.None;
                            }
                            else if ((e.KeyState & 1) == 1)
                            {
                                e.Effect = DragDropEffects.Copy;
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        break;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            // The hover node's colour records the outcome: ADDITION for copy or for a move into
            // a folder, MOVE for a sibling reorder (a right drag). When the pointer leaves a node,
            // that node gets back its selected or normal colour.
            if (_drag != node)
            {
                if (_drag != null)
                {
                    if (_selected != null && _selected == _drag)
                        _drag.BackColor = Const.SELECTED;
                    else
                        _drag.BackColor = Const.NORMAL;
                    _drag = null;
                }
                _drag = node;
                if (_drag != null)
                {
                    switch (e.Effect)
                    {
                        case DragDropEffects.None:
                            break;
                        case DragDropEffects.Copy:
                            _drag.BackColor = Const.ADDITION;
                            break;
                        case DragDropEffects.Move:
                            _drag.BackColor = (e.KeyState & 2) == 2 ? Const.MOVE : Const.ADDITION;
                            break;
                    }
                }
            }

            // Near the top or bottom, the hidden neighbouring node is scrolled into view, so the
            // tree scrolls one node at a time while the drag rests there.
            if(node != null && node.PrevVisibleNode != null && node.PrevVisibleNode.IsVisible==false)
            {
                node.PrevVisibleNode.EnsureVisible();
            }
            else if(node != null && node.NextVisibleNode != null && node.NextVisibleNode.IsVisible==false)
            {
                node.NextVisibleNode.EnsureVisible();
            }
        }

        private void _CabinetTreeView_DragLeave(object sender, EventArgs e)
        {
            // Restores the last hovered node's colour when the drag leaves the tree.
            if (_drag != null)
            {
                if (_selected != null && _selected == _drag)
                    _drag.BackColor = Const.SELECTED;
                else
                    _drag.BackColor = Const.NORMAL;
                _drag = null;
            }
        }

        private void _CabinetTreeView_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode node = _CabinetTreeView.GetNodeAt(_CabinetTreeView.PointToClient(new System.Drawing.Point(e.X, e.Y)));
            switch(e.Effect)
            {
                case DragDropEffects.Copy:
                    // DragOver sets Copy only over a list, so the node's cabinet is a FileList
                    // here. Each file in the payload is added to it and is drawn at once if that
                    // list is on screen.
                    FileList folder = (FileList)node.Tag;
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        foreach(string path in (string[])e.Data.GetData(DataFormats.FileDrop))
                        {
                            // Desktop paths are added to the library first, and the key it returns
                            // fetches the FileObject.
                            FileObject file = _library[_library.AddFile(path)];
                            folder.AddFile(file);

                            if (_current == folder)
                                AddDisplay(file.AccessKey);
                        }
                    }
                    else if (e.Data.GetDataPresent(typeof(FileList)))
                    {
                        
                        foreach (FileObject file in (FileList)e.Data.GetData(typeof(FileList)))
                        {
                            folder.AddFile(file);

                            if (_current == folder)
                                AddDisplay(file.AccessKey);
                        }
                    }
                    else if (e.Data.GetDataPresent(typeof(ListFolder)))
                    {
                        foreach (FileObject file in (ListFolder)e.Data.GetData(typeof(ListFolder)))
                        {
                            folder.AddFile(file);

                            if (_current == folder)
                                AddDisplay(file.AccessKey);
                        }
                    }
                    else if(e.Data.GetDataPresent(typeof(FileObject[])))
                    {
                        foreach(FileObject file in (FileObject[])e.Data.GetData(typeof(FileObject[])))
                        {
                            folder.AddFile(file);
                            if (_current == folder)
                                AddDisplay(file.AccessKey);
                        }
                    }
                    break;
                case DragDropEffects.Move:
                    // The hover colour tells the two kinds of Move apart: MOVE marks a right-drag
                    // reorder among siblings, and anything else is a move into the target folder.
                    if(_drag.BackColor==Const.MOVE)
                    {
                        ITreeFileCabinet cabinet = null;
                        if(e.Data.GetDataPresent(typeof(ListFolder)))
                        {
                            cabinet = (ITreeFileCabinet)e.Data.GetData(typeof(ListFolder));
                        }
                        else if (e.Data.GetDataPresent(typeof(FileList)))
                        {
                            cabinet = (ITreeFileCabinet)e.Data.GetData(typeof(FileList));
                        }
                        // The dragged node takes the target's position among the siblings they
                        // share.
                        MoveList(cabinet.Node, node.Index);
                    }
                    else
                    {
                        ListFolder parent = (ListFolder)node.Tag;
                        ITreeFileCabinet cabinet = null;
                        if (e.Data.GetDataPresent(typeof(ListFolder)))
                        {
                            cabinet = (ITreeFileCabinet)e.Data.GetData(typeof(ListFolder));
                        }
                        else if (e.Data.GetDataPresent(typeof(FileList)))
                        {
                            cabinet = (ITreeFileCabinet)e.Data.GetData(typeof(FileList));
                        }
                        // The dragged cabinet is handed to the target folder's AddChild.
                        parent.AddChild(cabinet);
                    }
                    break;
            }
            // The hover highlight is reset to NORMAL, even on a node that is also selected.
            if(_drag!=null)
            {
                _drag.BackColor = Const.NORMAL;
                _drag = null;
            }
        }

        private void _CabinetTreeView_Enter(object sender, EventArgs e)
        {
            // On focus, the hand-painted selection colour is removed, because the tree shows its
            // own highlight again.
            if (_selected != null)
            {
                _selected.BackColor = Const.NORMAL;
                _selected = null;
            }
        }

        private void _CabinetTreeView_Leave(object sender, EventArgs e)
        {
            // On losing focus, the selected node is remembered and painted SELECTED so it stays
            // visible.
            _selected = _CabinetTreeView.SelectedNode;
            if (_selected != null)
                _CabinetTreeView.SelectedNode.BackColor = Const.SELECTED;
        }

        /// <summary>
        /// Enter opens or closes the selected folder, as Enter acts on the rows in the grid; other
        /// keys keep the tree's own navigation.
        /// </summary>
        private void _CabinetTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || _CabinetTreeView.SelectedNode == null)
                return;
            ITreeFileCabinet cabinet = (ITreeFileCabinet)_CabinetTreeView.SelectedNode.Tag;
            switch(cabinet.DisplayType)
            {
                case DisplayType.Folder:
                    _CabinetTreeView.SelectedNode.Toggle();
                    break;
            }
        }

        private void _CabinetTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The order matters: UpdataFileView sets `_current`, which UpdateDescription and
            // UpdataSynchroView then read.
            UpdataFileView((IFileCabinet)e.Node.Tag);
            UpdateDescription();
            UpdataSynchroView();
        }

        private void _CabinetTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // An empty or cancelled edit is rejected and the old name is kept; a non-empty label
            // renames the cabinet and updates the description label.
            if (e.Label != null && e.Label != "")
            {
                ((IFileCabinet)e.Node.Tag).DisplayName = e.Label;
                UpdateDescription();
            }
            else
                e.CancelEdit = true;
        }

        private void _CabinetTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click selects the node first, so the cabinet menu acts on it and the grid
            // shows its files.
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Right:
                    _CabinetTreeView.SelectedNode = e.Node;
                    break;
            }
        }

        private void _LibraryButton_Click(object sender, EventArgs e)
        {
            UpdataFileView(_library);
            UpdateDescription();
            // The library is not a tree node, so the tree loses its selection and any hand-painted
            // highlight is cleared.
            _CabinetTreeView.SelectedNode = null;

            if(_selected!=null)
            {
                _selected.BackColor = Const.NORMAL;
                _selected = null;
            }
        }

        private void _DescriptionTextBox_TextChanged(object sender, EventArgs e)
        {
            // Every change writes straight to the shown cabinet, including the text set by
            // UpdateDescription.
            _current.Description = _DescriptionTextBox.Text;
        }

        private void _UseSynchroCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ((FileList)_current).UseSynchroMode = _UseSynchroCheckBox.Checked;
            _SynchroPathTextBox.Enabled = _UseSynchroCheckBox.Checked;
            _RefButton.Enabled = _UseSynchroCheckBox.Checked;
        }

        private void _SynchroPathTextBox_TextChanged(object sender, EventArgs e)
        {
            ((FileList)_current).SynchroDerectoryPath = _SynchroPathTextBox.Text;
        }

        private void _RefButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            fbd.Description = "同期するフォルダを選択してください";
            if(fbd.ShowDialog()== DialogResult.OK)
            {
                // The chosen folder goes through the text box, whose TextChanged stores it on the
                // list.
                _SynchroPathTextBox.Text = fbd.SelectedPath;
            }
        }

        private void _NewListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With nothing selected, the new list goes under the user root. Nothing is created
            // while the search root or one of its direct children is selected.
            TreeNode node = _CabinetTreeView.SelectedNode;
            if (node == null)
                node = _cabinet.Node;

            if (node.Tag==_search || (node.Parent!=null && node.Parent.Tag == _search))
                return;

            AddList(node, "新しいファイルリスト");
        }

        private void _NewCabinetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same target rules as for a new list.
            TreeNode node = _CabinetTreeView.SelectedNode;
            if (node == null)
                node = _cabinet.Node;

            if (node.Tag == _search || (node.Parent != null && node.Parent.Tag == _search))
                return;

            AddCabinet(node, "新しいキャビネット");
        }

        private void _SynchroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // F5 scans every synchronised folder again.
            UpdataSynchroDirectories();
        }

        private void _AddFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "ファイルの追加";
            ofd.Filter = "";
            ofd.FilterIndex = 0;
            ofd.Multiselect = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // apendList is false, so the chosen files enter the library only, whichever
                // cabinet is shown.
                AddFiles(ofd.FileNames, false);
            }
        }

        private void _AddFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "追加するフォルダを選択してください";
            fbd.RootFolder = System.Environment.SpecialFolder.Desktop;
            fbd.ShowNewFolderButton = false;
            if(fbd.ShowDialog()== DialogResult.OK)
            {
                // Only the files directly inside the chosen folder are passed on; subfolders are
                // not, since GetFiles returns files alone.
                AddFiles(System.IO.Directory.GetFiles(fbd.SelectedPath), false);
            }
        }

        private void _ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which saves the data and the config.
            this.Close();
        }

        private void _OptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionForm form = new OptionForm(_cabinet);
            form.DisplayInfo = _config.DisplayInfo;
            form.DoubleClicKAction = _config.DoubleClickAction;
            form.ScrollSensitivity = _config.ScrollSensitivity;
            form.Programs = _config.Programs;
            form.UserDef1DisplayName = _config.UserDef1DisplayName;
            form.UserDef2DisplayName = _config.UserDef2DisplayName;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // On OK, the grid's layout is first read into _config and then the dialog's values
                // replace the settings. The layout is applied again and the config is written
                // straight away rather than on close.
                ReflectDisplayInfo();
                _config.DisplayInfo = form.DisplayInfo;
                _config.DoubleClickAction = form.DoubleClicKAction;
                _config.Programs = form.Programs;
                _config.UserDef1DisplayName = form.UserDef1DisplayName;
                _config.UserDef2DisplayName = form.UserDef2DisplayName;
                _config.ScrollSensitivity = form.ScrollSensitivity;

                UpdataDisplayInfo();
                SaveConfig();
            }
        }

        private void _FindToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the library and the user root node. Its result list joins the
            // search root and is selected, which shows its files.
            SearchForm form = new SearchForm(_library,_cabinet.Node);
            if(form.ShowDialog()==DialogResult.OK)
            {
                _search.AddChild(form.Resoult);
                _CabinetTreeView.SelectedNode = form.Resoult.Node;
            }
        }

        private void _UndefinedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds a list of library files whose paths no longer exist on disk, places it under
            // the search root and selects it. Each run adds another such list.
            FileList list = new FileList(_library);
            list.DisplayName = "元ファイルが不明なファイル";
            list.Description = "元ファイルが見つからないファイルのファイルリスト";
            foreach(FileObject file in _library)
            {
                if(!System.IO.File.Exists((file.Path)))
                {
                    list.AddFile(file);
                }
            }
            _search.AddChild(list);
            _CabinetTreeView.SelectedNode = list.Node;
        }

        private void _VersionInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _VersionInfoForm form = new _VersionInfoForm();
            form.ShowDialog();
        }

        private void _FilesContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Delete-from-list is shown only for lists, and eliminate only for lists and the
            // library. In a folder view both are hidden along with the second separator, while
            // property, open and register stay visible in every view.
            switch(_current.DisplayType)
            {
                case DisplayType.Library:
                    _PropertyToolStripMenuItem.Visible = true;
                    _OpenFileToolStripMenuItem.Visible = true;
                    _ToolStripSeparator1.Visible = true;
                    _RegistrationFileTtoolStripMenuItem.Visible = true;
                    _ToolStripSeparator2.Visible = true;
                    _DeleteFileToolStripMenuItem.Visible = false;
                    _EliminateFileToolStripMenuItem.Visible = true;
                    break;
                case DisplayType.List:
                    _PropertyToolStripMenuItem.Visible = true;
                    _OpenFileToolStripMenuItem.Visible = true;
                    _ToolStripSeparator1.Visible = true;
                    _RegistrationFileTtoolStripMenuItem.Visible = true;
                    _ToolStripSeparator2.Visible = true;
                    _DeleteFileToolStripMenuItem.Visible = true;
                    _EliminateFileToolStripMenuItem.Visible = true;
                    break;
                case DisplayType.Folder:
                    _PropertyToolStripMenuItem.Visible = true;
                    _OpenFileToolStripMenuItem.Visible = true;
                    _ToolStripSeparator1.Visible = true;
                    _RegistrationFileTtoolStripMenuItem.Visible = true;
                    _ToolStripSeparator2.Visible = false;
                    _DeleteFileToolStripMenuItem.Visible = false;
                    _EliminateFileToolStripMenuItem.Visible = false;
                    break;
            }
        }

        private void _PropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first entry of SelectedRows is edited.
            EditProperty(_FileDataGridView.SelectedRows[0].Index);
        }

        private void _OpenFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach(FileObject file in GetSelectedFiles())
            {
                OpenFile(file);
            }
        }

        private void _DeleteFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteFile();
        }

        private void _EliminateFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EliminateFile();
        }

        private void Menu_Click(object sender, EventArgs e)
        {
            // Adds each selected file to the cabinet held in the clicked item's Tag; the grid is
            // not redrawn here.
            IFileCabinet cabinet = (IFileCabinet)((ToolStripMenuItem)sender).Tag;
            foreach (DataGridViewRow row in _FileDataGridView.SelectedRows)
            {
                cabinet.AddFile((FileObject)row.Cells[_SourceColumn.Name].Value);
            }
        }

        private void _UpCabinetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Moves the node one place up among its siblings; MoveList ignores the two roots.
            MoveList(_CabinetTreeView.SelectedNode, _CabinetTreeView.SelectedNode.Index - 1);
        }

        private void _DownCabinetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveList(_CabinetTreeView.SelectedNode, _CabinetTreeView.SelectedNode.Index +1);
        }

        private void _DeleteCabinetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Roots have no parent, so they cannot be deleted. The cabinet is first removed from
            // its parent cabinet, then its node is removed from the tree.
            if(_CabinetTreeView.SelectedNode!=null && _CabinetTreeView.SelectedNode.Parent!=null)
            {
                TreeNode deleted = _CabinetTreeView.SelectedNode;
                ITreeFileCabinet parent = (ITreeFileCabinet)deleted.Parent.Tag;
                parent.RemoveChild((ITreeFileCabinet)_CabinetTreeView.SelectedNode.Tag);
                deleted.Remove();
            }
        }

        private void XMLManager_OldVersionOpening(object sender)
        {
            // The manager that raised the event is the one converted.
            VersionConverter.Convert((XMLManager)sender);
        }

        /// <summary>
        /// Compares two files by the string form of the property named by a column's
        /// DataPropertyName, read by reflection. Descending negates the result, so titles "B" and
        /// "A" compare as positive ascending and negative descending.
        /// </summary>
        private class FileObjectComparator : IComparer<FileObject>
        {
            private DataGridViewColumn _column;
            private SortOrder _order;

            public FileObjectComparator(DataGridViewColumn column,SortOrder order)
            {
                _column = column;
                _order = order;
            }

            private string GetValue(FileObject x)
            {
                Type xt = x.GetType();
                try
                {
                   // A missing property or a null value throws NullReferenceException, which
                   // yields null; String.Compare orders null before any string.
                   return xt.GetProperty(_column.DataPropertyName).GetValue(x, null).ToString();
                }

                catch (NullReferenceException)
                {
                    return null;
                }
            }

            public int Compare(FileObject x, FileObject y)
            {
                if (_order == SortOrder.Descending)
                    return -System.String.Compare(GetValue(x), GetValue(y));
                else
                    return System.String.Compare(GetValue(x),GetValue(y));
            }
        }
    }
}
