/*
 * Builds and searches file-system paths below one root folder by joining segments with a
 * backslash. The path helpers, the recursive folder walk and the copy and create methods all start
 * from RootDirectory. By default that is the folder containing the running executable.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace XMLManagers
{
    /// <summary>
    /// ファイルパス管理構造体クラス
    /// </summary>
    public class SmartPath
    {
        private string _root_directory;

        /// <summary>
        /// ルートファイル位置を指定/取得します
        /// </summary>
        public string RootDirectory
        {
            get { return _root_directory; }
            set { _root_directory = value; }
        }

        /// <summary>
        /// ルートファイル位置を指定して、オブジェクトを初期化します
        /// </summary>
        /// <param name="root"></param>
        public SmartPath(string root)
        {
            _root_directory = root;
        }

        /// <summary>
        /// 実行ファイルの位置をルートディレクトリに指定して、オブジェクトを初期化します
        /// </summary>
        public SmartPath()
        {
            // Application.ExecutablePath is the full path of the running program, so the root
            // becomes its folder.
            _root_directory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// 指定したフォルダーからのファイルパスを取得します
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetFilePath(string directory, string name)
        {
            if (directory == null)
            {
                // Paths are joined as plain strings with a backslash and are not normalized. For
                // example, root C:\app with directory null and name a.xml gives C:\app\a.xml.
                return _root_directory + @"\" + name;
            }
            else
            {
                return _root_directory + @"\" + directory + @"\" + name;
            }
        }

        /// <summary>
        /// 指定した名前のファイルをルートディレクトリ以下のフォルダーから探して、ファイルパスの配列を返します
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string[] GetFilePath(string name)
        {
            List<string> ret = new List<string>();
            // The list covers files in every folder below the root, but not files placed directly
            // in the root.
            string[] paths = GetFilePaths();
            for (int i = 0; i < paths.Length; i++)
            {
                // Compares only the file-name part and is an exact, case-sensitive string match.
                // For example, "A.dll" does not match "a.dll".
                if (System.IO.Path.GetFileName(paths[i]) == name)
                    ret.Add(paths[i]);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// 指定したフォルダー内のすべてのファイルを取得します
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public string[] GetFilePaths(string directory)
        {
            if (directory == null)
            {
                System.IO.Directory.GetFiles(_root_directory);
            }
            // A null directory concatenates as an empty string, so the path becomes the root
            // followed by a backslash, which lists the root's own files. This call does not search
            // subfolders.
            return System.IO.Directory.GetFiles(_root_directory + @"\" + directory);      
        }

        /// <summary>
        /// ルートフォルダー以下のフォルダーのすべてのファイルを取得します
        /// </summary>
        /// <returns></returns>
        public string[] GetFilePaths()
        {
            List<string> ret = new List<string>();
            // GetDirectoryPaths returns every descendant folder of the root, so this gathers the
            // top-level files of each of those folders.
            foreach (string dir in GetDirectoryPaths())
            {
                string[] paths = System.IO.Directory.GetFiles(dir);   
                for (int i = 0; i < paths.Length; i++)
                {
                    ret.Add(paths[i]);
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// 指定したフォルダー以下のフォルダーを取得します
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public string[] GetDirectoryPaths(string directory)
        {
            if (directory == null)
            {
                System.IO.Directory.GetDirectories(_root_directory);
            }
            // A null directory again concatenates as empty and lists the root's direct subfolders
            // only.
            return System.IO.Directory.GetDirectories(_root_directory + @"\" + directory);    
        }

        /// <summary>
        /// ルートフォルダー以下のフォルダーを取得します
        /// </summary>
        /// <returns></returns>
        public string[] GetDirectoryPaths()
        {
            return GetDirectories(_root_directory);
        }

        /// <summary>
        /// 指定したフォルダーからのフルパスを取得します
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string GetFullPath(string path)
        {
            if (path == null)
            {
                // A null path means the root itself, with no trailing separator.
                return this._root_directory;
            }
            return _root_directory + @"\" + path;    
        }

        /// <summary>
        /// ファイルが存在するかを取得します
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool ExistFile(string directory, string name)
        {
            return System.IO.File.Exists(GetFilePath(directory, name));
        }
        
        /// <summary>
        /// フォルダーが存在するかを取得します
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public bool ExistDirectory(string directory)
        {
            return System.IO.Directory.Exists(GetFullPath(directory));
        }

        /// <summary>
        /// 指定したファイルを指定したフォルダーにコピーします
        /// </summary>
        /// <param name="src_path"></param>
        /// <param name="dst_directory"></param>
        public void CopyFile(string src_path, string dst_directory)
        {
            // The copy keeps the source file name. File.Copy without the overwrite flag throws if
            // that file already exists in the destination folder.
            System.IO.File.Copy(src_path, GetFilePath(dst_directory, System.IO.Path.GetFileName(src_path)));
        }

        /// <summary>
        /// 指定したフォルダー内のファイルを指定したフォルダーにコピーします
        /// </summary>
        /// <param name="src_directory"></param>
        /// <param name="dst_directory"></param>
        public void CopyDirectory(string src_directory, string dst_directory)
        {
            // Only the files directly inside the source folder are copied; its subfolders are not
            // walked.
            foreach (string path in GetFilePaths(src_directory))
            {
                CopyFile(path, dst_directory);
            }
        }

        /// <summary>
        /// フォルダーを作成します
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="name"></param>
        public void CreateDirectory(string directory, string name)
        {
            if (directory == null)
            {
                System.IO.Directory.CreateDirectory(_root_directory + @"\" + name);
            }
            System.IO.Directory.CreateDirectory(_root_directory + @"\" + directory + @"\" + name);
        }

        /// <summary>
        /// 指定したフォルダー以下のフォルダーをすべて取得します
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        protected string[] GetDirectories(string directory)
        {
            // Walks folders depth first and lists each folder before all of its descendants. For
            // example, a root holding A (which contains A1) and B yields [A, A1, B]. The root
            // itself is not in the list.
            List<string> ret = new List<string>();
            string[] heads = System.IO.Directory.GetDirectories(directory);
            for (int i = 0; i < heads.Length; i++)
            {
                // The subtree is read before its head is added, but the head still goes first in
                // the result, so the order stays parent before children.
                string[] tails = GetDirectories(heads[i]);
                ret.Add(heads[i]);
                for (int t = 0; t < tails.Length; t++)
                {
                    ret.Add(tails[t]);
                }
            }
            return ret.ToArray();
        }
    }
}
