using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

namespace SmartCabinet
{
	// ファイルキャビネットインターフェイス
	public interface IFileCabinet : IEnumerable<FileObject>
	{
		// 表示名
		string DisplayName { get; set; }

		// 説明文
		string Description { get; set; }

		// 表示タイプ
		DisplayType DisplayType { get;}

		// ソート対象カラム名
		string SortedColumnName { get; set; }

		// ソート方向
		ListSortDirection SortDirection { get; set; }
		// 現在表示されている最初の行のインデックス
		int ScrollingRowIndex { get; set; }
		// 選択されている行のインデックス
		List<int> SelectedIndexes { get; set; }
		
		// 追加
		void AddFile(FileObject file);

		// 削除
		void RemoveFile(FileObject file);

		// 挿入
		void InsertFile(int index, FileObject file);
		// 移動
		void MoveFile(int index, FileObject file);
	}

	// ツリーを持てるファイルキャビネット用インターフェイス
	public interface ITreeFileCabinet : IFileCabinet
	{
		// 親フォルダ
		ListFolder Parent { get; }
		//　子要素
		List<ITreeFileCabinet> Children { get; }
		// ノード
		TreeNode Node { get; }
		// ツールストリップメニュー
		ToolStripMenuItem Menu { get; }
		// インデックスを返す
		int Index { get; set; }

		// 子要素の追加
		void AddChild(ITreeFileCabinet child);
		// 子要素の削除
		void RemoveChild(ITreeFileCabinet child);
		// 親要素の設定
		void SetParent(ListFolder parnt);
		// 親要素を開放
		void ReleaseParent();
		// 要素そのものが含まれているかどうか
		bool ContainCabinet(ITreeFileCabinet cabinet);
	}

}
