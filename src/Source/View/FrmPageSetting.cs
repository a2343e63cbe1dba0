/*
 * A dialog for entering a custom paper width and height in whole millimetres. The caller sets
 * PageWidth and PageHeight before showing it, and on load the texts are translated and the current
 * values shown. OK writes the values back and closes with DialogResult.OK only when both boxes
 * hold positive integers. Cancel or Escape closes it without touching either property.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TelroVia.Source.Controller;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 用紙サイズ（ユーザー定義）設定ダイアログ
    /// </summary>
    public class FrmPageSetting : FrmBase
    {
        #region メンバ定義
        /// <summary>コントローラインスタンス</summary>
        private ClsProjectController mController = ClsProjectController.GetInstance();
        private LabelControl lblWidth = new LabelControl();
        private LabelControl lblHeight = new LabelControl();
        private TextEdit txtWidth = new TextEdit();
        private TextEdit txtHeight = new TextEdit();
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();
        #endregion

        #region プロパティ
        /// <summary>用紙の幅（mm）</summary>
        public int PageWidth { get; set; }

        /// <summary>用紙の高さ（mm）</summary>
        public int PageHeight { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmPageSetting()
        {
            // The form's Tag and each control's Tag hold string IDs, the same kind of key that
            // ConvertStringFromID passes to the controller.
            this.Tag = "ID0900001";
            this.Text = "Page Setup";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(260, 110);
            lblWidth.Tag = "ID0900002";
            lblWidth.SetBounds(12, 15, 100, 16);
            txtWidth.SetBounds(130, 12, 118, 22);
            lblHeight.Tag = "ID0900003";
            lblHeight.SetBounds(12, 45, 100, 16);
            txtHeight.SetBounds(130, 42, 118, 22);
            btnOK.Tag = "ID1701003";
            btnOK.SetBounds(84, 76, 80, 24);
            // OK has no DialogResult of its own, so the form stays open until btnOK_Click accepts
            // the input. Enter reaches the same handler through AcceptButton.
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnCancel.Tag = "ID0900005";
            // Cancel closes the dialog through its DialogResult alone, with no handler, so
            // PageWidth and PageHeight keep the caller's values.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(168, 76, 80, 24);
            this.Controls.AddRange(new Control[] { lblWidth, txtWidth, lblHeight, txtHeight, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            // The values are shown on Load rather than in the constructor, so properties set after
            // construction still appear.
            this.Load += new EventHandler(this.FrmPageSetting_Load);
        }
        #endregion

        #region イベント
        /// <summary>
        /// 文言と現在の用紙サイズを表示する
        /// </summary>
        private void FrmPageSetting_Load(object sender, EventArgs e)
        {
            TranslationForm();
            // If the caller never set the values, the boxes show 0, which OK would then reject.
            txtWidth.Text = PageWidth.ToString();
            txtHeight.Text = PageHeight.ToString();
        }

        /// <summary>
        /// 入力値を確認して閉じる（0以下や数値以外は受け付けない）
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int width, height;
            // Both boxes must parse as integers above zero. For example, 210 and 297 pass, while
            // 0, -5, 210.5 or an empty box show the error and keep the dialog open. The height box
            // is parsed only if the width box parses.
            if (!int.TryParse(txtWidth.Text, out width) || !int.TryParse(txtHeight.Text, out height)
                || width <= 0 || height <= 0)
            {
                // Both the message and its caption are looked up by string ID through the
                // controller.
                ClsMessageBox.ShowCritical(mController.GetStrings("ID0900004"), mController.GetStrings("ID0000001"));
                return;
            }
            // The properties are written only after both values pass, so a rejected entry never
            // changes them.
            PageWidth = width;
            PageHeight = height;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        /// <summary>
        /// 文言ファイルのコードからテキストを返す
        /// </summary>
        public override string ConvertStringFromID(string id)
        {
            // Every text lookup for this form goes through the controller instance taken when the
            // form was created.
            return mController.GetStrings(id);
        }
    }
}
