/*
 * Pairs a file extension with the path of a program to run for it. Match uses exact string
 * equality, so ".PDF" and ".pdf" do not match.
 */
namespace SmartCabinet
{
	// ユーザーの定義する拡張子と関連付けるソフトウェアの情報
	public class RunFileLinq
	{
		string _path = "";			// 実行ファイルのPath
		string _extension = "";		// 拡張子

		public string Path
		{
			get { return _path; }
			set { _path = value; }
		}
		public string Extension
		{
			get { return _extension; }
			set { _extension = value; }
		}

		// XMLManager loads Config.Programs through this constructor.
		public RunFileLinq()
		{
		}

		public RunFileLinq(string extension, string path)
		{
			_extension = extension;
			_path = path;
		}

		public bool Match(string extension)
		{
			return _extension == extension;
		}
	}
}
