/*
 * End-to-end tests that build a real MainForm through Host and drive it the way a user does: menu
 * clicks, handler calls with hand-made event arguments, grid and tree selection, and modal dialogs
 * answered from inside their loops. Each test opens its Host in a using block, so the temp folder
 * and the files beside the executable are removed even when an assertion fails. Most tests call
 * WithConfig first so the data goes to the temp folder. The start-up, save and conversion tests
 * leave Config.xml absent or write one of their own. Assertions read the form's private state
 * through R and the Host accessors, and some check what is drawn on screen or written to disk.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace SmartCabinet.Tests
{
    /// <summary>One test a job, through a real MainForm shown under Xvfb.</summary>
    public class MainFormTests
    {
        [Fact]
        public void StartBuildsTheTreeAndAnEmptyLibraryWithoutConfig()
        {
            using (var h = new Host())
            {
                h.Open();
                // Without Config.xml the tree still gets its two fixed roots, the cabinet and the
                // search results, and the library starts empty.
                Assert.Equal(new[] { "キャビネット", "検索結果" }, h.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(0, h.Library.Count);
            }
        }

        [Fact]
        public void AddedFilesAndFolderTreesShowInTheLibrary()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                h.NewFile(@"docs/a.txt");
                h.NewFile(@"docs/sub/b.pdf");
                // A folder path and a file path go into one call. The docs folder brings in a.txt
                // and sub/b.pdf, subfolder included, and c.txt is added directly.
                R.Call(f, "AddFiles", new[] { Path.Combine(h.Temp, "docs"), h.NewFile("c.txt") }, false);
                R.Get<Button>(f, "_LibraryButton").PerformClick();
                // Grid order is not under test, so the names are sorted before they are compared.
                Assert.Equal(new[] { "a", "b", "c" }, h.Column("_DisplayNameColumn").OrderBy(x => x));
                Assert.Equal(3, h.Library.Count);
            }
        }

        [Fact]
        public void CabinetsAndListsAreCreatedRenamedMovedAndDeleted()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                h.Select(h.Cabinet);
                // The new cabinet goes under the selected node and gets the default name.
                R.Click(f, "_NewCabinetToolStripMenuItem");
                var folder = (ListFolder)h.Cabinet.Children.Single();
                Assert.Equal("新しいキャビネット", folder.DisplayName);
                h.Select(folder);
                // A list made while folder is selected goes into folder's Children, and its node
                // goes under folder's node.
                R.Click(f, "_NewListToolStripMenuItem");
                Assert.Equal("新しいファイルリスト", folder.Children.Single().DisplayName);
                Assert.Same(folder.Node, folder.Children[0].Node.Parent);
                h.Select(h.Cabinet);
                R.Click(f, "_NewListToolStripMenuItem");
                var list = h.Cabinet.Children[1];

                // The handler is called directly, as the tree raises it after an edit. It renames
                // both the cabinet and its node.
                R.Call(f, "_CabinetTreeView_AfterLabelEdit", h.Tree, new NodeLabelEditEventArgs(list.Node, "論文"));
                Assert.Equal("論文", list.DisplayName);
                Assert.Equal("論文", list.Node.Text);
                var empty = new NodeLabelEditEventArgs(list.Node, "");
                // BeginEdit puts the node in edit mode, as it would be when the tree raises the
                // event.
                list.Node.BeginEdit();
                R.Call(f, "_CabinetTreeView_AfterLabelEdit", h.Tree, empty);
                // An empty label is refused: the handler sets CancelEdit and the name stays as it
                // was.
                Assert.True(empty.CancelEdit);
                Assert.Equal("論文", list.DisplayName);

                // Enter opens or closes a folder; an arrow key leaves that to the tree.
                h.Select(folder);
                bool open = folder.Node.IsExpanded;
                R.Call(f, "_CabinetTreeView_KeyDown", h.Tree, new KeyEventArgs(Keys.Down));
                Assert.Equal(open, folder.Node.IsExpanded);
                R.Call(f, "_CabinetTreeView_KeyDown", h.Tree, new KeyEventArgs(Keys.Enter));
                // Enter flips the expansion whichever way it started.
                Assert.NotEqual(open, folder.Node.IsExpanded);

                h.Select(list);
                // Up swaps the selected list with its previous sibling, in Children and in the
                // node's Nodes alike; Down swaps it back.
                R.Click(f, "_UpCabinetToolStripMenuItem");
                Assert.Equal(new[] { list, folder }, h.Cabinet.Children);
                Assert.Same(list.Node, h.Cabinet.Node.Nodes[0]);
                R.Click(f, "_DownCabinetToolStripMenuItem");
                Assert.Equal(new[] { folder, list }, h.Cabinet.Children);
                Assert.Same(list.Node, h.Cabinet.Node.Nodes[1]);

                // A left drag of the list onto the cabinet puts the list inside it.
                var at = h.Tree.PointToScreen(new Point(folder.Node.Bounds.X + 4, folder.Node.Bounds.Y + folder.Node.Bounds.Height / 2));
                // The point is inside the folder node's bounds near their left side, in screen
                // coordinates as DragEventArgs carry them. A key state of 1 means the left mouse
                // button is held.
                var drag = new DragEventArgs(new DataObject(list), 1, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
                // DragOver comes before DragDrop with the same arguments, the order a real drag
                // raises them in.
                R.Call(f, "_CabinetTreeView_DragOver", h.Tree, drag);
                R.Call(f, "_CabinetTreeView_DragDrop", h.Tree, drag);
                // The list leaves the root cabinet and becomes folder's last child, node included.
                Assert.Equal(new[] { folder }, h.Cabinet.Children);
                Assert.Same(list, folder.Children.Last());
                Assert.Same(folder.Node, list.Node.Parent);

                R.Click(f, "_DeleteCabinetToolStripMenuItem");
                // Afterwards the root holds folder alone, in Children and in its node's Nodes.
                Assert.Equal(new[] { folder }, h.Cabinet.Children);
                Assert.Equal(new[] { folder.Node }, h.Cabinet.Node.Nodes.Cast<TreeNode>());
            }
        }

        [Fact]
        public void SelectedFilesAreRegisteredThroughTheListsMenuItem()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                var a = h.Add("a.txt");
                var b = h.Add("b.txt");
                var list = h.NewList(h.Cabinet, "L");
                R.Get<Button>(f, "_LibraryButton").PerformClick();
                // Every library row is selected, so both files are registered.
                h.Grid.SelectAll();

                var registration = R.Get<ToolStripMenuItem>(f, "_RegistrationFileTtoolStripMenuItem");
                var rowMenu = R.Get<ContextMenuStrip>(f, "_FilesContextMenuStrip");
                Assert.Same(rowMenu, h.Grid.ContextMenuStrip);
                Assert.Contains(registration, rowMenu.Items.Cast<ToolStripItem>());
                // Each cabinet adds its Menu item, nested as the tree is: the root cabinet's item
                // sits under the registration item, and the list's item under the root's.
                Assert.Contains(h.Cabinet.Menu, registration.DropDownItems.Cast<ToolStripItem>());
                Assert.Contains(list.Menu, h.Cabinet.Menu.DropDownItems.Cast<ToolStripItem>());
                // Clicking the list's item adds the files of the selected rows to it. Order is not
                // checked here, so the list is sorted by name.
                list.Menu.PerformClick();
                Assert.Equal(new[] { a, b }, list.OrderBy(x => x.DisplayName));
            }
        }

        [Fact]
        public void DeletedFileLeavesTheListAndEliminatedFileLeavesEveryList()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                var a = h.Add("a.txt");
                var b = h.Add("b.txt");
                var list = h.NewList(h.Cabinet, "L", a, b);
                var other = h.NewList(h.Cabinet, "M", b);
                h.Select(list);
                h.Grid.ClearSelection();
                // Only a's row is selected.
                h.Row(a).Selected = true;
                // Delete in a list view takes the file out of that list only; the library keeps
                // both files.
                R.Call(f, "_FileDataGridView_KeyDown", h.Grid, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { b }, list);
                Assert.Equal(new[] { "b" }, h.Column("_DisplayNameColumn"));
                // The index column is renumbered from 1 after the removal.
                Assert.Equal(new[] { "1" }, h.Column("_IndexColumn"));
                Assert.Equal(2, h.Library.Count);

                // RemoveFile takes the file out of every list that holds it, and its key no longer
                // finds anything.
                h.Library.RemoveFile(b);
                Assert.Empty(list);
                Assert.Empty(other);
                Assert.Null(h.Library[b.AccessKey]);
            }
        }

        [Fact]
        public void RowsDraggedInAListMoveThereAndTheGridScrollsWithinItsEdges()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                var files = new[] { "a", "b", "c", "d", "e" }.Select(x => h.Add(x + ".txt")).ToArray();
                var list = h.NewList(h.Cabinet, "L", files);
                h.Select(list);
                // Each row holds its FileObject in this column, which is read to build the dragged
                // data.
                int source = R.Get<DataGridViewColumn>(f, "_SourceColumn").Index;
                // Builds a left-button drag at a grid point and runs DragOver, then returns the
                // arguments for DragDrop.
                Func<Point, FileObject[], DragEventArgs> over = (p, moved) =>
                {
                    var at = h.Grid.PointToScreen(p);
                    var e = new DragEventArgs(new DataObject(moved), 1, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
                    R.Call(f, "_FileDataGridView_DragOver", h.Grid, e);
                    return e;
                };
                // Drags the files of the given rows, in the given order, onto the name cell of the
                // target row.
                System.Action<int, int[]> drop = (target, rows) =>
                {
                    var cell = h.Grid.GetCellDisplayRectangle(R.Get<DataGridViewColumn>(f, "_DisplayNameColumn").Index, target, false);
                    var e = over(new Point(cell.X + 4, cell.Y + 4), rows.Select(r => (FileObject)h.Grid[source, r].Value).ToArray());
                    R.Call(f, "_FileDataGridView_DragDrop", h.Grid, e);
                };
                // From a, b, c, d, e, dragging rows 1 and 0 (b then a) onto row 3 (d) gives c, d,
                // a, b, e. The moved files land after d in the list's own order, not the drag
                // order.
                drop(3, new[] { 1, 0 });
                Assert.Equal(new[] { "c", "d", "a", "b", "e" }, list.Select(x => x.DisplayName));
                // Dragging rows 3 and 4 (b, e) onto row 0 (c) puts them in front of c: b, e, c, d,
                // a.
                drop(0, new[] { 3, 4 });
                Assert.Equal(new[] { "b", "e", "c", "d", "a" }, list.Select(x => x.DisplayName));
                // The grid is rebuilt in the list's new order.
                Assert.Equal(list.Select(x => x.DisplayName), h.Column("_DisplayNameColumn"));

                // Near the right edge the grid scrolls by how far the pointer is inside the band.
                foreach (DataGridViewColumn column in h.Grid.Columns) column.Width = 300;
                // Every column is made 300 px wide first so the grid has room to scroll. The
                // pointer sits 2 px from the right edge, so it is band - 2 pixels into the band,
                // and that is the scroll; a band of 30 would give 28.
                int band = R.Get<int>(h.Config, "ScrollSensitivity");
                over(new Point(h.Grid.Width - 2, h.Grid.Height / 2), files);
                Assert.Equal(band - 2, h.Grid.HorizontalScrollingOffset);
                // Near the bottom of a grid with no row to scroll to, the first row shown stays.
                h.Select(h.NewList(h.Cabinet, "Empty"));
                // An empty list's grid has no rows to scroll to, so whatever index it reports must
                // stay the same.
                int first = h.Grid.FirstDisplayedScrollingRowIndex;
                over(new Point(4, h.Grid.Height - 2), files);
                Assert.Equal(first, h.Grid.FirstDisplayedScrollingRowIndex);
            }
        }

        [Fact]
        public void PropertiesEditedInPropertyFormShowInTheRow()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                var a = h.Add("a.txt");
                // The library view shows the single file as row 0, the index that EditProperty is
                // given.
                R.Get<Button>(f, "_LibraryButton").PerformClick();
                // Each link handler opens a ListConfigForm of its own. It is answered by a nested
                // WithDialog, which finds it because the newest visible form of the type is taken.
                R.WithDialog<PropertyForm>(p =>
                {
                    R.Get<TextBox>(p, "_DisplayNameTextBox").Text = "Renamed";
                    R.Get<TextBox>(p, "_AuthorTextBox").Text = "Yamada";
                    // The text is added as space-separated items, red twice among them. Removing
                    // red later leaves only blue, so no second red survives.
                    R.WithDialog<ListConfigForm>(l => AddItems(l, "red blue red"), () => R.Call(p, "_TagLinkLabel_LinkClicked", null, null));
                    R.WithDialog<ListConfigForm>(l => AddItems(l, "xml"), () => R.Call(p, "_KeywordLinkLabel_LinkClicked", null, null));
                    R.WithDialog<ListConfigForm>(l => RemoveItem(l, "red"), () => R.Call(p, "_TagLinkLabel_LinkClicked", null, null));
                    // OK stores the button's BackColor as the file's colour, as the DisplayColor
                    // assertion at the end bears out.
                    R.Get<Button>(p, "_DisplayColorButton").BackColor = Color.Yellow;
                    R.Get<Button>(p, "_OKButton").PerformClick();
                }, () => R.Call(f, "EditProperty", 0));

                Assert.Equal(new[] { "Renamed" }, h.Column("_DisplayNameColumn"));
                Assert.Equal(new[] { "Yamada" }, h.Column("_AuthorColumn"));
                Assert.Equal(new[] { "blue" }, h.Column("_TagColumn"));
                Assert.Equal(new[] { "xml" }, h.Column("_KeywordColumn"));
                // The model file holds the new tags, not only the grid.
                Assert.Equal(new[] { "blue" }, a.Tag);

                // The row keeps its colour when the library is shown again and sorted.
                R.Get<Button>(f, "_LibraryButton").PerformClick();
                // Sorting by author reorders the rows, and the colour must still go with its file.
                h.Grid.Sort(R.Get<DataGridViewColumn>(f, "_AuthorColumn"), System.ComponentModel.ListSortDirection.Ascending);
                // The selection is cleared so its highlight does not paint over the row colour.
                h.Grid.ClearSelection();
                var cell = h.Grid.GetCellDisplayRectangle(R.Get<DataGridViewColumn>(f, "_DisplayNameColumn").Index, 0, false);
                using (var shot = new Bitmap(h.Grid.Width, h.Grid.Height))
                {
                    h.Grid.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    // The grid is drawn off screen, and the pixel read is 3 px inside the right
                    // end of the name cell, halfway down.
                    Assert.Equal(Color.Yellow.ToArgb(), shot.GetPixel(cell.Right - 3, cell.Y + cell.Height / 2).ToArgb());
                }

                // A colour picked and then cancelled with the dialog leaves the file's colour.
                R.WithDialog<PropertyForm>(p =>
                {
                    R.WithDialog<Form>(d =>
                    {
                        // The ColorDialog is shown through a plain Form that keeps the dialog in a
                        // private field named owner. That Form is the newest visible Form, so
                        // WithDialog<Form> picks it.
                        var picker = R.Get<ColorDialog>(d, "owner");
                        picker.Color = Color.Red;
                        R.Get<Button>(picker, "okButton").PerformClick();
                    }, () => R.Get<Button>(p, "_DisplayColorButton").PerformClick());
                    // The button shows the picked red before the property dialog is cancelled.
                    Assert.Equal(Color.Red.ToArgb(), R.Get<Button>(p, "_DisplayColorButton").BackColor.ToArgb());
                    R.Get<Button>(p, "_CancelButton").PerformClick();
                }, () => R.Call(f, "EditProperty", 0));
                // Cancel throws the pick away, so the file keeps the yellow set earlier.
                Assert.Equal(Color.Yellow.ToArgb(), a.DisplayColor.ToArgb());
            }
        }

        /// <summary>Clicks the centre of an entry's 削除 link, where a user clicks.</summary>
        static void RemoveItem(ListConfigForm form, string item)
        {
            var table = R.Get<TableLayoutPanel>(form, "_ListTableLayoutPanel");
            // The entry's text label, not a LinkLabel, gives the row, and column 1 of that row
            // holds its delete link.
            var label = table.Controls.OfType<Label>().First(x => !(x is LinkLabel) && x.Text == item);
            var link = table.GetControlFromPosition(1, table.GetRow(label));
            var at = new MouseEventArgs(MouseButtons.Left, 1, link.Width / 2, link.Height / 2, 0);
            // The link is pressed through its own mouse handlers at its centre, the path a real
            // click takes.
            R.Call(link, "OnMouseDown", at);
            R.Call(link, "OnMouseUp", at);
            R.Get<Button>(form, "_OKButton").PerformClick();
        }

        static void AddItems(ListConfigForm form, string text)
        {
            // The whole text goes in with one press of Add; the form splits it into items itself.
            R.Get<TextBox>(form, "_AddTextBox").Text = text;
            R.Get<Button>(form, "_AddButton").PerformClick();
            R.Get<Button>(form, "_OKButton").PerformClick();
        }

        [Fact]
        public void FilesOpenWithTheirProgramAndMissingFilesAreFound()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                var a = h.Add("a.txt");
                var gone = h.Add("gone.txt");
                // The file is registered and then deleted from disk, so only the library still
                // knows it.
                File.Delete(gone.Path);
                var notes = h.Add("notes.md");
                string viewer = Logger(h, "viewer.sh");
                // This adds a .txt mapping to the live config; OpenFile then starts viewer with
                // the file's path as its argument.
                R.Get<List<RunFileLinq>>(h.Config, "Programs").Add(new RunFileLinq(".txt", viewer));
                Assert.Equal(a.Path, Opened(viewer, () => R.Call(f, "OpenFile", a)));

                // A file with no program goes to the desktop's opener, found on PATH.
                string path = Environment.GetEnvironmentVariable("PATH");
                string opener = Logger(h, "bin/xdg-open");
                Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(opener) + ":" + path);
                // PATH is restored in finally so later tests find the real programs.
                try { Assert.Equal(notes.Path, Opened(opener, () => R.Call(f, "OpenFile", notes))); }
                finally { Environment.SetEnvironmentVariable("PATH", path); }

                // The command collects library files that are missing from disk into a new list
                // under the search results, and selects that list.
                R.Click(f, "_UndefinedToolStripMenuItem");
                var found = (FileList)h.Search.Children.Last();
                Assert.Equal(new[] { gone }, found);
                Assert.Same(found.Node, h.Tree.SelectedNode);
            }
        }

        /// <summary>Writes a program that writes down its argument in its own path + ".log".</summary>
        static string Logger(Host h, string name)
        {
            string program = h.NewFile(name);
            // The script writes its first argument to path + ".log"; the single quotes keep the
            // path as one word.
            File.WriteAllText(program, "#!/bin/sh\necho \"$1\" > '" + program + ".log'\n");
            // The script is made executable, and WaitForExit makes sure the bit is set before the
            // script is used.
            Process.Start("chmod", "+x " + program).WaitForExit();
            return program;
        }

        static string Opened(string program, System.Action open)
        {
            string log = program + ".log";
            open();
            // The program runs in its own process, so this polls every 100 ms, up to 100 times
            // (about 10 s), until the log exists and is not empty. If the log never appears,
            // ReadAllText throws.
            for (int i = 0; i < 100 && !(File.Exists(log) && new FileInfo(log).Length > 0); i++) Thread.Sleep(100);
            return File.ReadAllText(log).Trim();
        }

        [Fact]
        public void EachSearcherPutsItsMatchesUnderSearchResults()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                var a = h.Add("alpha.txt");
                a.Tag.Add("red");
                a.Keyword.Add("xml");
                a.Author = "Sato";
                // alpha matches each searcher's term, and beta matches none.
                a.Title = "On Cabinets";
                var b = h.Add("beta.txt");
                h.NewList(h.Cabinet, "L", a, b);
                // Tag, keyword, author, title and name, in the order MainForm registers the searchers.
                var terms = new[] { "red", "xml", "sato", "cabinet", "alpha" };
                foreach (var term in terms)
                {
                    // The combo index is the term's place in terms, so terms must stay in
                    // registration order.
                    int method = Array.IndexOf(terms, term);
                    // Each search opens a fresh dialog. The search adds a result list under the
                    // search results and selects its node.
                    R.WithDialog<SearchForm>(s =>
                    {
                        R.Get<ComboBox>(s, "_SearchMethodComboBox").SelectedIndex = method;
                        R.Get<TextBox>(s, "_SearchTextBox").Text = term;
                        R.Get<Button>(s, "_SearchButton").PerformClick();
                    }, () => R.Click(f, "_FindToolStripMenuItem"));
                    var result = (FileList)h.Search.Children.Last();
                    Assert.Equal(new[] { a }, result);
                    Assert.Same(result.Node, h.Tree.SelectedNode);
                }
                // Each search leaves its own result list; none replaces an earlier one.
                Assert.Equal(terms.Length, h.Search.Children.Count);
            }
        }

        [Fact]
        public void OptionsReachTheConfigAndAreApplied()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                R.WithDialog<OptionForm>(o =>
                {
                    var columns = R.Get<CheckedListBox>(o, "_VisibleCheckedListBox");
                    var names = columns.Items.Cast<object>().Select(x => x.ToString()).ToList();
                    // Items are found by their shown text, so the index follows the dialog's own
                    // order.
                    columns.SetItemChecked(names.IndexOf("タグ"), false);
                    columns.SelectedIndex = names.IndexOf("名前");
                    // The name item moves down one place past the tag item, which is why Tag's
                    // index ends up below DisplayName's.
                    R.Get<Button>(o, "_DownButton").PerformClick();
                    // Mono's DataGridView does not place columns by DisplayIndex as .NET does, so the
                    // order is checked where the dialog hands it over.
                    Assert.True(o.DisplayInfo.Tag.Index < o.DisplayInfo.DisplayName.Index);
                    // The property option makes a double-click open the editor, which shows as
                    // Action.Edit below.
                    R.Get<RadioButton>(o, "_PropertyRadioButton").Checked = true;
                    R.Get<NumericUpDown>(o, "_ScrollNumericUpDown").Value = 55;
                    R.Get<DataGridView>(o, "_ProgramDataGridView").Rows.Add(".pdf", "/usr/bin/viewer");
                    R.Get<TextBox>(o, "_UserDef1NameTextBox").Text = "分類";
                    R.Get<Button>(o, "_OKButton").PerformClick();
                }, () => R.Click(f, "_OptionToolStripMenuItem"));

                var config = h.Config;
                // OK writes every option into the live config, applies the column settings to the
                // grid and saves Config.xml, as the file read at the end shows.
                Assert.Equal(SmartCabinet.Action.Edit, R.Get<SmartCabinet.Action>(config, "DoubleClickAction"));
                Assert.Equal(55, R.Get<int>(config, "ScrollSensitivity"));
                var program = R.Get<List<RunFileLinq>>(config, "Programs").Single();
                Assert.Equal(".pdf", program.Extension);
                Assert.Equal("/usr/bin/viewer", program.Path);
                Assert.Equal("分類", R.Get<string>(config, "UserDef1DisplayName"));
                var tag = R.Get<DataGridViewColumn>(f, "_TagColumn");
                Assert.False(tag.Visible);
                Assert.Equal("分類", R.Get<DataGridViewColumn>(f, "_UserDef1Column").HeaderText);
                Assert.Contains("<ScrollSensitivity>55</ScrollSensitivity>", File.ReadAllText(h.ConfigPath));
            }
        }

        [Fact]
        public void SyncModeListGainsTheFilesOfItsFolder()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                h.NewFile("sync/one.txt");
                h.NewFile("sync/two.txt");
                h.NewFile("sync/deep/three.txt");
                var list = h.NewList(h.Cabinet, "S");
                h.Select(list);
                // Sync mode and the folder are set through the panel controls of the selected
                // list.
                R.Get<CheckBox>(f, "_UseSynchroCheckBox").Checked = true;
                R.Get<TextBox>(f, "_SynchroPathTextBox").Text = Path.Combine(h.Temp, "sync");
                // Syncing adds the files directly in the folder but not those in subfolders, so
                // deep/three.txt stays out and only two files reach the library.
                R.Click(f, "_SynchroToolStripMenuItem");
                Assert.Equal(new[] { "one", "two" }, list.Select(x => x.DisplayName).OrderBy(x => x));
                Assert.Equal(new[] { "one", "two" }, h.Column("_DisplayNameColumn").OrderBy(x => x));
                Assert.Equal(2, h.Library.Count);
            }
        }

        [Fact]
        public void ExitSavesAndANewStartRestoresEverything()
        {
            // The default data paths, Data/ beside Config.xml, are what a first start uses.
            using (var h = new Host())
            {
                // There is no WithConfig here, so the form writes Config.xml and Data/ beside the
                // executable, and Host removes them.
                var f = h.Open();
                var a = h.Add("a.txt");
                var b = h.Add("b.txt");
                var outer = new ListFolder(h.Library) { DisplayName = "F" };
                h.Cabinet.AddChild(outer);
                var inner = new ListFolder(h.Library) { DisplayName = "G" };
                outer.AddChild(inner);
                h.NewList(inner, "L", b, a);
                h.NewList(h.Cabinet, "M", a);
                R.Get<List<RunFileLinq>>(h.Config, "Programs").Add(new RunFileLinq(".txt", "/bin/cat"));
                // The window size is saved as well and checked after the restart.
                f.Size = new Size(640, 480);
                // Close saves everything. Host keeps this form until the next Open replaces it,
                // and the form is disposed then too.
                f.Close();

                // A second MainForm in the same Host reads back what the first one saved.
                h.Open();
                Assert.Equal(new Size(640, 480), h.Form.Size);
                Assert.Equal("/bin/cat", R.Get<List<RunFileLinq>>(h.Config, "Programs").Single().Path);
                Assert.Equal(new[] { "a", "b" }, h.Library.Select(x => x.DisplayName).OrderBy(x => x));
                var f2 = (ListFolder)h.Cabinet.Children[0];
                var g2 = (ListFolder)f2.Children.Single();
                var l2 = (FileList)g2.Children.Single();
                Assert.Equal(new[] { "F", "G", "L" }, new[] { f2.DisplayName, g2.DisplayName, l2.DisplayName });
                Assert.Equal(new[] { "b", "a" }, l2.Select(x => x.DisplayName));
                // A restored list holds the library's own object for each key, not a separate
                // copy.
                Assert.Same(h.Library[l2[0].AccessKey], l2[0]);
                Assert.Equal(new[] { "a" }, ((FileList)h.Cabinet.Children[1]).Select(x => x.DisplayName));
            }
        }

        [Fact]
        public void OldDataWithoutVersionIsConvertedWhenOpened()
        {
            using (var h = new Host())
            {
                // The config has no version attribute and keeps the paths directly under
                // SmartCabinet, the older layout.
                File.WriteAllText(h.ConfigPath, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><XMLManager><SmartCabinet>"
                    + "<ScrollSensitivity>42</ScrollSensitivity><FileDataPath>" + h.FileData + "</FileDataPath>"
                    + "<CabinetDataPath>" + h.CabinetData + "</CabinetDataPath></SmartCabinet></XMLManager>");
                // An unversioned library file with one entry keyed k1 that points at a real file.
                File.WriteAllText(h.FileData, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><XMLManager><Library><Item><Key>k1</Key>"
                    + "<Value><Path>" + h.NewFile("old.txt") + "</Path><AccessKey>k1</AccessKey><DisplayName>old</DisplayName></Value>"
                    + "</Item></Library></XMLManager>");

                // Opening reads both old files, leaves a copy of each with .ver0.old appended, and
                // rewrites the library with version 1.0.
                h.Open();
                Assert.Equal(42, R.Get<int>(h.Config, "ScrollSensitivity"));
                Assert.Equal("old", h.Library["k1"].DisplayName);
                Assert.True(File.Exists(h.ConfigPath + ".ver0.old"));
                Assert.True(File.Exists(h.FileData + ".ver0.old"));
                var doc = new XmlDocument();
                doc.Load(h.FileData);
                Assert.Equal("1.0", doc.DocumentElement.GetAttribute("version"));
            }
        }

        [Fact]
        public void VersionDialogShowsTheProductName()
        {
            using (var h = new Host().WithConfig())
            {
                var f = h.Open();
                string name = null;
                R.WithDialog<_VersionInfoForm>(v =>
                {
                    // The label is read while the dialog is open; OK then closes it.
                    name = R.Get<Label>(v, "_NameLabel").Text;
                    R.Get<Button>(v, "_OKButton").PerformClick();
                }, () => R.Click(f, "_VersionInfoToolStripMenuItem"));
                Assert.Equal(Application.ProductName, name);
            }
        }
    }
}
