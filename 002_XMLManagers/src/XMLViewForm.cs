/*
 * Shows an XML subtree in a TreeView dialog. Element nodes become tree nodes labelled with the
 * element name. Text nodes become leaves labelled with their text and tagged with the XmlNode
 * itself. Only tagged leaves may be renamed, and a finished edit is written back into that
 * XmlNode. Attributes are not shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace XMLManagers
{
    /// <summary>
    /// XMLノードを表示するためのビューフォームクラス
    /// </summary>
    public class XMLViewForm : Form
    {
        private IContainer components;
        protected TreeView _XMLTreeView;

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree is anchored on all four sides so it resizes with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this._XMLTreeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // _XMLTreeView
            // 
            this._XMLTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._XMLTreeView.Location = new System.Drawing.Point(0, 0);
            this._XMLTreeView.Name = "_XMLTreeView";
            this._XMLTreeView.Size = new System.Drawing.Size(292, 373);
            this._XMLTreeView.TabIndex = 0;
            this._XMLTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this._XMLTreeView_AfterLabelEdit);
            this._XMLTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this._XMLTreeView_BeforeLabelEdit);
            // 
            // XMLViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 373);
            this.Controls.Add(this._XMLTreeView);
            this.Name = "XMLViewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "XMLViewForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// すでにノードとして登録されている項目を編集するかを指定/取得します
        /// </summary>
        public bool NodeEditable
        {
            // Maps straight to the tree's LabelEdit. When it is false, no label can be edited at
            // all; when it is true, the BeforeLabelEdit handler still limits editing to text
            // leaves.
            get { return _XMLTreeView.LabelEdit; }
            set { _XMLTreeView.LabelEdit = value; }
        }

        /// <summary>
        /// クラスのコンストラクタ
        /// </summary>
        public XMLViewForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// クラスのコンストラクタ（ノードを指定して生成）
        /// </summary>
        /// <param name="root">表示したいXMLノード</param>
        public XMLViewForm(XmlNode root)
        {
            InitializeComponent();
            LoadXML(root);
        }

        /// <summary>
        /// クラスのコンストラクタ（XMLドキュメントを指定して生成）
        /// </summary>
        /// <param name="doc">表示したいXMLドキュメント</param>
        public XMLViewForm(XmlDocument doc)
        {
            InitializeComponent();
            LoadXML(doc);
        }

        /// <summary>
        /// クラスのコンストラクタ（XMLファイルへのパスで生成）
        /// </summary>
        /// <param name="path"></param>
        public XMLViewForm(string path)
        {
            InitializeComponent();
            LoadXML(path);
        }

        /// <summary>
        /// XMLノードをウインドウに表示します
        /// </summary>
        /// <param name="root">表示したいXMLノード</param>
        public void LoadXML(XmlNode root)
        {
            // BeginUpdate and EndUpdate stop repainting while the tree is built. Each call adds
            // another root node and does not clear the earlier ones.
            _XMLTreeView.BeginUpdate();
            _XMLTreeView.Nodes.Add(XMLToTree(root));
            _XMLTreeView.EndUpdate();
        }

        /// <summary>
        /// XMLドキュメントをウインドウに表示します
        /// </summary>
        /// <param name="doc">表示したいXMLドキュメント</param>
        public void LoadXML(XmlDocument doc)
        {
            LoadXML((XmlNode)doc.DocumentElement);
        }

        /// <summary>
        /// XMLファイルのノードをウインドウに表示します
        /// </summary>
        /// <param name="path">XMLファイルへのパス</param>
        public void LoadXML(string path)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(path);
            LoadXML(doc);
        }

        /// <summary>
        /// XMLノードをツリーノードに変換します
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        protected TreeNode XMLToTree(XmlNode node)
        {
            TreeNode ret = new TreeNode();
            // Node types other than Element and Text, such as comments or CDATA sections, give an
            // unlabelled tree node with no Tag, which cannot be edited.
            switch (node.NodeType)
            {
                case XmlNodeType.Element:
                    ret.Text = node.Name;
                    foreach (XmlNode chNode in node.ChildNodes)
                    {
                        ret.Nodes.Add(XMLToTree(chNode));
                    }
                    break;
                case XmlNodeType.Text:
                    ret.Text = node.InnerText;
                    // The Tag marks the leaf as editable and keeps the link back to the XmlNode
                    // that the edit updates.
                    ret.Tag = node;
                    break;
            }
            return ret;
        }

        private void _XMLTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Nodes without a Tag are element names, and renaming them is cancelled before the
            // edit box opens.
            if (e.Node.Tag == null)
            {
                e.CancelEdit = true;
            }
        }

        private void _XMLTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // This writes into the live document. The change reaches disk only when the owner
            // saves, as ShowData does after the dialog closes. A cancelled or unchanged edit has
            // no label and leaves the text as it is.
            if (e.Node.Tag != null && e.Label != null)
            {
                XmlNode node = (XmlNode)e.Node.Tag;
                node.InnerText = e.Label;
            }
        }
    }
}
