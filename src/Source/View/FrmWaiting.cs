/*
 * A small fixed-size wait window with a bold caption line and a plain description line. The caller
 * sets both texts through SetCaption and SetDescription, which write straight to the labels and
 * can be called again while the window is shown.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 処理中ダイアログ（キャプションと説明を表示する待機画面）
    /// </summary>
    public class FrmWaiting : XtraForm
    {
        #region メンバ定義
        /// <summary>キャプション</summary>
        private Label lblCaption = new Label();
        /// <summary>説明</summary>
        private Label lblDescription = new Label();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmWaiting()
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // With no control box, the title bar shows no buttons, so code is expected to close
            // the window.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            // CenterParent takes effect when the form is shown with an owner, for example through
            // ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 70);
            lblCaption.Font = new Font(this.Font, FontStyle.Bold);
            lblCaption.SetBounds(12, 12, 276, 20);
            lblDescription.SetBounds(12, 38, 276, 20);
            this.Controls.Add(lblCaption);
            this.Controls.Add(lblDescription);
        }

        /// <summary>
        /// キャプションを設定する
        /// </summary>
        public void SetCaption(string caption)
        {
            // The label text is set directly, so calls must come from the thread that created the
            // form.
            lblCaption.Text = caption;
        }

        /// <summary>
        /// 説明を設定する
        /// </summary>
        public void SetDescription(string description)
        {
            lblDescription.Text = description;
        }
    }
}
