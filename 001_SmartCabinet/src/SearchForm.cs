/*
 * Shows a search dialog over a file library. The constructor fills one combo box with search
 * scopes taken from the tree under the given root, and another with the descriptions from the
 * shared static searcher list. Clicking search runs the searcher at the chosen method index over
 * the chosen cabinet, stores the FileList in Resoult and closes with DialogResult.OK. Searchers
 * derive from BaseFileSearcher, which splits the query into terms and keeps files that match all
 * plain terms and none of the '-' terms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SmartCabinet
{
    /// <summary>
    /// 検索ダイアログ
    /// </summary>
    public partial class SearchForm : Form
    {
        #region Field
        FileLibrary _library;
        TreeNode _root;
        FileList _resoult;

        /// <summary>
        /// Cabinets in the same order as the scope combo box items. It is filled only by
        /// GetSearchArea.
        /// </summary>
        List<IFileCabinet> _list = new List<IFileCabinet>();

        /// <summary>
        /// Static, so one list of searchers is shared by every dialog. It needs at least one entry
        /// before a SearchForm is built, because Initialize selects index 0 of the method combo
        /// box.
        /// </summary>
        private static List<BaseFileSearcher> _searchers = new List<BaseFileSearcher>();
        #endregion

        #region Property

        public static List<BaseFileSearcher> FileSearcherList
        {
            get { return _searchers; }
        }

        /// <summary>
        /// 検索結果を取得する
        /// </summary>
        public FileList Resoult
        {
            // Stays null until the search button has been clicked.
            get { return _resoult; }
        }
        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// 検索ダイアログのインスタンスを初期化する
        /// </summary>
        /// <param name="library">検索対象のライブラリ</param>
        /// <param name="root">検索対象のライブラリツリーのルートノード</param>
        public SearchForm(FileLibrary library, TreeNode root)
        {
            InitializeComponent();

            _library = library;
            _root = root;

            Initialize();
        }

        private void Initialize()
        {
            // GetSearchArea rebuilds _list while producing these labels, so combo index i picks
            // _list[i]. Index 0 is always the root, labelled as all files.
            _SearchAreaComboBox.Items.AddRange(GetSearchArea(_root).ToArray());
            _SearchAreaComboBox.SelectedIndex = 0;

            foreach (var item in _searchers)
                _SearchMethodComboBox.Items.Add(item.SearchMethodDescription);
            _SearchMethodComboBox.SelectedIndex = 0;
        }

        #endregion


        #region Method

        private FileList Search()
        {
            // Both combo box indices are used directly as list indices, relying on the parallel
            // order set up in Initialize.
            return _searchers[_SearchMethodComboBox.SelectedIndex].Search(_library, _list[_SearchAreaComboBox.SelectedIndex], _SearchTextBox.Text, _DistinguishCheckBox.Checked);
        }

        /// <summary>
        /// Walks the tree depth first, parent before children, so labels and _list grow in the same
        /// pre-order. For a root with children A and B, where A has child C, the order is root, A,
        /// C, B.
        /// </summary>
        private List<string> GetSearchArea(TreeNode node)
        {
            var result = new List<string>();

            if (node == _root)
            {
                result.Add("すべてのファイル");
                // Clearing at the root makes each walk start from an empty list; child nodes only
                // append.
                _list.Clear();
                // Every node's Tag is cast to IFileCabinet, so each node in the tree must carry
                // one.
                _list.Add((IFileCabinet)node.Tag);
            }
            else
            {
                result.Add(node.FullPath + "に含まれるファイル");
                _list.Add((IFileCabinet)node.Tag);
            }

            foreach (TreeNode item in node.Nodes)
                result.AddRange(GetSearchArea(item));

            return result;
        }

        #region イベントハンドラ

        private void _SearchButton_Click(object sender, EventArgs e)
        {
            _resoult = Search();

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #endregion



    }

    #region 標準検索機能

    /// <summary>
    /// ファイル検索機能の基幹を担うクラス。
    /// このクラスを継承して、検索条件を追加する。
    /// </summary>
    /// <example>
    /// 標準で追加されている検索条件について。
    /// <see cref="AuthorSearcher"/>
    /// </example>
    public abstract class BaseFileSearcher
    {
        /// <summary>
        /// 検索方法の説明
        /// </summary>
        /// <remarks>
        /// " には対応していないことにご注意を
        /// </remarks>
        /// <example>
        /// 著者名に検索条件の語句を含むファイルの検索
        /// </example>
        public abstract string SearchMethodDescription
        {
            get;
        }

        /// <summary>
        /// ヒットしているか検索する
        /// </summary>
        /// <param name="file">ファイル情報</param>
        /// <param name="term">検索用文字列（スペースで分割されている状態です）</param>
        /// <param name="distinguish">大文字/小文字を区別するか</param>
        /// <returns>条件に合う場合はTrue、そうでない場合はFalse</returns>
        /// <example>
        /// 標準対応検索のうち著者名を元にしたヒットの例
        /// <see cref="AuthorSearcher.Match"/>
        /// </example>
        protected abstract bool Match(FileObject file, string term, bool distinguish);

        /// <summary>
        /// 検索をする
        /// </summary>
        /// <param name="library">解析元のライブラリ</param>
        /// <param name="files">入力範囲</param>
        /// <param name="terms">入力文字列。分割して保存される。</param>
        /// <returns>検索条件にあったファイル</returns>
        public virtual FileList Search(FileLibrary library, IFileCabinet files, string terms, bool distinguish)
        {
            var fl = new FileList(library);

            // A file is kept only if no term sets this to false. For example, the query "foo -bar"
            // keeps a file when Match finds foo and does not find bar. An empty or all-space query
            // yields no terms, so every file is kept.
            bool match = true;
            foreach (FileObject file in files)
            {
                match = true;

                foreach (string term in this.TermSeparator(terms))
                {
                    //除外判定
                    if (term[0] == '-')
                    {
                        if (Match(file, term.Substring(1), distinguish))
                        {
                            match = false;
                            break;
                        }
                        continue;
                    }

                    //適合判定
                    if (!(Match(file, term, distinguish)))
                    {
                        match = false;
                        break;
                    }

                }
                if (match)
                    fl.AddFile(file);
            }

            // Subclasses may overwrite this name after calling the base method, as AuthorSearcher
            // does.
            fl.DisplayName = files.DisplayName + "の中で条件\"" + terms + "\"で" + this.SearchMethodDescription + "に適合するファイル";

            return fl;
        }

        /// <summary>
        /// 条件文字列を分離するメソッド
        /// </summary>
        /// <param name="term">条件文字列</param>
        /// <returns>分離済み文字列</returns>
        protected virtual string[] TermSeparator(string term)
        {
            // Splits on both the ASCII space and the full-width space U+3000, dropping the empty
            // pieces that repeated spaces would leave.
            return term.Split(new char[] { ' ', '　' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// String.Containsの入れ物
        /// </summary>
        protected virtual bool Contains(string target, string term, bool distinguish)
        {
            string t = target;
            string tm = term;

            // Case-insensitive mode lowers both strings with the current culture before the
            // substring test.
            if (!distinguish)
            {
                t = t.ToLower();
                tm = tm.ToLower();
            }

            return t.Contains(tm); 
        }


    }

    /// <summary>
    /// 著者名を元に検索するクラス
    /// </summary>
    /// <example>
    /// 標準機能の拡張について。
    /// <see cref="BaseFileSearcher"/>
    /// </example>
    public class AuthorSearcher : BaseFileSearcher
    {

        /// <summary>
        /// 著者名に検索条件の語句を含むファイルの検索
        /// </summary>
        public override string SearchMethodDescription
        {
            get { return "著者名に検索条件の語句を含むファイルの検索"; }
        }

        /// <summary>
        /// 検索をする
        /// </summary>
        /// <param name="library">解析元のライブラリ</param>
        /// <param name="terms">入力文字列（スペースでで区切られている状態）</param>
        /// <param name="files">入力範囲</param>
        /// <returns>検索条件にあったファイル</returns>
        public override FileList Search(FileLibrary library, IFileCabinet files, string terms, bool distinguish)
        {
            // The base filtering is reused unchanged; only the display name is replaced and a
            // description is added.
            var fl = base.Search(library, files, terms, distinguish);

            fl.DisplayName = files.DisplayName + "の中で著者に\"" + terms + "\"を含むファイル";
            fl.Description = files.DisplayName + "の中で著者に\"" + terms + "\"を含むファイルのファイルリスト";

            return fl;
        }

        /// <summary>
        /// ヒットしているか検索する
        /// </summary>
        /// <param name="file">ファイル情報</param>
        /// <param name="term">検索用文字列</param>
        /// <returns>条件に合う場合はTrue、そうでない場合はFalse</returns>
        protected override bool Match(FileObject file, string term, bool distinguish)
        {
            // A substring test of the term within the file's Author. Because string.Contains
            // returns true for an empty string, an empty term matches every author.
            return Contains(file.Author, term, distinguish);
        }
    }

    #endregion

}
