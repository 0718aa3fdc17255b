using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace SmartCabinet
{
    /// <summary>
    /// アプリケーションの設定情報を保持するクラス
    /// </summary>
    class Config
    {
        #region Field

        // メンバ変数
        private DisplayInfo _display = new DisplayInfo();
        /// <summary>
        /// Each field's initializer is the default used when no saved value replaces it.
        /// </summary>
        private Action _action = Action.Open;
        private List<RunFileLinq> _programs = new List<RunFileLinq>();
        /// <summary>
        /// No range is enforced here, so zero or negative values are stored as given.
        /// </summary>
        private int _scrollSensitivity = 30;
        private string _user1 = "ユーザー定義1";
        private string _user2 = "ユーザー定義2";
        private Size _windowSize = new Size(800, 600);
        /// <summary>
        /// With no initializer this starts as FormWindowState.Normal, the enum's zero value.
        /// </summary>
        private FormWindowState _windowState;
        /// <summary>
        /// A relative path such as this resolves against the process's current working directory,
        /// not the executable's folder. Path.Combine gives the platform's separator.
        /// </summary>
        private string _filePath = System.IO.Path.Combine("Data", "FileLibrary.xml");
        private string _cabinetPath = System.IO.Path.Combine("Data", "CabinetLibrary.xml");

        #endregion


        #region Property

        /// <summary>
        /// 表示情報を設定、取得する
        /// </summary>
        public DisplayInfo DisplayInfo
        {
            get { return _display; }
            // The setter accepts null, and nothing here restores the default afterwards.
            set { _display = value; }
        }

        /// <summary>
        /// ファイルをダブルクリックした際の動作を設定、取得する
        /// </summary>
        public Action DoubleClickAction
        {
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// 起動するプログラムを設定、取得する
        /// </summary>
        /// <remarks>
        /// 設定するListは、この設定用であるList(RunFileLinq)でお願いします。
        /// </remarks>
        public List<RunFileLinq> Programs
        {
            get { return _programs; }
            // This replaces the list reference rather than copying items, so later edits to the
            // caller's list show up here.
            set { _programs = value; }
        }

        /// <summary>
        /// マウスホイールによる場所移動の感度
        /// </summary>
        public int ScrollSensitivity
        {
            get { return _scrollSensitivity; }
            set { _scrollSensitivity = value; }
        }

        /// <summary>
        /// ユーザー定義フィールドの1つ目の表示名
        /// </summary>
        public string UserDef1DisplayName
        {
            get { return _user1; }
            set { _user1 = value; }
        }

        /// <summary>
        /// ユーザー定義フィールドの2つ目の表示名
        /// </summary>
        public string UserDef2DisplayName
        {
            get { return _user2; }
            set { _user2 = value; }
        }

        /// <summary>
        /// 表示ウィンドウサイズ
        /// </summary>
        public Size WindowSize
        {
            get { return _windowSize; }
            set { _windowSize = value; }
        }

        /// <summary>
        /// ウィンドウステート
        /// </summary>
        public FormWindowState WindowState
        {
            get { return _windowState; }
            set { _windowState = value; }
        }

        /// <summary>
        /// ファイル情報の保存先
        /// </summary>
        /// <remarks>
        /// 相対パスを設定することを推奨
        /// </remarks>
        public string FileDataPath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// キャビネットの保存先
        /// </summary>
        /// <remarks>
        /// 相対パスを設定することを推奨
        /// </remarks>
        public string CabinetDataPath
        {
            get { return _cabinetPath; }
            set { _cabinetPath = value; }
        }

        #endregion

    }
}
