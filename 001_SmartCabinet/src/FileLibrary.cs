/*
 * Keeps every managed file in one dictionary keyed by its access key, which here is the path
 * itself, and saves or loads that dictionary under ROOT/LIBRARY through XMLManager. Files come in
 * through AddFile, change path through UpdateFilePath and leave through RemoveFile, which also
 * disposes them so that lists subscribed to Disposed drop them. As an IFileCabinet it has a fixed
 * name, does nothing on insert or move, and stores sort, scroll and selection state for the view.
 * The selection itself comes from the main form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.ComponentModel;

using System.Windows.Forms;


using XMLManagers;

namespace SmartCabinet
{
	// Xmlにシリアライズ可能なライブラリクラス
	// ライブラリ:	アクセスキー・ファイルパスと情報で構成
	//				ファイルのパスによりライブラリ参照

	// ファイルリストやファイルキャビネット：
	//		　内部は読み取り専用で、参照を持つ。
	//　　　　		ファイルキャビネットからエディタやハンドラへ参照を渡し、
	//		　参照の内容を変更することで変更に対し参照しているファイルキャビネットに対応させている。
	//		　どのライブラリから参照してもよい。
	//		　パス、アクセスキーは保存しない。
	//		　パスが消滅した時は自分は消滅する。リンクも削除される。
	//		

	public class FileLibrary : IFileCabinet
	{
		// メンバ
		private XMLManager _xml = new XMLManager();
		/// <summary>
		/// Invariant: each entry is stored under the same string as its FileObject's AccessKey,
		/// because RemoveFile and UpdateFilePath look entries up by AccessKey.
		/// </summary>
		private Dictionary<string, FileObject> _library = new Dictionary<string, FileObject>();

		// 他のクラスの参照
		private MainForm _form;

		// コンストラクタとか、関係するプロパティ
		private string _description = "SmartCabinetが管理しているすべてのファイル一覧。";
		private string _sortedName;
		private ListSortDirection _sortDirection;
		private int _scrollingRowIndex;
		private List<int> _selectedIndexes = new List<int>();
	
		#region プロパティ

		// アクセッサ
		public FileObject this[string key]
		{
			get
			{
				// ディクショナリでは存在チェックを合わせても探す手間がかかるので、内部例外を使用
				try
				{return _library[key];}
				catch (KeyNotFoundException)
				{ return null;}
			}
		}

		/// <summary>
		/// ElementAt walks Values up to the position, so each lookup costs up to index steps; the
		/// enumerator below goes through this indexer.
		/// </summary>
		public FileObject this[int index]
		{
			get
			{ return _library.Values.ElementAt(index);}
		}

		// サイズ
		public int Count
		{
			get
			{return _library.Count;}
		}

		// Library必ずライブラリ
		public string DisplayName
		{
			get { return "ライブラリ"; }
			// The setter ignores its value, so the library's name stays fixed.
			set { }
		}

		// 説明
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public DisplayType DisplayType
		{
			get { return SmartCabinet.DisplayType.Library; }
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

		#region イテレータのクラス定義

		public IEnumerator<FileObject> GetEnumerator()
		{
			return new FileLibraryEnumerator(this);
		}

		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return new FileLibraryEnumerator(this);
		}

		// イテレータ
		private class FileLibraryEnumerator : IEnumerator<FileObject>
		{
			int _index = -1;
			FileLibrary _library;

			public FileLibraryEnumerator(FileLibrary library)
			{
				_library = library;
				Reset();	// IEnumaratorの初期値
			}
		
			public FileObject Current
			{
				get
				{
					// Valid only after MoveNext has returned true; at -1 or past the end,
					// ElementAt throws.
					return _library[_index];
				}
			}

			public bool MoveNext()
			{
				_index++;
				if (_index < _library.Count) return true;
				
				return false;
			}

			public void Reset()
			{
				_index = -1;
			}


			object IEnumerator.Current
			{
				get
				{
					return _library[_index];
				}
			}

			public void Dispose()
			{
			}
		}
		#endregion

		public FileLibrary(MainForm form)
		{
			_form = form;
		}

		// ディレクトリからの引数
		public string AddFile(string path)
		{
			// A path already present creates nothing and returns the existing key. Adding
			// "C:\a\b.pdf" twice leaves one entry with display name "b", and both calls return the
			// same key.
			string key = CalculateAccessKey(path);
			if (!_library.ContainsKey(key))
			{
				FileObject f = new FileObject();
				f.Path = path;
				f.AccessKey = CalculateAccessKey(path);
				f.DisplayName = System.IO.Path.GetFileNameWithoutExtension(path);

				_library.Add(key, f);
			}

			return key;
		}

		public string UpdateFilePath(FileObject file, string path)
		{
			// The old entry has to be removed while file.AccessKey still holds the old key, which
			// is why AccessKey is set last in both branches.
			string key = CalculateAccessKey(path);

			// 新しいキーのエントリーがない場合は更新
			if (!_library.ContainsKey(key))
			{

				_library.Remove(file.AccessKey);// ライブラリから抹消
				_library.Add(key,file);

				file.Path = path;
				file.AccessKey = key;	// パスからキー参照
			}
			else
			{
				// The new path is taken: on Yes, the entry holding it is removed, then this file's
				// old entry, and the file is re-added under the new key. On No, nothing changes,
				// but the new key is still returned.
				if (MessageBox.Show("そのファイルはすでにSmartCabinet上に存在します。置き換えますか？","質問",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
				{
					_library.Remove(key);	// 消して、

					_library.Remove(file.AccessKey);// ライブラリから仏にする。

					_library.Add(key, file);
					
					file.Path = path;
					file.AccessKey = key;	// パスからキー参照
				}
			}

			return key;
		}

		// 渡されたファイルを適切に追加
		public void AddFile(FileObject file)
		{
			if (!_library.ContainsKey(file.AccessKey))
			{
				_library.Add(file.AccessKey, file);
			}
		}

		// ライブラリからの消去。
		public void RemoveFile(FileObject file)
		{
			// Disposing after removal lets every FileList that subscribed to Disposed remove the
			// file as well.
			_library.Remove(file.AccessKey);
			file.Dispose();
		}

		// 要件がないので何もしない
		public void InsertFile(int index, FileObject file) {}

		public void MoveFile(int index, FileObject file) {}

		// 選択ファイルを取得
		public FileObject[] GetSelectedFiles()
		{
			// The selection belongs to the main form's view, so the library only passes the
			// request on.
			return _form.GetSelectedFiles();
		}

		// 開く
		public virtual void LoadLibrary(string path)
		{
			_xml.Initialize(path);	// 警告無視 = インポートが含まれているため。

			// ライブラリのエントリ
			_xml.MoveGroup(Const.ROOT, false);
			// The loaded dictionary replaces the current one; the empty dictionary is passed as
			// LoadData's default value.
			_library = _xml.LoadData<Dictionary<string, FileObject>>(Const.LIBRARY, new Dictionary<string, FileObject>());
		}
		
		// 保存：最低限シリアライズの壊れたファイルキャビネットの情報は除く
		public virtual void SaveLibrary(string path)
		{
			_xml.Initialize(path);	// 警告無視 = インポートが含まれているため。

			//ライブラリのエントリ
			_xml.MoveGroup(Const.ROOT, true);
			_xml.SaveData(_library, Const.LIBRARY);
			// SaveData only fills the document; Export writes it to the path.
			_xml.Export(path);
		}


		protected virtual string CalculateAccessKey(string s)
		{
			// The path itself is the key: two paths never share one, and the key of a saved path
			// is the same on every runtime.
			return s;
		}
	}
}
