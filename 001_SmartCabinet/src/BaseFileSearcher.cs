using System;

namespace SmartCabinet
{
	// 検索インターフェイス
	public abstract class BaseFileSearcher
	{
		public abstract string	SearchMethodDescription { get; } //<==半角丸カッコ（）は、正規表現キーワード 

		/// <summary>
		/// Builds a new unparented list from matching files in their enumeration order; the source
		/// cabinet is left unchanged.
		/// </summary>
		public virtual FileList Search(FileLibrary library, IFileCabinet files, string terms,bool distinguish)
		{
			FileList resault = new FileList(library);
			
			// 情報入力
			foreach (FileObject f in files)
			{
				if (Match(f, terms,distinguish))
				{
					resault.AddFile(f);
				}
			}

			resault.Description = "検索方法：" + this.SearchMethodDescription + "\n" 
								+ "検索対象：" + files.DisplayName + "\n"
								+ "検索条件：" + terms;

			return resault;
		}
		// 渡された列が一致するかどうか
		protected abstract bool Match(FileObject file,string term,bool distinguish);

		// 情報の行からKeyを参照し、検索条件に一致するかどうか
		protected virtual bool Contains(string key, string term,bool distinguish)
		{
			// Case-insensitive mode lowercases both sides with the current culture; an empty term
			// matches everything.
			if (!distinguish)
				return key.ToLower().IndexOf(term.ToLower()) != -1; // 小文字に変換してから比較
			else
				return key.IndexOf(term) != -1;
		}
	}
}
