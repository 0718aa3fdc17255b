/*
 * Shared constants: the names used in the XML settings and data files (root group, settings file
 * name, section names), the separator that joins keyword and tag lists, the row colours of the
 * file table, and the tag names tied to table columns.
 */
using System.Drawing;

namespace SmartCabinet
{
	static class Const
	{
		/// <summary>
		/// ROOT is the top group name, and FileLibrary and VersionConverter both put their sections
		/// under it.
		/// </summary>
		public const string ROOT = "SmartCabinet";
		/// <summary>
		/// VersionConverter compares an XMLManager's FilePath to this exact string to tell the
		/// settings file from a data file.
		/// </summary>
		public const string PATH = "Config.xml";
		
		public const string CONFIG = "Config";
		/// <summary>
		/// FileLibrary saves and loads its whole file dictionary under this section name.
		/// </summary>
		public const string LIBRARY = "Library";
		public const string CABINET = "Cabinet";
		public const string SEPARATOR = ", ";	// キーワードリスト、タグリスト項目の区切り文字。

		// 行の色の定義：倉庫内の色付けで使用する
		public static readonly Color NORMAL = Color.White;		// 標準色
		public static readonly Color ADDITION = Color.LightGreen;// 新規外部保存追加色
		public static readonly Color MOVE = Color.LightGray;	// ファイルの存在しない色		
        public static readonly Color SELECTED = Color.LightBlue;// 選択行の色。

		//テキスト中に存在するタグで、テーブルのカラム名と関係付けられているもの
		public static class ColmunNames
		{
			// ToString()=表示名
			public const string Icon = "DisplayIcon";
			public const string DisplayName = "DisplayName";
			public const string Tag = "DisplayTag";
			public const string Comment = "Comment";
			public const string Importance = "Importance";
			public const string FilePath = "Path";
			// 別名 = 非表示名
			public const string Title = "Title";
			public const string Author = "Author";
			public const string Journal = "Journal";
			public const string Age = "Age";
			public const string Volume = "Volume";
			public const string Page = "Page";
			public const string Keyword = "DisplayKeyword";
			public const string UserDef1 = "UserDef1";
			public const string UserDef2 = "UserDef2";
			// 情報なしキー
			public const string Source = "Source";
			public const string Index = "Index";
		}
	}
}
