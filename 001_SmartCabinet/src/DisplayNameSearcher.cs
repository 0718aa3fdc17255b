/*
 * Searches a cabinet for files whose display name contains the term, and relabels the list from
 * base.Search with the cabinet name and the term.
 */
using System;
using System.Linq;

namespace SmartCabinet
{
	// ディスプレイネーム検索
	public class DisplayNameSearcher : BaseFileSearcher
	{
		public override string SearchMethodDescription
		{
			get
			{
				return "名前に検索条件の語句を含むファイルの検索";
			}
		}

		public override FileList Search(FileLibrary library, IFileCabinet files, string terms, bool distinguish)
		{
			FileList list = base.Search(library, files, terms,distinguish);

			list.DisplayName = files.DisplayName + "の中で名前に\"" + terms + "\"を含むファイル";
			list.Description = files.DisplayName + "の中で名前に\"" + terms + "\"を含むファイルのファイルリスト";

			return list;
		}

		protected override bool Match(FileObject file, string term,bool distinguish)
		{
			// Only the display name is searched, and distinguish is passed on to base.Contains
			// unchanged.
			return base.Contains(file.DisplayName, term,distinguish);
		}
	}
}
