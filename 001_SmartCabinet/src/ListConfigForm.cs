using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartCabinet
{
	public partial class ListConfigForm : Form
	{
		#region フィールド
		List<string> _list = new List<string>();
		#endregion
		#region メソッド
		/// <summary>
		/// コンストラクタ
		/// デザイナ用のデフォルトコンストラクタ
		/// </summary>
		public ListConfigForm()
		{
			InitializeComponent();
		}
		public void Add(string s)
		{
			// A null separator array splits on any whitespace, and RemoveEmptyEntries drops the
			// blanks between repeated spaces.
			var ss = s.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			foreach (var item in ss)
			{
				// Entries already in the list, including ones added earlier in this same call, are
				// skipped.
				if(CheckString(item))
				{
					_list.Add(item);
					AddList(item);
				}
			}
		}
		void AddList(string s)
		{
			var label = new Label();
			var linkLabel = new LinkLabel();

			label.Text = s;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label.Dock = DockStyle.Fill;

			linkLabel.Text = "削除(&D)";
			linkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			linkLabel.Dock = DockStyle.Fill;
			var link = linkLabel.Links.Add(0, linkLabel.Text.Length);
			linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(link_LinkClicked);

			// The entry text is the key used to remove it, which works because CheckString keeps
			// entries unique.
			link.LinkData = s;

			// RowCount starts at 1, so after the increment the new entry goes in row RowCount - 2;
			// the last row always stays empty. The new row gets an AutoSize style of its own, so each
			// entry stays one line high and the empty last row, the last styled one, takes the spare height.
			_ListTableLayoutPanel.RowCount++;
			_ListTableLayoutPanel.RowStyles.Add(new RowStyle());
			_ListTableLayoutPanel.Controls.Add(label, 0, _ListTableLayoutPanel.RowCount - 2);
			_ListTableLayoutPanel.Controls.Add(linkLabel, 1, _ListTableLayoutPanel.RowCount - 2);
		}
		bool CheckString(string s)
		{
			if(!string.IsNullOrEmpty(s) && !_list.Contains(s))
			{
				return true;
			}
			return false;
		}
		void RefleshList()
		{
			// Disposing each old label and link also takes it out of the table, which leaves the
			// table empty for the rebuild.
			while (_ListTableLayoutPanel.Controls.Count > 0)
				_ListTableLayoutPanel.Controls[0].Dispose();
			// Reset to the single empty row that AddList expects before re-adding every entry.
			_ListTableLayoutPanel.RowCount = 1;
			for(int i = 0 ; i < _list.Count ; i++)
			{
				AddList(_list[i]);
			}
		}
		private void _OKButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		private void _AddButton_Click(object sender, EventArgs e)
		{
			Add(_AddTextBox.Text);
		}
		void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string s = (string)e.Link.LinkData;
			_list.Remove(s);
			RefleshList();
		}
		#endregion
	}
}
