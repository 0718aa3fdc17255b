using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace SmartCabinet
{
	/// <summary>
	/// ディレクトリ、ファイルからアイコンを取得
	/// </summary>
	public static class IconLoader
	{
		/// <summary>
		/// Chooses between SHGFI_LARGEICON and SHGFI_SMALLICON; any other value falls back to the
		/// large icon.
		/// </summary>
		public enum IconSize
		{
			Large,
			Small
		}

		// CONST
		const uint SHGFI_ICON = 0x000000100;			// SHFILEINFO構造体のh?Iconメンバを取得する
		const uint SHGFI_LARGEICON = 0x000000000;		// 大きいアイコンを取得する
		const uint SHGFI_SMALLICON = 0x000000001;     // 小さいアイコンを取得する

		/// <summary>
		/// Cache keyed by the system image list index and the size asked for, so files sharing an
		/// icon share one Icon object of each size and each handle is wrapped only once.
		/// </summary>
		static Dictionary<Tuple<IntPtr, uint>, Icon> _icons = new Dictionary<Tuple<IntPtr, uint>, Icon>();

		[DllImport("shell32.dll")]
		private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes,
			ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		private struct SHFILEINFO
		{
			public IntPtr hIcon; //アイコンへのハンドル
			public IntPtr iIcon; //アイコンリスト内のインデックス
			public uint dwAttributes; //ファイルの属性
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName; //ファイル表示名
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName; //ファイルの種類を表す文字列
		};

		// アイコン取得
		public static Icon LoadIcon(string path,IconSize size)
		{
			SHFILEINFO shinfo = new SHFILEINFO();

			uint flag = SHGFI_ICON;
			switch (size)
			{
				case IconSize.Large:
					flag = SHGFI_ICON;
					break;
				case IconSize.Small:
					flag = SHGFI_SMALLICON | SHGFI_ICON;
					break;
				default:
					flag = SHGFI_ICON;
					break;
			}

			// A zero return means the shell gave no information; callers then get null.
			IntPtr iOpRet = SHGetFileInfo(path, 0,
				ref shinfo, (uint)Marshal.SizeOf(shinfo), flag);

			//アイコンの取得に成功したらアイコンを返す
			if (iOpRet != IntPtr.Zero)
			{
				Tuple<IntPtr, uint> key = Tuple.Create(shinfo.iIcon, flag);
				try
				{
					// The first handle seen for an index and size wins; later handles for them
					// are not wrapped, and are destroyed.
					if (!_icons.ContainsKey(key))
						_icons.Add(key, System.Drawing.Icon.FromHandle(shinfo.hIcon));
					else
						DestroyIcon(shinfo.hIcon);
				}
				catch (ArgumentException)
				{
					// Icon.FromHandle throws ArgumentException on an invalid handle; null is
					// returned then instead of a cached entry.
					return null;
				}
				
				return _icons[key];
			}
			return null;
		}

	}
}
