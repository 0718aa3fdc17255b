/*
 * Searches a cabinet for files whose Title contains the search term. Selection is left to the
 * inherited Search. This class overrides Match, the per-file test, to look only at Title, and then
 * renames the resulting list after the cabinet and the term.
 */
namespace SmartCabinet
{
    /// <summary>
    /// ファイル名による検索を行うクラス
    /// </summary>
    public class TitleSearcher : BaseFileSearcher
    {
        /// <summary>
        /// 検索の種類
        /// </summary>
        public override string SearchMethodDescription
        {
            get
            {
                return "タイトルに検索条件の語句を含むファイルの検索";
            }
        }

        /// <summary>
        /// 検索条件からFileObjectを検索して返す
        /// </summary>
        /// <param name="library">検索対象となるファイルの管理対象</param>
        /// <param name="files">検索対象となるキャビネット</param>
        /// <param name="terms">検索条件</param>
        /// <param name="distinguish">大文字・小文字を区別するならtrue</param>
        /// <returns>FileObjectを含むFileList</returns>
        public override FileList Search(FileLibrary library, IFileCabinet files, string terms, bool distinguish)
        {
            // The inherited search builds the list of files that match.
            FileList li = base.Search(library, files, terms, distinguish);

            // With cabinet name 論文 and term graph, the name becomes 論文の中でタイトルに"graph"を含むファイル.
            li.DisplayName = files.DisplayName + "の中でタイトルに\"" + terms + "\"を含むファイル";
            li.Description = files.DisplayName + "の中でタイトルに\"" + terms + "\"を含むファイルのファイルリスト";

            return li;
        }

        /// <summary>
        /// 指定された検索条件がFileObjectに一致するか判定する
        /// </summary>
        /// <param name="file">検索対象となるFileObject</param>
        /// <param name="term">検索条件</param>
        /// <param name="distinguish">大文字・小文字を区別するならtrue</param>
        /// <returns>一致するならtrue</returns>
        protected override bool Match(FileObject file, string term, bool distinguish)
        {
            // Only Title is tested; case sensitivity is passed through unchanged.
            return Contains(file.Title, term, distinguish);
        }
    }
}
