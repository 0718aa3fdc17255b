/*
 * Searches a cabinet for files with any keyword containing the term, and relabels the list from
 * base.Search with the cabinet name and the term.
 */
using System;
using System.Linq;

namespace SmartCabinet
{
	// キーワード検索
	public class KeywordSearcher : BaseFileSearcher
	{
		public override string SearchMethodDescription
		{
			get
			{
				return "キーワードに検索条件の語句を含むファイルの検索";
			}
		}

		public override FileList Search(FileLibrary library, IFileCabinet files, string terms,bool distinguish)
		{
			FileList list = base.Search(library, files, terms,distinguish);

			list.DisplayName = files.DisplayName + "の中でキーワードに\"" + terms +"\"を含むファイル";
			list.Description = files.DisplayName + "の中でキーワードに\"" + terms + "\"を含むファイルのファイルリスト";

			return list;
		}

		protected override bool Match(FileObject file, string term,bool distinguish)
		{
			// 過剰なキーワード記述を防ぐため、行内からの対象となる列のみを抽出する

			foreach (string keyword in file.Keyword)
			{
				// Returns true at the first keyword that matches: for keywords {"xml","parser"}
				// and the term "pars", the second one matches. A file with no keywords gives
				// false.
				if (base.Contains(keyword, term, distinguish))
				{
					return true;
				}
			}

			return false;
		}
	}
}
