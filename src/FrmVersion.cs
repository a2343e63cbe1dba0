/*
 * Shows the about dialog. On load it fills in the application name, the version line and the OK
 * button caption, taking translated labels from the shared project controller, and OK closes the
 * form.
 */
using DevExpress.XtraEditors;
using TelroVia.Source.Controller;
using System;
using System.Windows.Forms;

namespace TelroVia
{
    /// <summary>
    /// バージョン情報ダイアログクラス
    /// </summary>
    /// <remarks>
    /// ・このクラスは、バージョン情報ダイアログを制御するクラスです。<br />
    /// </remarks>
    public partial class FrmVersion : Source.View.FrmBase
    {
        #region メンバ定義
        /// <summary>コントローラインスタンス</summary>
        private ClsProjectController mController = null;
        #endregion

        #region IMESSAGE
        /// <summary>
        /// 表示文字列定義はファイルから引数で渡された項目IDに紐付く(初期値)文字列を取得する。
        /// </summary>
        /// <param name="id">項目ID</param>
        /// <returns>表示文字列</returns>
        public override string ConvertStringFromID(string id)
        {
            // Relies on mController, which the constructor assigns right after
            // InitializeComponent.
            return mController.GetStrings(id);
        }
        #endregion

        #region FrmVersion()
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmVersion()
        {
            //デザイナーで作られているコードです。
            InitializeComponent();
            
            //コントローラインスタンスを取得
            mController = ClsProjectController.GetInstance();

            //ウィンドウサイズを固定
            LockWindowSize();
        }
        #endregion

        #region FrmVersion_Load(object sender, EventArgs e)
        /// <summary>
        /// フォームを読み込んだ時のイベント
        /// </summary>
        private void FrmVersion_Load(object sender, EventArgs e)
        {
            // Whatever TranslationForm sets on these controls is replaced by the lines below. The
            // version line joins the label looked up by lblVersion's Tag with
            // Application.ProductVersion using a full-width colon, e.g. label "Version" and
            // product version 1.2.3 give "Version：1.2.3".
            TranslationForm();

            //アプリケーション名
            lblApplicationName.Text = "Product Selection Software";

            //バージョン
            lblVersion.Text = string.Format("{0}：{1}", mController.GetStrings(this.lblVersion.Tag.ToString()), Application.ProductVersion);

            //著作権
            lblCopyRights.Text = "Copyright© 2018-2022 Example Corporation ALL RIGHTS RESERVED";

            //OK
            btnOK.Text = mController.GetStrings(this.btnOK.Tag.ToString());
        }
        #endregion

        #region btnOK_Click(object sender, EventArgs e)
        /// <summary>
        /// OKイベント
        /// 画面を閉じる。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
