using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Drawing.Drawing2D;

namespace SmartCabinet
{
    public partial class _VersionInfoForm : Form
    {
        //--------
        public _VersionInfoForm()
        {
            // Must run first, because the labels and picture box are created there.
            this.InitializeComponent();

            //ラベルに情報を設定
            this._NameLabel.Text = Application.ProductName;
            // ProductVersion is read from the running application.
            this._VersionLabel.Text = "Version " + Application.ProductVersion;

            //実行ファイルのアイコン画像を表示する
            this._IconPictureBox.Image =
                Icon.ExtractAssociatedIcon(
                    Environment.GetCommandLineArgs()[0]).ToBitmap();

            //アセンブリに設定されているコピーライト情報を表示する
            object[] copys = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (copys != null && copys.Length > 0)
            {
                this._CopyrightLabel.Text = ((AssemblyCopyrightAttribute)copys[0]).Copyright;
            }
        }

        //閉じるボタン
        private void _OKButton_Click(object sender, EventArgs e)
        {
            //フォームを閉じる
            this.Close();
        }
    }
}
