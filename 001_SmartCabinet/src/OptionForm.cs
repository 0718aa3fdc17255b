/*
 * Options dialog for column visibility and order, the double-click action, scroll sensitivity,
 * extension-to-program rows and two user-defined column names. Callers set the properties to fill
 * the controls, show the dialog, then read the properties back. The DisplayInfo and Programs
 * getters first copy the control state into the held objects, so read them after the user finishes
 * editing. The user-defined names are the exception: each text change is written into _info at
 * once. The scroll track bar and number box mirror each other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartCabinet
{
	public class OptionForm : Form
	{
		#region designer members

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button _CancelButton;
		private System.Windows.Forms.Button _OKButton;
		private System.Windows.Forms.TabControl _MainTabControl;
		private System.Windows.Forms.TabPage _ActionTabPage;
		private System.Windows.Forms.GroupBox _DoubleClicGroupBox;
		private System.Windows.Forms.RadioButton _RunRadioButton;
		private System.Windows.Forms.RadioButton _PropertyRadioButton;
		private System.Windows.Forms.TabPage _ProgramTabPage;
		private System.Windows.Forms.Button _DeleteButton;
		private System.Windows.Forms.Button _AddButton;
		private System.Windows.Forms.DataGridView _ProgramDataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn _ExtensionColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _ActionColumn;
		private System.Windows.Forms.GroupBox _ScrollGroupBox;
		private System.Windows.Forms.TrackBar _ScrollTrackBar;
		private System.Windows.Forms.TabPage _DetailTabPage;
		private System.Windows.Forms.NumericUpDown _ScrollNumericUpDown;
		private System.Windows.Forms.GroupBox _UserDefGroupBox;
		private System.Windows.Forms.Label _UserDef2NameLabel;
		private System.Windows.Forms.TextBox _UserDef1NameTextBox;
		private System.Windows.Forms.TextBox _UserDef2NameTextBox;
		private System.Windows.Forms.Label _UserDef1NameLabel;
		private System.Windows.Forms.TabPage _DisplayTabPage;
		private System.Windows.Forms.Button _DownButton;
		private System.Windows.Forms.Button _UpButton;
		private System.Windows.Forms.CheckedListBox _VisibleCheckedListBox;
		private System.Windows.Forms.Label _VisibleLabel;

		#endregion

		#region private members

		/// <summary>
		/// Stored by the constructor; none of the other members shown read it.
		/// </summary>
		private ListFolder _root;
		private DisplayInfo _info = new DisplayInfo();
		/// <summary>
		/// Kept as a fallback for the getter when neither radio button is checked.
		/// </summary>
		private Action _action = Action.Edit;
		private List<RunFileLinq> _programs = new List<RunFileLinq>();

		#endregion

		#region public members

		/// DisplayInfo property
		public DisplayInfo DisplayInfo
		{
			// Calls SaveDisplayInfo before returning, so every read writes the current list order
			// and check states back into _info.
			get { SaveDisplayInfo(); return _info; }
			set { _info = value; LoadDisplayInfo(); }
		}

		/// DoubleClicKAction property
		public Action DoubleClicKAction
		{
			get
			{
				// Edit wins if the radio buttons disagree; if neither is checked, the last stored
				// value is returned unchanged.
				if (_PropertyRadioButton.Checked)
					_action = Action.Edit;
				else if (_RunRadioButton.Checked)
					_action = Action.Open;
				return _action;
			}
			set
			{
				_action = value;
				// Values other than Edit and Open are stored but leave the radio buttons as they
				// were.
				switch (value)
				{
					case Action.Edit: _PropertyRadioButton.Checked = true; break;
					case Action.Open: _RunRadioButton.Checked = true; break;
				}
			}
		}

		/// ScrollSensitivity property.
		public int ScrollSensitivity
		{
			get { return (int)_ScrollNumericUpDown.Value; }
			set
			{
				// The value is clamped instead of rejected. With Minimum 10 and the default
				// Maximum of 100, setting 150 stores 100 and setting 5 stores 10.
				if ((decimal)value < _ScrollNumericUpDown.Minimum)
					_ScrollNumericUpDown.Value = _ScrollNumericUpDown.Minimum;
				else if ((decimal)value > _ScrollNumericUpDown.Maximum)
					_ScrollNumericUpDown.Value = _ScrollNumericUpDown.Maximum;
				else
					_ScrollNumericUpDown.Value = (decimal)value;
			}
		}

		// Programs property.
		public List<RunFileLinq> Programs
		{
			// The same list instance is cleared and refilled from the grid on every read; a null
			// assignment is ignored.
			get { SavePrograms(); return _programs; }
			set { if (value != null) { _programs = value; LoadPrograms(); } }
		}

		/// UserDef1DisplayName property.
		public string UserDef1DisplayName
		{
			get { return _UserDef1NameTextBox.Text ; }
			set { _UserDef1NameTextBox.Text = value ; }
		}

		/// UserDef2DisplayName property.
		public string UserDef2DisplayName
		{
			get { return _UserDef2NameTextBox.Text; }
			set { _UserDef2NameTextBox.Text = value; }
		}

		#endregion

		#region public methods

		/// constructor
		public OptionForm(ListFolder root)
		{
			InitializeComponent();
			_root = root;
			Initialize();
		}

		#endregion

		#region protected methods

		/// Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Initialize

		/// Initialize
		protected void Initialize()
		{
		}

		/// Load _DisplayInfo
		protected void LoadDisplayInfo()
		{
			// Columns are sorted before listing, so the list box shows them in their stored order.
			_info.SortColumns();
			_VisibleCheckedListBox.Items.Clear();
			foreach (DisplayInfo.ColumnInfo info in _info)
			{
				// Each ColumnInfo object itself is added as the list item, which lets
				// SaveDisplayInfo cast the items back.
				_VisibleCheckedListBox.Items.Add(info, info.Visible);
			}
		}

		/// Save _DisplayInfo
		protected void SaveDisplayInfo()
		{
			// Assumes the list box still holds exactly _info.Count items. The buttons only reorder
			// items, so the count stays the same.
			for (int i = 0; i < _info.Count; i++)
			{
				DisplayInfo.ColumnInfo var = (DisplayInfo.ColumnInfo)_VisibleCheckedListBox.Items[i];
				// Index is 1-based: the top row gets 1.
				var.Index = i + 1 ;
				var.Visible = _VisibleCheckedListBox.GetItemChecked(i);
			}
		}

		/// Load Programs
		protected void LoadPrograms()
		{
			_ProgramDataGridView.Rows.Clear();
			foreach (RunFileLinq linq in _programs)
			{
				_ProgramDataGridView.Rows.Add(new object[] { linq.Extension, linq.Path });
			}
		}

		/// Save Programs
		protected void SavePrograms()
		{
			_programs.Clear();
			foreach (DataGridViewRow row in _ProgramDataGridView.Rows)
			{
				// Cell values are cast to string. Rows added by the Add button start with an empty
				// extension.
				_programs.Add(new RunFileLinq((string)row.Cells[_ExtensionColumn.Index].Value, (string)row.Cells[_ActionColumn.Index].Value));
			}
		}

		#endregion

		#region GetCabinetNames

		/// Get cabinet names.
		protected List<string> GetCabinetNames(ITreeFileCabinet cabinet)
		{
			// Builds a pre-order list of full paths: the cabinet comes first, then its
			// descendants. Only Folder cabinets are descended into.
			List<string> names = new List<string>();
			names.Add(cabinet.Node.FullPath);
			if (cabinet.DisplayType == DisplayType.Folder)
			{
				foreach (ITreeFileCabinet treeCabinet in cabinet.Children)
				{
					names.AddRange(GetCabinetNames(treeCabinet));
				}
			}
			return names;
		}

		#endregion

		#region event handlers

		#region control

		private void _OKButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK ;
			Close();
		}

		private void _UpButton_Click(object sender, EventArgs e)
		{
			int index = _VisibleCheckedListBox.SelectedIndex;
			if (index > 0)
			{
				// RemoveAt drops the check state, so it is read first and restored after the item
				// is reinserted.
				object item = _VisibleCheckedListBox.Items[index];
				bool check = _VisibleCheckedListBox.GetItemChecked(index);
				_VisibleCheckedListBox.Items.RemoveAt(index);
				_VisibleCheckedListBox.Items.Insert(index - 1, item);
				_VisibleCheckedListBox.SetItemChecked(index - 1, check);
				_VisibleCheckedListBox.SetSelected(index - 1, true);
			}
		}

		private void _DownButton_Click(object sender, EventArgs e)
		{
			int index = _VisibleCheckedListBox.SelectedIndex;
			// Moves only if the item is not last. For example, with 5 items and index 4, Count
			// minus index is 1, so nothing happens.
			if (index >= 0 && _VisibleCheckedListBox.Items.Count - index > 1)
			{
				object item = _VisibleCheckedListBox.Items[index];
				bool check = _VisibleCheckedListBox.GetItemChecked(index);
				_VisibleCheckedListBox.Items.RemoveAt(index);
				_VisibleCheckedListBox.Items.Insert(index + 1, item);
				_VisibleCheckedListBox.SetItemChecked(index + 1, check);
				_VisibleCheckedListBox.SetSelected(index + 1, true);
			}
		}

		private void _ScrollTrackBar_Scroll(object sender, EventArgs e)
		{
			// A Scroll event comes only from user input, so setting the track bar from
			// ValueChanged does not loop back here.
			_ScrollNumericUpDown.Value = _ScrollTrackBar.Value;
		}

		private void _ScrollNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			_ScrollTrackBar.Value = (int)_ScrollNumericUpDown.Value;
		}

		private void _AddButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "実行ファイルの選択";
			dlg.Filter = "実行ファイル(*.exe)|*.exe";
			dlg.FilterIndex = 0;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The extension cell is left empty for the user to type. The action column is
				// read-only, so a path can only come from this dialog.
				_ProgramDataGridView.Rows.Add(new Object[] { "", dlg.FileName });
			}
			dlg.Dispose();
		}

		private void _DeleteButton_Click(object sender, EventArgs e)
		{
			// Selected rows are copied to a separate list first, because removing rows changes
			// SelectedRows while it is being enumerated.
			List<DataGridViewRow> rows = new List<DataGridViewRow>();
			foreach (DataGridViewRow row in _ProgramDataGridView.SelectedRows)
			{
				rows.Add(row);
			}
			foreach (DataGridViewRow row in rows)
			{
				_ProgramDataGridView.Rows.Remove(row);
			}
		}

		#endregion

		#region Detail
		private void _UserDef1NameTextBox_TextChanged(object sender, EventArgs e)
		{
			// Also runs when the UserDef1DisplayName setter assigns the text, so loading the
			// dialog writes that name into _info too.
			_info.UserDef1.SetDisplayName(_UserDef1NameTextBox.Text);
		}

		private void _UserDef2NameTextBox_TextChanged(object sender, EventArgs e)
		{
			_info.UserDef2.SetDisplayName(_UserDef2NameTextBox.Text);
		}
		#endregion
		#endregion
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// The track bar range of 10 to 100 matches the number box limits, so mirroring one value
		/// into the other stays in range.
		/// </summary>
		private void InitializeComponent()
		{
			this._CancelButton = new System.Windows.Forms.Button();
			this._OKButton = new System.Windows.Forms.Button();
			this._MainTabControl = new System.Windows.Forms.TabControl();
			this._DisplayTabPage = new System.Windows.Forms.TabPage();
			this._DownButton = new System.Windows.Forms.Button();
			this._UpButton = new System.Windows.Forms.Button();
			this._VisibleCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this._ActionTabPage = new System.Windows.Forms.TabPage();
			this._ScrollGroupBox = new System.Windows.Forms.GroupBox();
			this._ScrollNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this._ScrollTrackBar = new System.Windows.Forms.TrackBar();
			this._DoubleClicGroupBox = new System.Windows.Forms.GroupBox();
			this._RunRadioButton = new System.Windows.Forms.RadioButton();
			this._PropertyRadioButton = new System.Windows.Forms.RadioButton();
			this._ProgramTabPage = new System.Windows.Forms.TabPage();
			this._ProgramDataGridView = new System.Windows.Forms.DataGridView();
			this._ExtensionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._ActionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._DeleteButton = new System.Windows.Forms.Button();
			this._AddButton = new System.Windows.Forms.Button();
			this._DetailTabPage = new System.Windows.Forms.TabPage();
			this._UserDefGroupBox = new System.Windows.Forms.GroupBox();
			this._UserDef2NameLabel = new System.Windows.Forms.Label();
			this._UserDef1NameTextBox = new System.Windows.Forms.TextBox();
			this._UserDef2NameTextBox = new System.Windows.Forms.TextBox();
			this._UserDef1NameLabel = new System.Windows.Forms.Label();
			this._VisibleLabel = new System.Windows.Forms.Label();
			this._MainTabControl.SuspendLayout();
			this._DisplayTabPage.SuspendLayout();
			this._ActionTabPage.SuspendLayout();
			this._ScrollGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ScrollNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ScrollTrackBar)).BeginInit();
			this._DoubleClicGroupBox.SuspendLayout();
			this._ProgramTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ProgramDataGridView)).BeginInit();
			this._DetailTabPage.SuspendLayout();
			this._UserDefGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// _CancelButton
			//
			this._CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._CancelButton.Location = new System.Drawing.Point(220, 240);
			this._CancelButton.Name = "_CancelButton";
			this._CancelButton.Size = new System.Drawing.Size(75, 23);
			this._CancelButton.TabIndex = 14;
			this._CancelButton.Text = "キャンセル";
			this._CancelButton.UseVisualStyleBackColor = true;
			//
			// _OKButton
			//
			this._OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._OKButton.Location = new System.Drawing.Point(139, 240);
			this._OKButton.Name = "_OKButton";
			this._OKButton.Size = new System.Drawing.Size(75, 23);
			this._OKButton.TabIndex = 13;
			this._OKButton.Text = "OK";
			this._OKButton.UseVisualStyleBackColor = true;
			this._OKButton.Click += new System.EventHandler(this._OKButton_Click);
			//
			// _MainTabControl
			//
			this._MainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._MainTabControl.Controls.Add(this._DisplayTabPage);
			this._MainTabControl.Controls.Add(this._ActionTabPage);
			this._MainTabControl.Controls.Add(this._ProgramTabPage);
			this._MainTabControl.Controls.Add(this._DetailTabPage);
			this._MainTabControl.Location = new System.Drawing.Point(12, 12);
			this._MainTabControl.Name = "_MainTabControl";
			this._MainTabControl.SelectedIndex = 0;
			this._MainTabControl.Size = new System.Drawing.Size(283, 222);
			this._MainTabControl.TabIndex = 15;
			//
			// _DisplayTabPage
			//
			this._DisplayTabPage.Controls.Add(this._VisibleLabel);
			this._DisplayTabPage.Controls.Add(this._DownButton);
			this._DisplayTabPage.Controls.Add(this._UpButton);
			this._DisplayTabPage.Controls.Add(this._VisibleCheckedListBox);
			this._DisplayTabPage.Location = new System.Drawing.Point(4, 21);
			this._DisplayTabPage.Name = "_DisplayTabPage";
			this._DisplayTabPage.Size = new System.Drawing.Size(275, 197);
			this._DisplayTabPage.TabIndex = 5;
			this._DisplayTabPage.Text = "表示";
			this._DisplayTabPage.UseVisualStyleBackColor = true;
			//
			// _DownButton
			//
			this._DownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._DownButton.Location = new System.Drawing.Point(230, 47);
			this._DownButton.Name = "_DownButton";
			this._DownButton.Size = new System.Drawing.Size(42, 23);
			this._DownButton.TabIndex = 3;
			this._DownButton.Text = "↓(&D)";
			this._DownButton.UseVisualStyleBackColor = true;
			this._DownButton.Click += new System.EventHandler(this._DownButton_Click);
			//
			// _UpButton
			//
			this._UpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._UpButton.Location = new System.Drawing.Point(230, 18);
			this._UpButton.Name = "_UpButton";
			this._UpButton.Size = new System.Drawing.Size(42, 23);
			this._UpButton.TabIndex = 2;
			this._UpButton.Text = "↑(&U)";
			this._UpButton.UseVisualStyleBackColor = true;
			this._UpButton.Click += new System.EventHandler(this._UpButton_Click);
			//
			// _VisibleCheckedListBox
			//
			this._VisibleCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._VisibleCheckedListBox.FormattingEnabled = true;
			this._VisibleCheckedListBox.IntegralHeight = false;
			this._VisibleCheckedListBox.Location = new System.Drawing.Point(3, 23);
			this._VisibleCheckedListBox.Name = "_VisibleCheckedListBox";
			this._VisibleCheckedListBox.Size = new System.Drawing.Size(221, 171);
			this._VisibleCheckedListBox.TabIndex = 1;
			//
			// _ActionTabPage
			//
			this._ActionTabPage.Controls.Add(this._ScrollGroupBox);
			this._ActionTabPage.Controls.Add(this._DoubleClicGroupBox);
			this._ActionTabPage.Location = new System.Drawing.Point(4, 21);
			this._ActionTabPage.Name = "_ActionTabPage";
			this._ActionTabPage.Padding = new System.Windows.Forms.Padding(3);
			this._ActionTabPage.Size = new System.Drawing.Size(275, 197);
			this._ActionTabPage.TabIndex = 1;
			this._ActionTabPage.Text = "動作";
			this._ActionTabPage.UseVisualStyleBackColor = true;
			//
			// _ScrollGroupBox
			//
			this._ScrollGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._ScrollGroupBox.Controls.Add(this._ScrollNumericUpDown);
			this._ScrollGroupBox.Controls.Add(this._ScrollTrackBar);
			this._ScrollGroupBox.Location = new System.Drawing.Point(6, 76);
			this._ScrollGroupBox.Name = "_ScrollGroupBox";
			this._ScrollGroupBox.Size = new System.Drawing.Size(263, 62);
			this._ScrollGroupBox.TabIndex = 1;
			this._ScrollGroupBox.TabStop = false;
			this._ScrollGroupBox.Text = "スクロール感度";
			//
			// _ScrollNumericUpDown
			//
			this._ScrollNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._ScrollNumericUpDown.Location = new System.Drawing.Point(212, 18);
			this._ScrollNumericUpDown.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this._ScrollNumericUpDown.Name = "_ScrollNumericUpDown";
			this._ScrollNumericUpDown.Size = new System.Drawing.Size(45, 19);
			this._ScrollNumericUpDown.TabIndex = 1;
			this._ScrollNumericUpDown.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this._ScrollNumericUpDown.ValueChanged += new System.EventHandler(this._ScrollNumericUpDown_ValueChanged);
			//
			// _ScrollTrackBar
			//
			this._ScrollTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._ScrollTrackBar.LargeChange = 10;
			this._ScrollTrackBar.Location = new System.Drawing.Point(6, 18);
			this._ScrollTrackBar.Maximum = 100;
			this._ScrollTrackBar.Minimum = 10;
			this._ScrollTrackBar.Name = "_ScrollTrackBar";
			this._ScrollTrackBar.Size = new System.Drawing.Size(200, 42);
			this._ScrollTrackBar.SmallChange = 5;
			this._ScrollTrackBar.TabIndex = 0;
			this._ScrollTrackBar.TickFrequency = 10;
			this._ScrollTrackBar.Value = 10;
			this._ScrollTrackBar.Scroll += new System.EventHandler(this._ScrollTrackBar_Scroll);
			//
			// _DoubleClicGroupBox
			//
			this._DoubleClicGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._DoubleClicGroupBox.Controls.Add(this._RunRadioButton);
			this._DoubleClicGroupBox.Controls.Add(this._PropertyRadioButton);
			this._DoubleClicGroupBox.Location = new System.Drawing.Point(6, 6);
			this._DoubleClicGroupBox.Name = "_DoubleClicGroupBox";
			this._DoubleClicGroupBox.Size = new System.Drawing.Size(263, 64);
			this._DoubleClicGroupBox.TabIndex = 0;
			this._DoubleClicGroupBox.TabStop = false;
			this._DoubleClicGroupBox.Text = "ダブルクリック時の動作";
			//
			// _RunRadioButton
			//
			this._RunRadioButton.AutoSize = true;
			this._RunRadioButton.Checked = true;
			this._RunRadioButton.Location = new System.Drawing.Point(6, 18);
			this._RunRadioButton.Name = "_RunRadioButton";
			this._RunRadioButton.Size = new System.Drawing.Size(100, 16);
			this._RunRadioButton.TabIndex = 0;
			this._RunRadioButton.TabStop = true;
			this._RunRadioButton.Text = "ファイルを開く(&O)";
			this._RunRadioButton.UseVisualStyleBackColor = true;
			//
			// _PropertyRadioButton
			//
			this._PropertyRadioButton.AutoSize = true;
			this._PropertyRadioButton.Location = new System.Drawing.Point(6, 40);
			this._PropertyRadioButton.Name = "_PropertyRadioButton";
			this._PropertyRadioButton.Size = new System.Drawing.Size(82, 16);
			this._PropertyRadioButton.TabIndex = 1;
			this._PropertyRadioButton.TabStop = true;
			this._PropertyRadioButton.Text = "プロパティ(&P)";
			this._PropertyRadioButton.UseVisualStyleBackColor = true;
			//
			// _ProgramTabPage
			//
			this._ProgramTabPage.Controls.Add(this._ProgramDataGridView);
			this._ProgramTabPage.Controls.Add(this._DeleteButton);
			this._ProgramTabPage.Controls.Add(this._AddButton);
			this._ProgramTabPage.Location = new System.Drawing.Point(4, 21);
			this._ProgramTabPage.Name = "_ProgramTabPage";
			this._ProgramTabPage.Size = new System.Drawing.Size(275, 197);
			this._ProgramTabPage.TabIndex = 2;
			this._ProgramTabPage.Text = "プログラム";
			this._ProgramTabPage.UseVisualStyleBackColor = true;
			//
			// _ProgramDataGridView
			//
			this._ProgramDataGridView.AllowUserToAddRows = false;
			this._ProgramDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._ProgramDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this._ExtensionColumn,
			this._ActionColumn});
			this._ProgramDataGridView.Location = new System.Drawing.Point(0, 0);
			this._ProgramDataGridView.MultiSelect = false;
			this._ProgramDataGridView.Name = "_ProgramDataGridView";
			this._ProgramDataGridView.RowHeadersVisible = false;
			this._ProgramDataGridView.RowTemplate.Height = 21;
			this._ProgramDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._ProgramDataGridView.Size = new System.Drawing.Size(275, 163);
			this._ProgramDataGridView.TabIndex = 16;
			//
			// _ExtensionColumn
			//
			this._ExtensionColumn.HeaderText = "拡張子";
			this._ExtensionColumn.Name = "_ExtensionColumn";
			//
			// _ActionColumn
			//
			this._ActionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this._ActionColumn.HeaderText = "動作";
			this._ActionColumn.Name = "_ActionColumn";
			this._ActionColumn.ReadOnly = true;
			this._ActionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			//
			// _DeleteButton
			//
			this._DeleteButton.Location = new System.Drawing.Point(197, 169);
			this._DeleteButton.Name = "_DeleteButton";
			this._DeleteButton.Size = new System.Drawing.Size(75, 23);
			this._DeleteButton.TabIndex = 2;
			this._DeleteButton.Text = "削除(&D)";
			this._DeleteButton.UseVisualStyleBackColor = true;
			this._DeleteButton.Click += new System.EventHandler(this._DeleteButton_Click);
			//
			// _AddButton
			//
			this._AddButton.Location = new System.Drawing.Point(116, 169);
			this._AddButton.Name = "_AddButton";
			this._AddButton.Size = new System.Drawing.Size(75, 23);
			this._AddButton.TabIndex = 1;
			this._AddButton.Text = "追加(&A)";
			this._AddButton.UseVisualStyleBackColor = true;
			this._AddButton.Click += new System.EventHandler(this._AddButton_Click);
			//
			// _DetailTabPage
			//
			this._DetailTabPage.Controls.Add(this._UserDefGroupBox);
			this._DetailTabPage.Location = new System.Drawing.Point(4, 21);
			this._DetailTabPage.Name = "_DetailTabPage";
			this._DetailTabPage.Padding = new System.Windows.Forms.Padding(3);
			this._DetailTabPage.Size = new System.Drawing.Size(275, 197);
			this._DetailTabPage.TabIndex = 4;
			this._DetailTabPage.Text = "詳細";
			this._DetailTabPage.UseVisualStyleBackColor = true;
			//
			// _UserDefGroupBox
			//
			this._UserDefGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._UserDefGroupBox.Controls.Add(this._UserDef2NameLabel);
			this._UserDefGroupBox.Controls.Add(this._UserDef1NameTextBox);
			this._UserDefGroupBox.Controls.Add(this._UserDef2NameTextBox);
			this._UserDefGroupBox.Controls.Add(this._UserDef1NameLabel);
			this._UserDefGroupBox.Location = new System.Drawing.Point(3, 6);
			this._UserDefGroupBox.Name = "_UserDefGroupBox";
			this._UserDefGroupBox.Size = new System.Drawing.Size(269, 100);
			this._UserDefGroupBox.TabIndex = 12;
			this._UserDefGroupBox.TabStop = false;
			this._UserDefGroupBox.Text = "ユーザー定義";
			//
			// _UserDef2NameLabel
			//
			this._UserDef2NameLabel.AutoSize = true;
			this._UserDef2NameLabel.Location = new System.Drawing.Point(6, 52);
			this._UserDef2NameLabel.Name = "_UserDef2NameLabel";
			this._UserDef2NameLabel.Size = new System.Drawing.Size(135, 12);
			this._UserDef2NameLabel.TabIndex = 10;
			this._UserDef2NameLabel.Text = "ユーザー定義2の表示名(&2)";
			//
			// _UserDef1NameTextBox
			//
			this._UserDef1NameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._UserDef1NameTextBox.Location = new System.Drawing.Point(6, 30);
			this._UserDef1NameTextBox.Name = "_UserDef1NameTextBox";
			this._UserDef1NameTextBox.Size = new System.Drawing.Size(257, 19);
			this._UserDef1NameTextBox.TabIndex = 9;
			this._UserDef1NameTextBox.TextChanged += new System.EventHandler(this._UserDef1NameTextBox_TextChanged);
			//
			// _UserDef2NameTextBox
			//
			this._UserDef2NameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._UserDef2NameTextBox.Location = new System.Drawing.Point(6, 67);
			this._UserDef2NameTextBox.Name = "_UserDef2NameTextBox";
			this._UserDef2NameTextBox.Size = new System.Drawing.Size(257, 19);
			this._UserDef2NameTextBox.TabIndex = 11;
			this._UserDef2NameTextBox.TextChanged += new System.EventHandler(this._UserDef2NameTextBox_TextChanged);
			//
			// _UserDef1NameLabel
			//
			this._UserDef1NameLabel.AutoSize = true;
			this._UserDef1NameLabel.Location = new System.Drawing.Point(6, 15);
			this._UserDef1NameLabel.Name = "_UserDef1NameLabel";
			this._UserDef1NameLabel.Size = new System.Drawing.Size(135, 12);
			this._UserDef1NameLabel.TabIndex = 8;
			this._UserDef1NameLabel.Text = "ユーザー定義1の表示名(&1)";
			//
			// _VisibleLabel
			//
			this._VisibleLabel.AutoSize = true;
			this._VisibleLabel.Location = new System.Drawing.Point(3, 8);
			this._VisibleLabel.Name = "_VisibleLabel";
			this._VisibleLabel.Size = new System.Drawing.Size(118, 12);
			this._VisibleLabel.TabIndex = 0;
			this._VisibleLabel.Text = "列の表示とその順番(&V)";
			//
			// OptionForm
			//
			this.AcceptButton = this._OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._CancelButton;
			this.ClientSize = new System.Drawing.Size(307, 275);
			this.ControlBox = false;
			this.Controls.Add(this._MainTabControl);
			this.Controls.Add(this._OKButton);
			this.Controls.Add(this._CancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "OptionForm";
			this.ShowInTaskbar = false;
			this.Text = "オプション";
			this._MainTabControl.ResumeLayout(false);
			this._DisplayTabPage.ResumeLayout(false);
			this._DisplayTabPage.PerformLayout();
			this._ActionTabPage.ResumeLayout(false);
			this._ScrollGroupBox.ResumeLayout(false);
			this._ScrollGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ScrollNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ScrollTrackBar)).EndInit();
			this._DoubleClicGroupBox.ResumeLayout(false);
			this._DoubleClicGroupBox.PerformLayout();
			this._ProgramTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ProgramDataGridView)).EndInit();
			this._DetailTabPage.ResumeLayout(false);
			this._UserDefGroupBox.ResumeLayout(false);
			this._UserDefGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
