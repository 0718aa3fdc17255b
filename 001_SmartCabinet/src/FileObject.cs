using System.Collections.Generic;
using System.Drawing;

namespace SmartCabinet
{
    /// <summary>
    /// ファイルにリンクしているデータを含んだクラス
    /// </summary>
    public class FileObject
    {
        /// <summary>
        /// 表示上のファイル名
        /// </summary>
        private string _name = "";

        /// <summary>
        /// ファイルへのパス
        /// </summary>
        private string _path;

        /// <summary>
        /// ファイルにアクセスするためのキー
        /// </summary>
        private string _key;

        /// <summary>
        /// 表示色
        /// </summary>
        private Color _color = Color.White;

        /// <summary>
        /// タグ情報
        /// </summary>
        private List<string> _tag = new List<string>();

        /// <summary>
        /// 重要度
        /// </summary>
        private int _importance;

        /// <summary>
        /// コメント
        /// </summary>
        private string _comment = "";

        /// <summary>
        /// 論文の場合、論文のタイトル
        /// </summary>
        private string _title = "";

        /// <summary>
        /// 論文の場合、著者
        /// </summary>
        private string _author = "";

        /// <summary>
        /// 論文の場合、学術誌のタイトル
        /// </summary>
        private string _journal = "";
        
        /// <summary>
        /// 論文の場合、発刊の時期
        /// </summary>
        private string _age = "";

        /// <summary>
        /// 論文の場合、学術誌の巻
        /// </summary>
        private string _volume = "";

        /// <summary>
        /// 論文の場合、学術誌のページ
        /// </summary>
        private string _page = "";

        /// <summary>
        /// 論文の場合、著者が指定したキーワード
        /// </summary>
        private List<string> _keyword = new List<string>();

        /// <summary>
        /// 論文以外の場合、使用者がつけるコメント付きのフィールド
        /// </summary>
        private string _user1 = "";

        /// <summary>
        /// 論文以外の場合、使用者がつけるコメント付きのフィールド
        /// </summary>
        private string _user2 = "";

        /// <summary>
        /// FileObjectの破棄時に呼ばれるイベント
        /// </summary>
        public event VoidEventHandler Disposed;

        /// <summary>
        /// ファイルへのパス
        /// </summary>
        public string Path
        {
            get { return _path; }
            // DisplayIcon loads its icon from this path.
            set { _path = value; }
        }

        /// <summary>
        /// ファイルにアクセスするためのキー
        /// </summary>
        public string AccessKey
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// 表示上のファイル名
        /// </summary>
        public string DisplayName
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// タグ情報
        /// </summary>
        public List<string> Tag
        {
            get { return _tag; }
            // Must not be set to null: DisplayTag and DifferenceUpdate call ToArray and Count on
            // this list.
            set { _tag = value; }
        }

        /// <summary>
        /// 重要度
        /// </summary>
        public int Importance
        {
            get { return _importance; }
            // Zero is the default and counts as unset in DifferenceUpdate, so it can never be
            // copied over another value.
            set { _importance = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        /// <summary>
        /// 表示色
        /// </summary>
        public Color DisplayColor
        {
            get { return _color; }
            // White is the default and counts as unset in DifferenceUpdate.
            set { _color = value; }
        }

        /// <summary>
        /// 論文の場合、論文のタイトル
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// 論文の場合、著者
        /// </summary>
        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }

        /// <summary>
        /// 論文の場合、学術誌のタイトル
        /// </summary>
        public string Journal
        {
            get { return _journal; }
            set { _journal = value; }
        }

        /// <summary>
        /// 論文の場合、発刊の時期
        /// </summary>
        public string Age
        {
            get { return _age; }
            set { _age = value; }
        }

        /// <summary>
        /// 論文の場合、学術誌の巻
        /// </summary>
        public string Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        /// <summary>
        /// 論文の場合、学術誌のページ
        /// </summary>
        public string Page
        {
            get { return _page; }
            set { _page = value; }
        }

        /// <summary>
        /// 論文の場合、著者が指定したキーワード
        /// </summary>
        public List<string> Keyword
        {
            get { return _keyword; }
            set { _keyword = value; }
        }

        /// <summary>
        /// 使用者がつけるフィールド１
        /// </summary>
        public string UserDef1
        {
            get { return _user1; }
            set { _user1 = value; }
        }

        /// <summary>
        /// 使用者がつけるフィールド２
        /// </summary>
        public string UserDef2
        {
            get { return _user2; }
            set { _user2 = value; }
        }

        /// <summary>
        /// 表示用のアイコン
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                // The icon is asked of IconLoader on every read rather than kept in a field.
                return IconLoader.LoadIcon(_path, IconLoader.IconSize.Small);
            }
        }

