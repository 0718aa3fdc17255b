/*
 * Starts the Windows Forms application, enabling visual styles and then running MainForm until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace SmartCabinet
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
