/*
 * Edits a FileObject through this dialog. Setting FileObject copies the object's fields into the
 * controls, and reading it copies the controls back into the same stored object before returning
 * it. Between those two steps the controls are the only copy of the edits: tags and keywords exist
 * as Label controls in their flow panels, and the display colour exists as the colour button's
 * BackColor. The two edit links change those panels through a ListConfigForm, and only the OK
 * button sets DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using SmartCabinet;


namespace SmartCabinet
{
    public partial class PropertyForm : Form
    {
        /// <summary>
        /// Starts with an empty object, so reading FileObject before it is set still returns a
        /// value, filled from the controls' designer defaults.
        /// </summary>
        FileObject _file = new FileObject();
        public FileObject FileObject
        {
            get
            {
                // Runs on every read, whatever the dialog result, so the returned object always
                // reflects the controls at that moment.
                this.SaveFileObject();
                return _file;
            }
            set
            {
                // Assigned before loading because LoadFileObject reads the fields through _file.
                _file = value;
                this.LoadFileObject();
            }
        }


        public string UserDef1DisplayName
        {
            set
            {
                // Keeps the Alt mnemonic of the designer text; for example, "Memo" becomes
                // "Memo(&1)".
                _UserDef1Label.Text = value + "(&1)";
            }
        }
        public string UserDef2DisplayName
        {
            set
            {
                _UserDef2Label.Text = value + "(&2)";
            }
        }


        public PropertyForm()
        {
            InitializeComponent();
        }

        private void SetTag(List<string> tags)
        {
            // The old tag labels are disposed first. Clearing then removes the edit link too, so it
            // is added back after the tags and always sits last.
            while (_TagFlowLayoutPanel.Controls.Count > 1)
                _TagFlowLayoutPanel.Controls[0].Dispose();
            _TagFlowLayoutPanel.Controls.Clear();
            Label lbl;
            foreach (string item in tags)
            {
                lbl = new Label();
                lbl.Text = item;
                // Sizing each label to its text lets the flow panel pack the tags side by side.
                lbl.Width = lbl.PreferredWidth;
                this._TagFlowLayoutPanel.Controls.Add(lbl);
            }
            _TagFlowLayoutPanel.Controls.Add(_TagLinkLabel);
        }
        /// <summary>
        /// Matches the exact type Label, so the LinkLabel edit link, which derives from Label, is
        /// not returned as a tag. The tags come back in panel order, which is the order SetTag
        /// added them.
        /// </summary>
        private List<string> GetTag()
        {
            List<string> tags = new List<string>();
            foreach (Control ctrl in _TagFlowLayoutPanel.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    tags.Add(ctrl.Text);
                }
            }
            return tags;
        }
        private void SetKeyword(List<string> keywords)
        {
            // Same layout as the tags: the old keyword labels disposed, keyword labels first, then
            // the edit link re-added at the end.
            while (_KeywordFlowLayoutPanel.Controls.Count > 1)
                _KeywordFlowLayoutPanel.Controls[0].Dispose();
            _KeywordFlowLayoutPanel.Controls.Clear();
            Label lbl;
            foreach (string item in keywords)
            {
                lbl = new Label();
                lbl.Text = item;
                lbl.Width = lbl.PreferredWidth;
                this._KeywordFlowLayoutPanel.Controls.Add(lbl);
            }
            _KeywordFlowLayoutPanel.Controls.Add(_KeywordLinkLabel);
        }
        /// <summary>
        /// Reads keywords the same way as GetTag, so the keyword edit link is not returned either.
        /// </summary>
        private List<string> GetKeyword()
        {
            List<string> keywords = new List<string>();
            foreach (Control ctrl in _KeywordFlowLayoutPanel.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    keywords.Add(ctrl.Text);
                }
            }
            return keywords;
        }


        private void LoadFileObject()
        {
            if (_file.DisplayIcon != null)
            {
                _IconPictureBox.Image = _file.DisplayIcon.ToBitmap();
            }
            else
            {
                // A file with no icon shows the PictureBox's error image instead of leaving the
                // previous image.
                _IconPictureBox.Image = _IconPictureBox.ErrorImage;
            }
            _PathTextBox.Text = _file.Path;
            _DisplayNameTextBox.Text = _file.DisplayName;
            // The designer limits this control to 0 through 10, so an Importance outside that
            // range makes this assignment throw ArgumentOutOfRangeException.
            this._ImportanceNumericUpDown.Value = _file.Importance;
            this._DisplayColorButton.BackColor = _file.DisplayColor;
            this._CommentTextBox.Text = _file.Comment;
            this._TitleTextBox.Text = _file.Title;
            this._AuthorTextBox.Text = _file.Author;
            this._JournalTextBox.Text = _file.Journal;
            this._AgeTextBox.Text = _file.Age;
            this._VolumeTextBox.Text = _file.Volume;
            this._PageTextBox.Text = _file.Page;
            this._UserDef1TextBox.Text = _file.UserDef1;
            this._UserDef2TextBox.Text = _file.UserDef2;
            this.SetTag(_file.Tag);
            this.SetKeyword(_file.Keyword);
        }
        private void SaveFileObject()
        {
            // The path box is read-only, so this writes back the path that LoadFileObject showed.
            _file.Path = _PathTextBox.Text;
            _file.DisplayName = this._DisplayNameTextBox.Text;
            // The NumericUpDown value is a decimal, so it is cast to the int field here.
            _file.Importance = (int)this._ImportanceNumericUpDown.Value;
            _file.DisplayColor = this._DisplayColorButton.BackColor;
            _file.Comment = this._CommentTextBox.Text;
            _file.Title = this._TitleTextBox.Text;
            _file.Author = this._AuthorTextBox.Text;
            _file.Journal = this._JournalTextBox.Text;
            _file.Age = this._AgeTextBox.Text;
            _file.Volume = this._VolumeTextBox.Text;
            _file.Page = this._PageTextBox.Text;
            _file.UserDef1 = this._UserDef1TextBox.Text;
            _file.UserDef2 = this._UserDef2TextBox.Text;
            _file.Tag = this.GetTag();
            _file.Keyword = this.GetKeyword();
        }
        private void _OKButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK. The Cancel button gets
            // its result from the designer instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        private void _DisplayColorButton_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only the button takes the colour; the object gets it from the button when the
                // dialog is confirmed, so Cancel leaves it unchanged.
                this._DisplayColorButton.BackColor = dlg.Color;
            }
            dlg.Dispose();
        }


        private void _TagLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the tags as they are shown in the panel, which may already include unsaved
            // edits. On OK the panel is rebuilt from the edited list; otherwise the panel is left
            // untouched.
            ListConfigForm frm = new ListConfigForm();
            frm.List = this.GetTag();
            frm.Text = "タグの編集";
            frm.ListLabelText = "現在のタグ";
            frm.AddLabelText = "追加するタグ(&T) (スペースで区切ることで複数追加可能)";
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The list is read while the edit form still exists, before it is disposed below.
                SetTag(frm.List);
            }
            frm.Dispose();
        }
        private void _KeywordLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Works like the tag editor, but on the keyword panel.
            ListConfigForm frm = new ListConfigForm();
            frm.List = this.GetKeyword();
            frm.Text = "キーワードの編集";
            frm.ListLabelText = "現在のキーワード";
            frm.AddLabelText = "追加するキーワード(&K)  (スペースで区切ることで複数追加可能)";
            if (frm.ShowDialog() == DialogResult.OK)
            {
                SetKeyword(frm.List);
            }
            frm.Dispose();
        }
    }
}
