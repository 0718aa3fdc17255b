/*
 * Searches a cabinet for files with any tag containing the term, and relabels the list from
 * base.Search with the cabinet name and the term.
 */
using System;
using System.Linq;

namespace SmartCabinet
{
	// タグ検索
	public class TagSearcher : BaseFileSearcher
	{
		public override string SearchMethodDescription
		{
			get
			{
				return "タグに検索条件の語句を含むファイルの検索";
			}
		}

		public override FileList Search(FileLibrary library, IFileCabinet files, string terms,bool distinguish)
		{
			FileList list = base.Search(library, files, terms,distinguish);

			list.DisplayName = files.DisplayName + "の中でタグ\"" + terms + "\"を含むファイル";
			list.Description = files.DisplayName + "の中でタグに\"" + terms + "\"を含むファイルのファイルリスト";

			return list;
		}

		protected override bool Match(FileObject file, string term,bool distinguish)
		{
			// 過剰なキーワード記述を防ぐため、行内からの対象となる列のみを抽出する

			foreach (string tag in file.Tag)
			{
				// Stops at the first matching tag; a file with no tags gives false. Each tag goes
				// to base.Contains with the same distinguish flag.
				if (base.Contains(tag, term, distinguish))
				{
					return true;
				}
			}

			return false;
		}
	}
}
