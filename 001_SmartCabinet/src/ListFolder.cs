/*
 * Models a folder node in a cabinet tree. It holds child cabinets and mirrors each parent–child
 * link into a TreeNode hierarchy and a ToolStripMenuItem drop-down. It also exposes every file
 * found beneath it as one flat list with no duplicates. AddChild, SetParent, ReleaseParent and
 * RemoveChild call one another to keep the children list, the tree nodes and the menu items in
 * step. Files are not stored here: GetAllFiles gathers them from List children directly and from
 * Folder children recursively into a FileList, and the nested enumerator works over a snapshot of
 * that list. Sort column, direction, scroll row and selected indexes are only stored and handed
 * back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartCabinet.Properties;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
namespace SmartCabinet
{
    /// <summary>
    /// ファイルキャビネットの本体クラス
    /// </summary>
    public class ListFolder
        : ITreeFileCabinet
    {
        /// <summary>
        /// Eumeratorの実装
        /// （外から直接参照されることはない）
        /// </summary>
        private class CabinetObjectEnumerator
            : IEnumerator<FileObject>
        {
            /// <summary>
            /// 対象とするファイルのキャビネット
            /// </summary>
            private ListFolder _cabinet;

            /// <summary>
            /// 検索結果含むリスト
            /// </summary>
            private FileList _files;

            /// <summary>
            /// 今いるインデックス
            /// </summary>
            private int _index = -1;

            /// <summary>
            /// 現在見ているFileObjectを返す
            /// （型付保証あり）
            /// </summary>
            public FileObject Current
            {
                get
                {
                    // Indexes the snapshot taken at the last Reset; before the first MoveNext the
                    // index is -1, so Current only refers to a file after MoveNext has returned
                    // true.
                    return this._files[this._index];
                }
            }

            /// <summary>
            /// 現在見ているFileObjectを返す
            /// （型付保証なし）
            /// </summary>
            object IEnumerator.Current
            {
                get
                {
                    // Same lookup as the typed Current, returned as object for non-generic
                    // enumeration.
                    return this._files[this._index];
                }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CabinetObjectEnumerator( ListFolder cabinet )
            {
                this._cabinet = cabinet;
                // Reset both loads the file snapshot and positions the index before the first
                // element, so a new enumerator is ready for MoveNext.
                this.Reset();
            }

            /// <summary>
            /// 初期状態に戻す
            /// </summary>
            public void Reset()
            {
                // Builds a fresh flattened list; files added to or removed from the tree after
                // this call are not seen until the next Reset.
                this._files = this._cabinet.GetAllFiles();
                this._index = -1;
            }

            /// <summary>
            /// 次の要素に移動し、成否を返す
            /// </summary>
            /// <returns>移動できればtrue</returns>
            public bool MoveNext()
            {
                // Advances first and tests afterwards: with 3 files, the first three calls move
                // the index to 0, 1 and 2 and return true, and the fourth moves it to 3 and
                // returns false.
                this._index++;
                if ( this._index < this._files.Count )
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// The enumerator opens nothing, so disposing it has no work.
            /// </summary>
            public void Dispose()
            {
            }
        }

        /// <summary>
        /// どのライブラリに属するか
        /// </summary>
        private FileLibrary _library;

        /// <summary>
        /// 親キャビネット
        /// </summary>
        private ListFolder _parent;

        /// <summary>
        /// 子キャビネットのリスト
        /// </summary>
        private List<ITreeFileCabinet> _children = new List<ITreeFileCabinet>();

        /// <summary>
        /// ツリー用のノード
        /// </summary>
        private TreeNode _node = new TreeNode();

        /// <summary>
        /// オーバーフローメニュー用
        /// </summary>
        private ToolStripMenuItem _menu = new ToolStripMenuItem();

        /// <summary>
        /// 表示名
        /// </summary>
        private string _displayName = "";

        /// <summary>
        /// ソート済みの列名
        /// </summary>
        private string _sortedName;

        /// <summary>
        /// キャビネットの説明
        /// </summary>
        private string _description = "キャビネットの説明を記入してください。";

        /// <summary>
        /// 昇順／降順
        /// </summary>
        private ListSortDirection _sortDirection;

        /// <summary>
        /// スクロール位置
        /// </summary>
        private int _scrollingRowIndex;

        /// <summary>
        /// 選択位置
        /// </summary>
        private List<int> _selectedIndexes = new List<int>();

        /// <summary>
        /// 親要素
        /// </summary>
        public ListFolder Parent
        {
            get { return this._parent; }
        }

        /// <summary>
        /// 子要素
        /// </summary>
        public List<ITreeFileCabinet> Children
        {
            get { return this._children; }
        }

        /// <summary>
        /// ノード
        /// </summary>
        public TreeNode Node
        {
            get { return this._node; }
        }

        /// <summary>
        /// オーバーフローメニュー
        /// </summary>
        public ToolStripMenuItem Menu
        {
            get { return this._menu; }
        }

        /// <summary>
        /// キャビネット内でのインデックス
        /// </summary>
        public int Index
        {
            get
            {
                // A folder with no parent has no siblings, so -1 marks it as not placed in any
                // list.
                if ( this._parent == null )
                {
                    return -1;
                }
                // The position is not stored; it is found by searching the parent's children list
                // on each read.
                return this._parent.Children.IndexOf( this );
            }
            set
            {
                // The bound is checked against Count before removal, so the last valid value moves
                // the folder to the end: with [A,B,C] and A.Index = 2, removal gives [B,C] and
                // insertion at 2 gives [B,C,A]. Out-of-range values and folders without a parent
                // are ignored.
                if ( this._parent != null && 0 <= value && value < this._parent.Children.Count )
                {
                    // Only the children list is reordered; the TreeNode and menu item keep their
                    // positions.
                    this._parent.Children.Remove( this );
                    this._parent.Children.Insert( value, this );
                }
            }
        }

        /// <summary>
        /// 表示名
        /// </summary>
        public string DisplayName
        {
            get { return this._displayName; }
            set
            {
                // The text is pushed to the tree node and the menu item so all three copies of the
                // name stay equal; the getter reads only the field.
                this._displayName = value;
                this._node.Text = value;
                this._menu.Text = value;
            }
        }

        /// <summary>
        /// キャビネットの説明
        /// </summary>
        public string Description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        /// <summary>
        /// キャビネットの表示の種類
        /// </summary>
        public DisplayType DisplayType
        {
            // Fixed to Folder; GetAllChildren and GetAllFiles test this value before casting a
            // child to ListFolder.
            get { return DisplayType.Folder; }
        }

        /// <summary>
        /// ソート済みの列名
        /// </summary>
        public string SortedColumnName
        {
            get { return this._sortedName; }
            set { this._sortedName = value; }
        }

        /// <summary>
        /// 昇順／降順
        /// </summary>
        public ListSortDirection SortDirection
        {
            get { return this._sortDirection; }
            set { this._sortDirection = value; }
        }

        /// <summary>
        /// スクロール位置
        /// </summary>
        public int ScrollingRowIndex
        {
            get { return this._scrollingRowIndex; }
            set { this._scrollingRowIndex = value; }
        }

        /// <summary>
        /// 選択位置
        /// </summary>
        public List<int> SelectedIndexes
        {
            get { return this._selectedIndexes; }
            set { this._selectedIndexes = value; }
        }

        // ----------
        // メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListFolder( FileLibrary library )
        {
            // ノードの設定
            this._node.ImageIndex = 1;
            // The selected image equals the normal one, so the icon does not change when the node
            // is selected.
            this._node.SelectedImageIndex = 1;
            // Tag points back to this folder so code handling a TreeNode can reach its cabinet.
            this._node.Tag = this;

            // メニューの設定
            this._menu.Image = MainResource.FolderImage;
            // Same back-reference for the menu item.
            this._menu.Tag = this;

            this._library = library;
        }

        /// <summary>
        /// 子要素の追加
        /// </summary>
        /// <param name="child">子要素</param>
        public void AddChild( ITreeFileCabinet child )
        {
            // Duplicate adds are ignored. The child's SetParent detaches it from any earlier
            // parent and hangs its node and menu item under this folder.
            if ( !this._children.Contains( child ) )
            {
                this._children.Add( child );
                child.SetParent( this );
            }
        }

        /// <summary>
        /// 子要素の除去
        /// </summary>
        /// <param name="child">子要素</param>
        public void RemoveChild( ITreeFileCabinet child )
        {
            // The Contains check also ends the mutual calls: child.ReleaseParent calls back into
            // RemoveChild, which then finds the child already gone and returns.
            if ( this._children.Contains( child ) )
            {
                this._children.Remove( child );
                child.ReleaseParent();
            }
        }

        /// <summary>
        /// 親要素の設定
        /// （親要素の子要素に自分を追加する）
        /// </summary>
        /// <param name="parnt">親要素</param>
        public void SetParent( ListFolder parnt )
        {
            if ( parnt != null )
            {
                // Detaching first removes this folder's node and menu item from any earlier parent
                // and takes it off that parent's children list.
                this.ReleaseParent();
            }

            // Only the node and the menu item are attached here; the children list is filled by
            // AddChild, which adds to the list and then calls this method.
            this._parent = parnt;
            this._parent.Node.Nodes.Add( this._node );
            this._parent.Menu.DropDownItems.Add( this._menu );
        }

        /// <summary>
        /// 親要素の除去
        /// </summary>
        public void ReleaseParent()
        {
            if ( this._parent != null )
            {
                // The UI pieces are removed before RemoveChild. RemoveChild calls ReleaseParent
                // again; that nested call repeats these removals, finds the child no longer
                // listed, and so the recursion stops after one level.
                this._parent.Menu.DropDownItems.Remove( this._menu );
                this._parent.Node.Nodes.Remove( this._node );
                this._parent.RemoveChild( this );
            }
            // Cleared last so that the nested call above still sees the parent.
            this._parent = null;
        }

        /// <summary>
        /// 自分のキャビネットを貰った際に
        /// 自分あるいは自分の子要素にキャビネットが含まれている
        /// かどうか調べる
        /// </summary>
        /// <param name="cabinet">キャビネット</param>
        /// <returns>含まれているならtrue</returns>
        public bool ContainCabinet( ITreeFileCabinet cabinet )
        {
            // キャビネットが同じならtrue
            if ( this == cabinet )
            {
                // Reference comparison, so a folder counts as containing itself, the same answer
                // as for any of its descendants.
                return true;
            }

            // 各要素を順に確認する
            foreach ( ITreeFileCabinet cab in this._children )
            {
                // 子要素が貰ったキャビネットなら終了
                if ( cab == cabinet )
                {
                    // Checked before recursing so a direct child is found without a further call.
                    return true;
                }

                // 子要素が子要素を持っていたら再帰
                if ( cab.ContainCabinet( cabinet ) )
                {
                    // Recursion goes through the interface, so each child answers for its own
                    // subtree; the depth-first search stops at the first match.
                    return true;
                }
            }

            // ふう。引っかからなかったよ。
            return false;
        }

        /// <summary>
        /// IFileCabinetの実装
        /// </summary>
        /// <param name="file">追加するFileObject</param>
        public void AddFile( FileObject file )
        {}

        /// <summary>
        /// IFileCabinetの実装
        /// </summary>
        /// <param name="file">除去するFileObject</param>
        public void RemoveFile( FileObject file )
        {}

        /// <summary>
        /// IFileCabinetの実装
        /// </summary>
        /// <param name="index">挿入先</param>
        /// <param name="file">挿入するFileObject</param>
        public void InsertFile( int index, FileObject file )
        {}

        /// <summary>
        /// IFileCabinetの実装
        /// </summary>
        /// <param name="index">前への移動先のインデックス</param>
        /// <param name="file">移動するファイル</param>
        public void MoveFile( int index, FileObject file )
        {}

        /// <summary>
        /// 子要素に子要素を持つ要素があるとき
        /// さらにその中から再帰的に要素を取り出す
        /// </summary>
        /// <returns>取り出した結果</returns>
        public List<ITreeFileCabinet> GetAllChildren()
        {
            // Pre-order, depth first: each child is added before its own descendants, so children
            // [X (a folder holding Y), Z] give [X, Y, Z].
            List<ITreeFileCabinet> result = new List<ITreeFileCabinet>();
            foreach ( ITreeFileCabinet cab in this._children )
            {
                result.Add( cab );

                // Only Folder children are descended into; the cast relies on Folder being
                // reported by ListFolder.
                if ( cab.DisplayType == DisplayType.Folder )
                {
                    result.AddRange( ( (ListFolder)cab ).GetAllChildren() );
                }
            }
            return result;
        }

        /// <summary>
        /// 自身に含まれる全てのファイルを受け取る
        /// </summary>
        /// <returns>取り出した結果</returns>
        protected FileList GetAllFiles()
        {
            // The result list is bound to the same library as this folder.
            FileList result = new FileList( this._library );
            ListFolder cabinet;
            // Each child is read as IFileCabinet; display types other than List and Folder fall
            // through the switch and add nothing.
            foreach ( IFileCabinet fileCab in this._children )
            {
                switch ( fileCab.DisplayType )
                {
                    // リストの場合、含まれるファイルを追加してよい
                    case DisplayType.List:
                        // A List child is enumerated directly for its files.
                        foreach ( FileObject file in fileCab )
                        {
                            // Contains stops a file reachable through several lists from appearing
                            // twice; its first occurrence in child order keeps its place.
                            if ( !result.Contains( file ) )
                            {
                                result.AddFile( file );
                            }
                        }
                        break;

                    // フォルダの場合、さらに中に潜って調べる
                    case DisplayType.Folder:
                        cabinet = ( (ListFolder)fileCab );
                        // Nested folders are flattened first, then merged with the same duplicate
                        // check.
                        foreach ( FileObject file in cabinet.GetAllFiles() )
                        {
                            if ( !result.Contains( file ) )
                            {
                                result.AddFile( file );
                            }
                        }
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Eumeratorの取得
        /// （IEnumerable<FileObject>、型保証あり）
        /// </summary>
        /// <returns>含まれているFileObjectを見るためのEnumerator</returns>
        public IEnumerator<FileObject> GetEnumerator()
        {
            // Each call builds a new enumerator with its own snapshot, so separate loops do not
            // share a position.
            return new CabinetObjectEnumerator( this );
        }

        /// <summary>
        /// Eumeratorの取得
        /// （IEnumerator<FileObject>、型保証なし）
        /// </summary>
        /// <returns>含まれているFileObjectを見るためのEnumerator</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return new CabinetObjectEnumerator( this );
        }
    }
}
