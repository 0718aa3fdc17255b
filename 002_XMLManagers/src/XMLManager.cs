/*
 * Keeps one XmlDocument and a current node, and reads and writes named values under that node.
 * SaveData and LoadData pick the first operator in a static list, shared by every manager, whose
 * IsTarget accepts the value's type; otherwise they fall back to the default operator. Groups are
 * direct children of the root element marked Type="Group", and MoveGroup or CreateGroup changes
 * which node later saves and loads use. Initialize must run, through the path constructor or
 * directly, before data or group calls, since it creates or loads the document and sets the
 * current node.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace XMLManagers
{
    /// <summary>
    /// XMLデータを管理するためのクラスです
    /// </summary>
    public class XMLManager
    {
        private XmlDocument _doc = new XmlDocument();
        /// <summary>
        /// Default folder for relative paths. Open and Export set the process working directory to
        /// it before touching files.
        /// </summary>
        private string _directory = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// Static, so a handler added once is raised for every manager that opens a file whose
        /// version differs.
        /// </summary>
        private static VoidEventHandler _old_version_opened;
        /// <summary>
        /// Shared by all managers in the process. Adding or removing an operator changes how every
        /// manager saves and loads.
        /// </summary>
        private static List<ISerializeOperator> _operaters = new List<ISerializeOperator>();
        /// <summary>
        /// The node that SaveData, LoadData, RemoveData and GetNames work under. It stays null
        /// until Initialize creates or loads a document.
        /// </summary>
        private XmlNode _node;
        private bool _initialized;
        /// <summary>
        /// Used only when no operator in the list accepts the type, and always for the
        /// static-member save and load.
        /// </summary>
        private static SerializeDefaultOperator _last_operater = new SerializeDefaultOperator();
        /// <summary>
        /// Element name for the root that Create writes. Loaded files keep whatever root name they
        /// contain.
        /// </summary>
        private string _root = "XMLManager";
        private string _path;

        /// <summary>
        /// データをシリアライズする際に使われるシリアライザのリストを取得します
        /// </summary>
        public static List<ISerializeOperator> Operaters
        {
            // Returns the live list itself, not a copy.
            get { return _operaters; }
        }
        
        /// <summary>
        /// 異なるバージョンのデータを開いた時に生じるイベント
        /// </summary>
        public static event VoidEventHandler OldVersionOpening
        {
            add
            {
                _old_version_opened += value;
            }
            remove
            {
                _old_version_opened -= value;
            }
        }

        /// <summary>
        /// 異なるバージョンのデータを開いた時に生じるイベントを発生させます
        /// </summary>
        /// <param name="manager"></param>
        private static void OnOldVersionOpening(XMLManager manager)
        {
            if (_old_version_opened!=null)
            {
                _old_version_opened(manager);
            }
        }

        /// <summary>
        /// このクラスのコンストラクタ
        /// </summary>
        static XMLManager()
        {
            // SaveData and LoadData try operators by list index, so this call order, not the
            // Priority values, decides which operator wins when several accept a type.
            SerializePrimitiveOperator.Activate();
            SerializeEnumOperator.Activate();
            SerializeArrayOperator.Activate();
            SerializeListOperator.Activate();
            SerializeDictionaryOperator.Activate();
            SerializeColorOperator.Activate();
            SerializeSelfOperator.Activate();
        }

        /// <summary>
        /// XMLのドキュメントを取得します
        /// </summary>
        public XmlDocument Document
        {
            get { return _doc; }
        }

        /// <summary>
        /// 保存されているデータのバージョンを取得します
        /// </summary>
        public string DataVersion
        {
            // GetAttribute returns an empty string when the root has no version attribute.
            get { return _doc.DocumentElement.GetAttribute("version"); }
        }

        /// <summary>
        /// マネージャのバージョンを取得します
        /// </summary>
        public string ManagerVersion
        {
            // Must equal the version that Create writes, or every file this manager saved would
            // raise the old-version event when reopened.
            get { return "1.0"; }
        }

        /// <summary>
        /// マネージャが初期化済みかどうかを取得します
        /// </summary>
        public bool IsInitialized
        {
            get { return _initialized; }
        }

        /// <summary>
        /// データの場所のデフォルトフォルダを指定/取得します
        /// </summary>
        public string DirectoryPath
        {
            get { return _directory; }
            set { _directory = value; }
        }

        /// <summary>
        /// ファイルへのパスを取得します
        /// </summary>
        public string FilePath
        {
            get { return _path; }
        }

        /// <summary>
        /// 現在のグループ名を取得/指定します
        /// </summary>
        public string CurrentGroupName
        {
            get 
            {
                if (_node!=null)
                {
                    return _node.Name;
                }
                return null;
            }
            // The root reports its element's name, which stands for the root when set back.
            set { MoveGroup(value == _doc.DocumentElement.Name ? "" : value); }
        }

        /// <summary>
        /// 現在のノードを取得します
        /// </summary>
        public XmlNode CurrentNode
        {
            get { return _node; }
        }

        /// <summary>
        /// この <see cref="XMLManager"/> クラスのインスタンスを初期化します
        /// </summary>
        public XMLManager()
        {
        }

        /// <summary>
        /// 指定パスから初期化します
        /// </summary>
        /// <param name="path"></param>
        public XMLManager(string path)
        {
            Initialize(path);
        }

        /// <summary>
        /// ドキュメントを生成します
        /// </summary>
        private void Create()
        {
            // Replaces the whole document in memory only. The path is unchanged and nothing is
            // written to disk until Export.
            _doc = new XmlDocument();
            // The declaration marks the document as version 1.0, UTF-8 and standalone.
            _doc.AppendChild(_doc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
            _doc.AppendChild(_doc.CreateElement(_root));
            _doc.DocumentElement.SetAttribute("version", "1.0");
            _node = _doc.DocumentElement;
        }

        /// <summary>
        /// ファイルを開いて、ドキュメントにセットします
        /// </summary>
        /// <param name="path">ファイルへのパス</param>
        /// <returns>ファイルが無かった場合はfalseが返ります</returns>
        private bool Open(string path)
        {
            // This changes the working directory of the whole process, so a relative path such as
            // "ex.xml" resolves against _directory.
            Environment.CurrentDirectory = _directory;
            // For a missing file the current document, node and path are left as they were, and
            // the caller decides what to do.
            if (!System.IO.File.Exists(path))
            {
                return false;
            }
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            _doc.XmlResolver = null;
            _doc.Load(path);
            _node = _doc.DocumentElement;
            _path = path;
            // A file with no version attribute reads as "", which differs from "1.0" and so also
            // raises the event.
            if (DataVersion!=ManagerVersion)
            {
                OnOldVersionOpening(this);
            }
            return true;
        }

        /// <summary>
        /// マネージャを指定パスで初期化します
        /// </summary>
        /// <param name="path"></param>
        /// <returns>一時的な保存モードとして作成された場合はfalse、ファイルから読み込んだ場合はtrueが返ります</returns>
        public bool Initialize(string path)
        {
            // The path is stored before Open so that Export() later writes to it even when the
            // file did not exist yet.
            _path = path;
            _initialized = true;
            if (Open(path))
            {
                return true;
            }
            else
            {
                // A missing file gives an empty in-memory document that reaches disk only on
                // Export.
                Create();
                return false;
            }
        }

        /// <summary>
        /// コンフィグファイルを出力します
        /// </summary>
        /// <param name="path">出力するファイルへのパス</param>
        public void Export(string path)
        {
            Environment.CurrentDirectory = _directory;
            string dirPath = Path.GetDirectoryName(path);
            // Path.GetDirectoryName("ex.xml") is "", so a bare file name needs no folder. For
            // "data\ex.xml" the data folder is created under _directory first.
            if (dirPath!="")
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
            }
            _doc.Save(path);
        }

        /// <summary>
        /// コンフィグファイルを出力します
        /// </summary>
        public void Export()
        {
            Export(_path);
        }

        /// <summary>
        /// コンフィグファイルを入力します
        /// </summary>
        /// <param name="path"></param>
        /// <returns>ファイルが無い場合はfalse</returns>
        public bool Inport(string path)
        {
            // On success this replaces the document, makes the root current and makes this path
            // the one Export() uses. A missing file changes nothing.
            return Open(path);
        }

        /// <summary>
        /// コンフィグファイルを入力します
        /// </summary>
        /// <returns>ファイルが無い場合はfalse</returns>
        public bool Inport()
        {
            return Open(_path);
        }

        /// <summary>
        /// データを保存します
        /// </summary>
        /// <param name="data">保存するデータ</param>
        /// <param name="name"></param>
        public void SaveData(object data, string name)
        {
            // Removes the first child of the current node with this name, so saving twice under
            // one name replaces the value instead of duplicating it.
            RemoveData(name);
            SaveData(data, name, _node);
        }

        /// <summary>
        /// データを保存します
        /// </summary>
        /// <param name="data">保存するデータ</param>
        /// <param name="name"></param>
        /// <param name="parent">データを入れる親ノード</param>
        public void SaveData(object data, string name, XmlNode parent)
        {
            // Nothing is written for null, so a later load finds no node and returns its default.
            if (data == null)
            {
                return;
            }
            Type type = data.GetType();
            // The name must be a valid XML element name, since CreateElement throws otherwise. The
            // operators name children after type names such as Int32, which are valid.
            XmlElement node = _doc.CreateElement(name);
            // The element is attached before an operator fills it, so any nested SaveData calls
            // write into a node that is already in the document.
            parent.AppendChild(node);
            for (int i = 0; i < _operaters.Count; i++)
            {
                if (_operaters[i].IsTarget(type))
                {
                    _operaters[i].SerializeData(this, data, node);
                    return;
                }
            }
            // Reached only when no operator in the list accepted the type.
            _last_operater.SerializeData(this, data, node);
        }

        /// <summary>
        /// データを読み込みます
        /// </summary>
        /// <typeparam name="Data"></typeparam>
        /// <param name="name">名前</param>
        /// <param name="def">デフォルトのデータ</param>
        /// <returns></returns>
        public Data LoadData<Data>(string name, Data def)
        {
            // _node[name] is the first child element of the current node with that name. For
            // example, LoadData<int>("count", 5) returns 5 when there is no <count>.
            return LoadData<Data>(_node[name], (object)def);
        }

        /// <summary>
        /// データを読み込みます
        /// </summary>
        /// <typeparam name="Data"></typeparam>
        /// <param name="node">保存されているノード</param>
        /// <param name="def">デフォルトのデータ</param>
        /// <returns></returns>
        public Data LoadData<Data>(XmlNode node, object def)
        {
            // The result is cast to Data, so an operator that returns another type causes an
            // InvalidCastException here.
            return (Data)LoadData(typeof(Data), node, def);
        }

        /// <summary>
        /// データを読み込みます
        /// </summary>
        /// <param name="type">データの型</param>
        /// <param name="node">保存されているノード</param>
        /// <param name="def">デフォルトのデータ</param>
        /// <returns></returns>
        public object LoadData(Type type, XmlNode node, object def)
        {
            // A missing node returns def without asking any operator.
            if (node!=null)
            {
                for (int i = 0; i < _operaters.Count; i++)
                {
                    if (_operaters[i].IsTarget(type))
                    {
                        return _operaters[i].DeserializeData(this, type, node, def);
                    }
                }
                return _last_operater.DeserializeData(this, type, node, def);
            }
            return def;
        }

        /// <summary>
        /// 静的なデータを保存します
        /// </summary>
        /// <typeparam name="Data">データ（または型）</typeparam>
        /// <param name="name">名前</param>
        public void SaveStaticData<Data>(string name)
        {
            RemoveData(name);
            XmlElement node = _doc.CreateElement(name);
            _node.AppendChild(node);
            // The type itself, not an instance, is passed on, so this stores the type's members
            // rather than an object's.
            _last_operater.SerializeStaticData(this, typeof(Data), node);
        }

        /// <summary>
        /// 静的なデータを読み込みます
        /// </summary>
        /// <typeparam name="Data">データ（または型）</typeparam>
        /// <param name="name">名前</param>
        /// <returns></returns>
        public bool LoadStaticData<Data>(string name)
        {
            // Only the first direct child of the current node with this name is used. The return
            // value tells whether such a child was found.
            XmlNodeList nodeList = _node.ChildNodes;
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList[i].Name == name)
                {
                    _last_operater.DeserializeStaticData(this, typeof(Data), nodeList[i]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// データを削除します
        /// </summary>
        /// <param name="name">名前</param>
        /// <returns></returns>
        public bool RemoveData(string name)
        {
            // Only direct children of the current node are searched, and at most one of them is
            // removed.
            XmlNodeList nodeList = _node.ChildNodes;
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList[i].Name == name)
                {
                    _node.RemoveChild(nodeList[i]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 子ノードの名前を取得します
        /// </summary>
        /// <returns>子ノードの名前を入れた配列</returns>
        public string[] GetNames()
        {
            return GetNames(_node);
        }

        /// <summary>
        /// 指定したノードの子ノードの名前を取得します
        /// </summary>
        /// <param name="node">対象のノード</param>
        /// <returns>子ノードの名前を入れた配列</returns>
        public string[] GetNames(XmlNode node)
        {
            List<string> ret = new List<string>();
            foreach (XmlNode chNode in node.ChildNodes)
            {
                ret.Add(chNode.Name);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// 現在選択中のノードの子ノードを画面に表示します
        /// </summary>
        /// <param name="editable">表示対象中のデータを変更できるか</param>
        public void ShowData(bool editable)
        {
            // Shows only the current node's subtree. The dialog is modal, so this call blocks
            // until the window closes.
            XMLViewForm viewForm = new XMLViewForm(_node);
            viewForm.Text = _node.Name;
            viewForm.NodeEditable = editable;
            viewForm.ShowDialog();
            viewForm.Dispose();
            // Always writes to the stored path afterwards, so label edits and any unsaved changes
            // reach the file.
            Export();
        }

        /// <summary>
        /// 新規のグループを作ります
        /// </summary>
        /// <param name="name">ノード名</param>
        /// <returns></returns>
        public bool CreateGroup(string name)
        {
            return CreateGroup(name, false);
        }

        /// <summary>
        /// 新規のグループを作ります
        /// </summary>
        /// <param name="name">ノード名</param>
        /// <param name="move">現在のグループを、作成したグループに移動</param>
        /// <returns></returns>
        public bool CreateGroup(string name, bool move)
        {
            // Groups always go directly under the root, never under the current group. Only an
            // element marked Type="Group" counts as existing, so a plain value with the same name
            // does not stop creation.
            if (!ExistGroup(name))
            {
                XmlElement elem = _doc.CreateElement(name);
                elem.SetAttribute("Type", "Group");
                _doc.DocumentElement.AppendChild(elem);
                if (move)
                {
                    _node = elem;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 指定の名前のグループを削除します
        /// </summary>
        /// <param name="name">対象のグループ</param>
        /// <param name="withChildren">子ノードも一緒に削除するか</param>
        /// <returns></returns>
        public bool RemoveGrope(string name, bool withChildren)
        {
            XmlNode node = this.GetGroup(name);
            if (node==null)
            {
                return false;
            }
            if (withChildren)
            {
                _doc.DocumentElement.RemoveChild(node);
            }
            else
            {
                // The children are copied into a list first, because appending a node to the root
                // moves it out of ChildNodes and would change the live list while it is being
                // read.
                List<XmlNode> children = new List<XmlNode>();
                foreach (XmlNode chNode in node.ChildNodes)
                {
                    children.Add(chNode);
                }
                foreach (XmlNode chNode in children)
                {
                    // Without withChildren, the group's contents move to the end of the root
                    // before the empty group is removed.
                    _doc.DocumentElement.AppendChild(chNode);
                }
                _doc.DocumentElement.RemoveChild(node);
            }
            // Removing the current group makes the root current, so later data reaches the document.
            if (node == _node)
            {
                _node = _doc.DocumentElement;
            }
            return true;
        }

        /// <summary>
        /// 指定の名前のグループが存在するかどうかを確認します
        /// </summary>
        /// <param name="name">グループ名</param>
        /// <returns></returns>
        public bool ExistGroup(string name)
        {
            if (GetGroup(name) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// グループに移動して、無い場合はそのグループを作成して移動します
        /// </summary>
        /// <param name="name">グループ名</param>
        /// <returns></returns>
        public bool MoveGroup(string name)
        {
            return MoveGroup(name, true);
        }

        /// <summary>
        /// グループに移動して、無い場合はそのグループを作成して移動します
        /// </summary>
        /// <param name="name">グループ名</param>
        /// <param name="create">指定したグループが無い場合、新たに作成</param>
        /// <returns>指定したグループが無い場合はfalse</returns>
        public bool MoveGroup(string name, bool create)
        {
            // A null or empty name resolves to the root element, so MoveGroup("") returns to the
            // root.
            XmlNode node = GetGroup(name);
            if (node==null)
            {
                if (create)
                {
                    // A new group is created under the root and becomes current.
                    this.CreateGroup(name, true);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            _node = node; 
            return true;
        }

        /// <summary>
        /// 指定の名前のグループノードを取得します
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private XmlNode GetGroup(string name)
        {
            // Null and "" both mean the root. This is how MoveGroup("") and the CurrentGroupName
            // setter return to it.
            if (name == null || name == "")
            {
                return _doc.DocumentElement;
            }
            // Only direct children of the root are searched; nested groups are never found.
            foreach (XmlNode node in _doc.DocumentElement.ChildNodes)
            {
                XmlElement elem = node as XmlElement;
                if (elem != null)
                {
                    // Elements are matched by the Type="Group" marker and then by name, and the
                    // first match wins.
                    if (elem.GetAttribute("Type") == "Group")
                    {
                        if (elem.Name == name)
                        {
                            return node;
                        }
                    }
                }
            }
            return null;
        }
    }
}
