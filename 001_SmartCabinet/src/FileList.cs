/*
 * A user-made file list: an ordered list of FileObject references shared with the library, plus a
 * tree node and a menu item that show it inside its parent ListFolder. Each added file's Disposed
 * event is subscribed, so a file removed from the library also leaves the list, and RemoveFile
 * unsubscribes. SetParent and ReleaseParent keep the parent link, the tree node and the menu item
 * in step, and Index reorders the list among its parent's children. Clicking the menu item adds
 * the files the main form reports as selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using XMLManagers;

namespace SmartCabinet
{
	// ファイルリスト
	public class FileList : ITreeFileCabinet
	{
		// クラスメンバ
		private List<FileObject> _files = new List<FileObject>();

		// UI
		private TreeNode _node = new TreeNode();
		private ToolStripMenuItem _menu = new ToolStripMenuItem();

		// 他のクラスの参照
		private FileLibrary _library;

		// コンストラクタとか、関係するプロパティ
		private ListFolder _parent;

		private string _description = "", _displayName = "ファイルリストの説明を記入してください。", _synchroDirectory = "";
		private bool _useSynchroMode;
		private ListSortDirection _sortDirection;
		private string _sortedName;
		private int _scrollingRowIndex;
		private List<int> _selectedIndexes = new List<int>();

		#region プロパティ

		// ファイルリストのアクセッサ
		public FileObject this[int index]
		{
			get
			{
				return _files[index];
			}
		}
		public int Count
		{
			get { return _files.Count; }
		}


		// インターフェイス実装

		// 親
		public ListFolder Parent
		{
			get { return _parent; }
		}
		// 子
		public List<ITreeFileCabinet> Children
		{
			// A list holds files, never cabinets, so it has no children, and AddChild and
			// RemoveChild do nothing.
			get { return null; }
		}
		// ツリーノード
		public TreeNode Node
		{
			get { return _node; }
		}
		// メニューアイテム
		public ToolStripMenuItem Menu
		{
			get { return _menu; }
		}
		// インデックス
		public int Index
		{
			get
			{
				// Without a parent the position is -1, and setting Index does nothing.
				if (_parent == null) return -1;
				return _parent.Children.IndexOf(this);
			}
			set
			{
				// インデックスを上書きするのは、親の子どもだった場合のみ
				if (_parent != null)
				{
					// Out-of-range values are ignored. With children [A,B,C], setting C.Index to 0
					// removes C to give [A,B], then inserts it to give [C,A,B].
					if (0 <= value && value < _parent.Children.Count)
					{
						_parent.Children.Remove(this);
						_parent.Children.Insert(value, this);
					}
				}
			}
		}
		// DescriptionView用示名(UserDefined)
		public string DisplayName
		{
			get { return _displayName; }
			set
			{
				_displayName = value;
				// The tree node and the menu item show the same name, so every rename updates
				// both.
				_node.Text = value;
				_menu.Text = value;
			}
		}

		// Description
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public DisplayType DisplayType
		{
			get { return SmartCabinet.DisplayType.List; }
		}

		// ユーザーの定義する追加属性

		// 同期モード
		public bool UseSynchroMode
		{
			get { return _useSynchroMode; }
			set { _useSynchroMode = value; }
		}
		// 同期モード時の格納位置
		public string SynchroDerectoryPath
		{
			get { return _synchroDirectory; }
			set { _synchroDirectory = value; }
		}

		// ソート対象カラム名
		public string SortedColumnName
		{
			get { return _sortedName; }
			set { _sortedName = value; }
		}

		// ソート方向
		public ListSortDirection SortDirection
		{
			get { return _sortDirection; }
			set { _sortDirection = value; }
		}
		// 現在表示されている最初の行のインデックス
		public int ScrollingRowIndex
		{
			get { return _scrollingRowIndex; }
			set { _scrollingRowIndex = value; }
		}
		// 選択されている行のインデックス
		public List<int> SelectedIndexes
		{
			get { return _selectedIndexes; }
			set { _selectedIndexes = value; }
		}

		#endregion

		// コンストラクタ
		public FileList(FileLibrary library)
		{
			_library = library;

			_node.ImageIndex = (int)TreeViewImageIndex.List;
			_node.SelectedImageIndex = (int)TreeViewImageIndex.List;
			// Tag points back to this list, so code holding the node or the menu item can get the
			// list from it.
			_node.Tag = this;
			// 自分
			_menu.Image = MainResource.ListImage;
			_menu.Tag = this;
			_menu.Click += new EventHandler(_menu_Click);
		}

		// 追加
		public void AddFile(FileObject data)
		{
			// Duplicates are ignored, so each file is subscribed once and one Disposed event
			// removes it once.
			if (!Contains(data))
			{
				_files.Add(data);
				data.Disposed += new VoidEventHandler(data_Disposed);	// Disposed = VoidEventHandler
			}
		}
		// 削除
		public void RemoveFile(FileObject data)
		{
			if (data != null)
			{
				// A new delegate is enough to unsubscribe, because delegate equality compares the
				// target and the method.
				data.Disposed -= new VoidEventHandler(data_Disposed);
				_files.Remove(data);	// インデックスは実際の位置と関係ないので、外部からのインデックス指定は禁止。
			}
		}
		// 挿入
		public void InsertFile(int index, FileObject file)
		{
			if (!Contains(file))
			{
				// As in AddFile, a file disposed from the library drops out of the list.
				_files.Insert(index, file);
				file.Disposed += new VoidEventHandler(data_Disposed);
			}
		}
		// 移動

		public void MoveFile(int index, FileObject file)
		{
			// Files not in the list are ignored. The index counts positions after the removal: for
			// [a,b,c], MoveFile(2, a) gives [b,c] and then [b,c,a].
			if (Contains(file))
				if (file != null)
				{ _files.Remove(file); _files.Insert(index, file); }
		}

		// 子の追加
		public void AddChild(ITreeFileCabinet child) { }
		// 子の削除
		public void RemoveChild(ITreeFileCabinet child) { }

		// 親要素のセット
		public void SetParent(ListFolder parnt)
		{

			if (parnt != null)
			{
				ReleaseParent();	// すでに親を持っている場合は親を開放して、こちらが所属します。
			}

			// Attaching the node and the menu item puts the list under its new parent in both the
			// tree and the menu.
			_parent = parnt;
			_parent.Node.Nodes.Add(_node);
			_parent.Menu.DropDownItems.Add(_menu);
		}

		// 親要素との関連付け削除
		public void ReleaseParent()
		{
			if (_parent != null)
			{
				_parent.Menu.DropDownItems.Remove(_menu);
				_parent.Node.Nodes.Remove(_node);
				_parent.RemoveChild(this);	// 親がいなくなったので、それの所有物から外す・・・
			}
			_parent = null;

		}
		// 親から自身を検索
		public bool ContainCabinet(ITreeFileCabinet cabinet)
		{
			// Equality here is by reference, and a list has no children, so only the list itself
			// matches.
			if (this == cabinet) return true;

			return false;
		}

		// 指定のファイルがあるかどうか
		public bool Contains(FileObject data)
		{
			return _files.Contains(data);
		}
		// インデックスを返す
		public int IndexOf(FileObject data)
		{
			return _files.IndexOf(data);
		}

		#region イテレータ

		//  小要素のイテレータ
		public IEnumerator<FileObject> GetEnumerator()
		{
			return new FileListEnumerator(this);
		}
		// 小要素のイテレータ
		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return new FileListEnumerator(this);
		}

		// イテレータ
		private class FileListEnumerator : IEnumerator<FileObject>
		{
			int _index = -1;
			FileList _list;

			//　コンストラクタ
			public FileListEnumerator(FileList list)
			{
				_list = list;
			}

			// アクセッサ
			public FileObject Current
			{
				get
				{
					return _list[_index];
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return _list[_index];
				}
			}

			public void Reset()
			{
				_index = -1;
			}

			public bool MoveNext()
			{
				_index++;

				// Count is read on every step, and null slots are skipped rather than returned.
				while (_index < _list.Count)
				{
					if (_list[_index] != null)
						return true;
					_index++;
				}
				return false;
			}

			public void Dispose()
			{
			}
		}


		#endregion

		// ライブラリで選択されているファイルを追加
		void _menu_Click(object sender, EventArgs e)
		{
			FileObject[] files = _library.GetSelectedFiles();
			// A null result from the library is treated as nothing selected.
			if (files != null)
			{
				foreach (FileObject f in files)
				{
					AddFile(f);
				}
			}
		}

		void data_Disposed(object sender)
		{
			// The file raising Disposed passes itself as sender, so the cast gets the file to
			// drop.
			RemoveFile((FileObject)sender);
		}

	}
}
