/*
 * Holds the layout of the file table: one ColumnInfo per column with visibility, width, display
 * position and header text, plus the cabinet pane width and the bottom pane height. The
 * constructor puts the fifteen column objects into a list sorted by Index, and the indexer and
 * enumerators hand them out in that order. Property setters copy values into the existing objects
 * rather than swapping them, so the list and the named fields keep sharing the same instances.
 * After Index values change, SortColumns must be called, or the list keeps its old order.
 */
using System;
using System.Collections.Generic;

namespace SmartCabinet
{
	// カラムの表示に関する情報
	// 表示されるカラム情報
	public class DisplayInfo : IEnumerable<DisplayInfo.ColumnInfo>
	{
		/// <summary>
		/// Holds the same ColumnInfo objects as the named fields below, ordered by Index rather
		/// than by field.
		/// </summary>
		private List<ColumnInfo> _columns = new List<ColumnInfo>();

		ColumnInfo _icon = new ColumnInfo(true, 25, 0, "アイコン");
		ColumnInfo _displayName = new ColumnInfo(true, 100, 1, "名前");
		ColumnInfo _tag = new ColumnInfo(true, 100, 2, "タグ");
		ColumnInfo _comment = new ColumnInfo(true, 100, 3, "コメント");
		ColumnInfo _importance = new ColumnInfo(true, 100, 4, "重要度");
		ColumnInfo _path = new ColumnInfo(true, 100, 5, "ファイルパス");

		ColumnInfo _title = new ColumnInfo(true, 100, 6, "タイトル");
		ColumnInfo _author = new ColumnInfo(true, 100, 7, "著者");
		ColumnInfo _journal = new ColumnInfo(true, 100, 8, "雑誌");
		ColumnInfo _age = new ColumnInfo(true, 100, 9, "年");
		ColumnInfo _volume = new ColumnInfo(true, 100, 10, "巻数");
		ColumnInfo _page = new ColumnInfo(true, 100, 11, "ページ");
		ColumnInfo _keyword = new ColumnInfo(true, 100, 12, "キーワード");
		/// <summary>
		/// The two user-defined columns start hidden; every other column starts visible.
		/// </summary>
		ColumnInfo _user1 = new ColumnInfo(false, 100, 13, "ユーザー定義1");
		ColumnInfo _user2 = new ColumnInfo(false, 100, 14, "ユーザー定義2");

		// 横幅
		int _cabinetWidth = 170;
		// 下部高さ
		int _descriptionHeight = 180;

		// コンストラクタ
		public DisplayInfo()
		{
			_columns.Add(_icon);
			_columns.Add(_displayName);
			_columns.Add(_tag);
			_columns.Add(_comment);
			_columns.Add(_importance);
			_columns.Add(_path);
			_columns.Add(_title);
			_columns.Add(_author);
			_columns.Add(_journal);
			_columns.Add(_age);
			_columns.Add(_volume);
			_columns.Add(_page);
			_columns.Add(_keyword);
			_columns.Add(_user1);
			_columns.Add(_user2);

			// At construction the indexes are already 0 to 14 in add order, so this sort only
			// matters once loaded values have changed them.
			_columns.Sort(SortByIndex);
		}

		// アクセッサ
		public ColumnInfo this[int index]
		{
			get { return _columns[index]; }
		}

		// 個数
		public int Count
		{
			get { return _columns.Count; }
		}


		#region プロパティ
		// プロパティ

