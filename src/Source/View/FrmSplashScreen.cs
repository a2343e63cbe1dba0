/*
 * A borderless startup window, centred on the screen and kept off the taskbar. It shows the
 * application's product name and version in bold 14-point text that fills the window.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 起動画面
    /// </summary>
    public class FrmSplashScreen : XtraForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSplashScreen()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(360, 120);
            Label title = new Label();
            // The name and version come from the assembly's attributes through Application, not
            // from a string ID.
            title.Text = Application.ProductName + "  " + Application.ProductVersion;
            title.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Dock = DockStyle.Fill;
            this.Controls.Add(title);
        }
    }
}