        /// <summary>
        /// 表示用のタグ文字列
        /// </summary>
        public string DisplayTag
        {
            get
            {
                // Tags "a" and "b" give "a, b"; an empty list gives an empty string.
                return string.Join(", ", _tag.ToArray());
            }
        }

        /// <summary>
        /// 表示用のキーワード文字列
        /// </summary>
        public string DisplayKeyword
        {
            get
            {
                return string.Join(", ", _keyword.ToArray());
            }
        }

        // ------------------------------------------------------------
        // メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FileObject()
        {
        }

        /// <summary>
        /// プロパティをファイルの一部のプロパティで置き換える
        /// （デフォルト値のプロパティは置き換えない）
        /// </summary>
        /// <param name="file">参照するFileObject</param>
        public void DifferenceUpdate(FileObject file)
        {
            // 文字列型
            if (file.DisplayName != "")
            {
                // Path and AccessKey are never copied, and since a default in the source means
                // keep, no field can be cleared back to "", an empty list, 0 or White here.
                _name = file.DisplayName;
            }

            // リスト型
            if (file.Tag.Count != 0)
            {
                // The list is copied, so a later tag change on either object stays its own.
                _tag = new List<string>(file.Tag);
            }

            // 数値型
            if (file.Importance != 0)
            {
                // Any nonzero value is copied, negative ones included.
                _importance = file.Importance;
            }

            // 文字列型
            if (file.Comment != "")
            {
                _comment = file.Comment;
            }

            // Color型
            if (file.DisplayColor != Color.White)
            {
                // Color equality also compares how the colour was made, so a white built with
                // Color.FromArgb(255, 255, 255) does not equal Color.White and is copied.
                _color = file.DisplayColor;
            }

            // 文字列型
            if (file.Title != "")
            {
                _title = file.Title;
            }

            // 文字列型
            if (file.Author != "")
            {
                _author = file.Author;
            }

            // 文字列型
            if (file.Journal != "")
            {
                _journal = file.Journal;
            }

            // 文字列型
            if (file.Age != "")
            {
                _age = file.Age;
            }

            // 文字列型
            if (file.Volume != "")
            {
                _volume = file.Volume;
            }

            // 文字列型
            if (file.Page != "")
            {
                _page = file.Page;
            }

            // リスト型
            if (file.Keyword.Count != 0)
            {
                // Copied, as with the tag list.
                _keyword = new List<string>(file.Keyword);
            }

            // 文字列型
            if (file._user1 != "")
            {
                _user1 = file._user1;
            }

            // 文字列型
            if (file._user2 != "")
            {
                _user2 = file._user2;
            }
        }

        /// <summary>
        /// 破棄する
        /// </summary>
        public void Dispose()
        {
            // Only raises Disposed; nothing is released, and calling it twice raises the event
            // twice.
            this.OnDisposed();
        }

        /// <summary>
        /// Disposedイベントを発生させる
        /// </summary>
        protected void OnDisposed()
        {
            // Without subscribers the event field is null.
            if (this.Disposed != null)
            {
                this.Disposed(this);
            }
        }
    }
}