		// 項目ごとの情報
		// アイコン
		public ColumnInfo Icon
		{
			get { return _icon; }
			// Updata copies Visible, Index and Width but not the header text, so the text set in
			// this class survives a loaded value.
			set { _icon.Updata(value); }
		}
		// 表示名
		public ColumnInfo DisplayName
		{
			get { return _displayName; }
			set { _displayName.Updata(value); }
		}
		// タグ
		public ColumnInfo Tag
		{
			get { return _tag; }
			set { _tag.Updata(value); }
		}
		// コメント
		public ColumnInfo Comment
		{
			get { return _comment; }
			set { _comment.Updata(value); }
		}
		// 重要度
		public ColumnInfo Importance
		{
			get { return _importance; }
			set { _importance.Updata(value); }
		}
		// ファイルパス
		public ColumnInfo FilePath
		{
			get { return _path; }
			set { _path.Updata(value); }
		}
		// タイトル
		public ColumnInfo Title
		{
			get { return _title; }
			set { _title.Updata(value); }
		}
		// 著者
		public ColumnInfo Author
		{
			get { return _author; }
			set { _author.Updata(value); }
		}
		// ジャーナル
		public ColumnInfo Journal
		{
			get { return _journal; }
			set { _journal.Updata(value); }
		}
		// 年
		public ColumnInfo Age
		{
			get { return _age; }
			set { _age.Updata(value); }
		}
		// 巻数
		public ColumnInfo Volume
		{
			get { return _volume; }
			set { _volume.Updata(value); }
		}
		// ページ
		public ColumnInfo Page
		{
			get { return _page; }
			set { _page.Updata(value); }
		}
		// キーワード
		public ColumnInfo Keyword
		{
			get { return _keyword; }
			set { _keyword.Updata(value); }
		}
		// ユーザー定義１
		public ColumnInfo UserDef1
		{
			get { return _user1; }
			set { _user1.Updata(value); }
		}
		// ユーザー定義２
		public ColumnInfo UserDef2
		{
			get { return _user2; }
			set { _user2.Updata(value); }
		}

		//その他領域に関する情報
		// キャビネット領域の横幅
		public int CabinetWidth
		{
			get { return _cabinetWidth; }
			set { _cabinetWidth = value; }
		}
		// 下部領域の高さ
		public int DescriptionHight
		{
			get { return _descriptionHeight; }
			set { _descriptionHeight = value; }
		}
		#endregion



		#region イテレータ
		// イテレータ
		public IEnumerator<ColumnInfo> GetEnumerator()
		{
			return _columns.GetEnumerator();
		}
		// イテレータの実装
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return _columns.GetEnumerator();
		}
		
		// Indexで並べ変える
		public void SortColumns()
		{
			// Needed after Index values change through the setters, since Updata does not reorder
			// the list.
			_columns.Sort(SortByIndex);
		}

		// ColumnInfoのIndexでソート用
		protected int SortByIndex(ColumnInfo x, ColumnInfo y)
		{
			// Subtraction comparer: x.Index 3 and y.Index 7 give -4, so x comes first. Equal
			// indexes give 0, and List.Sort is unstable, so two columns sharing an index may come
			// out in either order.
			return x.Index - y.Index;
		}

		#endregion

		// 内部情報定義クラス
		public class ColumnInfo
		{
			bool _visible = true;	// 表示
			int _width = 100;		// 表示幅
			int _index;			// 表示位置
			string _displayName = "";	// シリアライズできるデフォルトの名前
			public bool Visible
			{
				get { return _visible; }
				set { _visible = value; }
			}
			public int Width
			{
				get { return _width; }
				set { _width = value; }
			}
			public int Index
			{
				get { return _index; }
				set { _index = value; }
			}
			public string DisplayName
			{
				// Read-only here; the header text changes only through SetDisplayName.
				get { return _displayName; }
			}

			public ColumnInfo(bool visible, int width, int index, string displayName)
			{
				_visible = visible;
				_width = width;
				_index = index;
				_displayName = displayName;
			}

			public ColumnInfo()
			{
				// デフォルトコンストラクタは明示的に用意すること。でないとQueueに入らない。
			}

			public void SetDisplayName(string displayName)
			{
				_displayName = displayName;
			}

			/// <summary>
			/// Copies the values into this instance instead of replacing it, so every holder of the
			/// reference sees the change.
			/// </summary>
			public void Updata(ColumnInfo info)
			{
				_visible = info._visible;
				_index = info._index;
				_width = info._width;
			}

			/// <summary>
			/// Returns the header text, so anything that shows the object as text shows its column
			/// header.
			/// </summary>
			public override string  ToString()
			{
				return _displayName;
			}
		}
	}
}
