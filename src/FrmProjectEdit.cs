/*
 * Runs a fixed-size dialog that either creates a new project or edits an existing one, and keeps
 * its input controls and a ClsProject object in step. The constructor picks the mode from whether
 * a name was passed. FrmProjectEdit_Load then loads the country list and three temperature lists
 * from the shared controller, fills every combo box with defaults and translates the texts. It
 * either takes a snapshot of those defaults as the baseline or opens the named project and writes
 * it into the controls. Confirm validates the input, builds a fresh ClsProject from the controls
 * through LoadProjectFromForm, saves it through the controller and closes with OK. Any close
 * without OK rebuilds the project from the controls and compares it with the baseline in
 * mProjectInfo to decide whether to ask before discarding the changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using TelroVia.Source.View;
using TelroVia.Source.Controller;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace TelroVia
{
    /// <summary>
    /// プロジェクト編集画面
    /// </summary>
    public class FrmProjectEdit : FrmBase
    {
        #region 定数

        /// <summary>
        /// ネットワーク接続頻度の候補値
        /// </summary>
        private static readonly string[] C_NETWORKFREQUENCY_LIST = new[] 
        {
            "50",
            "60",
        };

        /// <summary>
        /// ネットワーク接続頻度のデフォルト値
        /// </summary>
        private const string C_DEFAULT_NETWORKFREQUENCY = "50";

        /// <summary>
        /// 許容電圧降下率のデフォルト値
        /// </summary>
        private const string C_DEFAULT_VOLTAGEDROP = "5";

        /// <summary>
        /// 選定タイプのデフォルト値
        /// </summary>
        private const int C_DEFAULT_SELECTPRIORITYTYPE = 0;

        /// <summary>
        /// LVcableの最大断面積の候補値
        /// </summary>
        private static readonly string[] C_DEFAULT_LVCABLESECTIONALAREA_LIST = new[] 
        {
            "95",
            "120",
            "150",
            "185",
            "240",
            "300",
            "400",
            "500",
            "630",
            "800",
            "1000",
        };

        /// <summary>
        /// LVcableの最大断面積のデフォルト値
        /// </summary>
        private const string C_DEFAULT_LVCABLESECTIONALAREA = "300";

        /// <summary>
        /// LVcableの周辺温度のデフォルト値
        /// </summary>
        private const string C_DEFAULT_EDITTEMPERATURE = "30";

        /// <summary>
        /// LVcableの許容電圧降下率のデフォルト値
        /// </summary>
        private const string C_DEFAULT_LVCABLEVOLTAGEDROP = "2";

        /// <summary>
        /// Busbarの周辺温度のデフォルト値
        /// </summary>
        private const string C_DEFAULT_BUSBARTTEMPERtURE = "35";

        /// <summary>
        /// Busbarの許容電圧降下率のデフォルト値
        /// </summary>
        private const string C_DEFAULT_BUSBARVOLTAGEDROP = "2";

        /// <summary>
        /// Busductの周辺温度のデフォルト値
        /// </summary>
        private const string C_DEFAULT_BUSDUCTTTEMPERTURE = "40";

        /// <summary>
        /// Busductの許容電圧降下率のデフォルト値
        /// </summary>
        private const string C_DEFAULT_BUSDUCTVOLTAGEDROP = "2";

        /// <summary>
        /// 串線形保護装置負荷率のデフォルト値
        /// </summary>
        private const string C_DEFAULT_RATED_SAFETY_FACTOR = "125";

        /// <summary>
        /// 串線形保護装置負荷率の候補値
        /// </summary>
        private static readonly string[] C_RATED_SAFETY_FACTOR_LIST = new[] 
        {
            "100",
            "105",
            "110",
            "115",
            "120",
            "125",
        };

        /// <summary>
        /// 選定優先タイプをロックする項目（調整可能項目）
        /// </summary>
        private const string C_LOCK_AJUSTABLE_OF_PRIORITY_TYPE = "0";

        /// <summary>
        /// 選定優先タイプをロックする項目（調整不可能項目）
        /// </summary>
        private const string C_LOCK_UNAJUSTABLE_OF_PRIORITY_TYPE = "1";

        /// <summary>
        /// コンボボックスの表示プロパティ名
        /// </summary>
        private const string C_COMBO_DISPLAY_MEMBER_NAME = "Value";

        /// <summary>
        /// コンボボックスの格納プロパティ名
        /// </summary>
        private const string C_COMBO_VALUE_MEMBER_NAME = "Key";

        #endregion

        #region フィールド

        /// <summary>
        /// プロジェクトコントローラインスタンス
        /// </summary>
        private ClsProjectController mController;

        /// <summary>
        /// プロジェクト名称
        /// </summary>
        private string mProjectName = string.Empty; 

        /// <summary>
        /// プロジェクト名称
        /// </summary>
        public string ProjectName
        {
            get
            {
                // Stays empty for a new project until btnConfirm_Click has saved it. After that it
                // holds the saved name, which lets the caller find out which project was created
                // or edited.
                return this.mProjectName;
            }
        }

        /// <summary>
        /// プロジェクト格納情報
        /// </summary>
        private ClsProject mProjectInfo;

        /// <summary>
        /// 国・地域情報
        /// </summary>
        /// <remarks>
        /// Key:国・地域コード
        /// Value:国・地域名称
        /// </remarks>
        private Dictionary<string, string> mCountryRegionList = new Dictionary<string, string>();

        /// <summary>
        /// 新規作成フラグ
        /// </summary>
        /// <remarks>
        /// True:新規作成
        /// False:既存の更新
        /// </remarks>
        private bool mIsNew;

        /// <summary>
        /// ネットワーク接続頻度情報
        /// </summary>
        private Dictionary<string, string> mNetworkFrequencyList = new Dictionary<string, string>();

        /// <summary>
        /// 選定タイプ情報
        /// </summary>
        private Dictionary<string, string> mSelectPriorityTypeList = new Dictionary<string, string>();

        /// <summary>
        /// LVcableの最大断面積情報
        /// </summary>
        private Dictionary<string, string> mLVcableSectionalAreaList = new Dictionary<string, string>();

        /// <summary>
        /// LVcableの周辺温度情報
        /// </summary>
        private Dictionary<string, string> mAmbientTempureture = new Dictionary<string, string>();

        /// <summary>
        /// Busbarの周辺温度情報
        /// </summary>
        private Dictionary<string, string> mBusbarTtemperature = new Dictionary<string, string>();

        /// <summary>
        /// Busductの周辺温度情報
        /// </summary>
        private Dictionary<string, string> mBusductTtemperature = new Dictionary<string, string>();

        /// <summary>
        /// 串線形保護装置負荷率情報
        /// </summary>
        private Dictionary<string, string> mSafetyFactorList = new Dictionary<string, string>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectName">プロジェクト名称</param>
        public FrmProjectEdit(string projectName)
        {
            // The designer controls must exist before InitComponent below changes their
            // properties, so this call has to come first.
            InitializeComponent();

            // Applies the font and drop-down settings shared by all eight lookup combos. The
            // controls are now created, but they have no data yet.
            this.InitComponent();

            // プロジェクトコントローラインスタンス取得(Singleton)
            this.mController = ClsProjectController.GetInstance();

            // A null or empty name selects create mode; any other string selects edit mode for
            // that project.
            this.mIsNew = string.IsNullOrEmpty(projectName);

            // Only edit mode keeps the name, because FrmProjectEdit_Load later passes mProjectName
            // to OpenProject.
            if (!this.mIsNew)
            {
                // 更新
                this.mProjectName = projectName;
            }

            // Create mode needs a non-null mProjectInfo here, because FrmProjectEdit_Load calls
            // LoadProjectFromForm, which clones it. In edit mode the field stays null until
            // OpenProject fills it.
            if (this.mIsNew)
            {
                // 新規追加
                // プロジェクト情報インスタンス作成
                this.mProjectInfo = new ClsProject();
            }

            // This is only the starting value. Every close path in this class replaces it with OK
            // or Cancel before closing.
            base.DialogResult = DialogResult.Abort;

            // ウィンドウサイズを固定する
            this.LockWindowSize();
        }

        /// <summary>
        /// The order matters. The temperature lists must be loaded before SetDefaultValue binds
        /// them. SetDefaultValue must fill mSelectPriorityTypeList before TranslationForm
        /// translates it. The defaults must be on screen before a new project's baseline is read
        /// from the form.
        /// </summary>
        private void FrmProjectEdit_Load(object sender, EventArgs e)
        {
            // 国・地域情報取得
            this.mCountryRegionList = this.mController.GetCountryRegionList();

            // LVcableの周辺温度情報取得
            if (!this.LoadAmbientTemperature())
            {
                // Closing with OK makes FrmProjectEdit_FormClosing skip its change check. That
                // check would call LoadProjectFromForm, which clones mProjectInfo, and in edit
                // mode mProjectInfo is still null at this point.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            // Busbarの周辺温度情報取得
            if (!this.LoadBusbarTtemperature())
            {
                // Same early exit as above, here for a failed or empty Busbar temperature list;
                // its loader has already shown the message.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            // Busductの周辺温度情報取得
            if (!this.LoadBusductTemperature())
            {
                // Same early exit for the Busduct temperature list, so the remaining setup never
                // runs against a combo without rows.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            // デフォルト値設定
            this.SetDefaultValue();

            // 画面文言切替
            this.TranslationForm();

            // The new project is built from the default controls, so the close-time comparison
            // only reports changes the user made after the dialog opened.
            if (this.mIsNew)
            {
                // プロジェクト情報インスタンス作成
                this.mProjectInfo = this.LoadProjectFromForm();
            }
            else
            {
                // OpenProject writes the loaded project straight into mProjectInfo through the out
                // parameter. On success that object becomes the baseline for change detection.
                ClsResult ret =  this.mController.OpenProject(this.mProjectName, out this.mProjectInfo);
                if (ret.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // エラー
                    string message = string.Empty;
                    string title;
                    // A project saved in an incompatible version gets its own message. Every other
                    // failure code shares ID1002008, with the controller's detail text in the {0}
                    // slot.
                    switch (ret.Result)
                    {
                        case ClsResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION_OF_PROJECT:
                            // The version message has no placeholder, so ret.Message is not shown
                            // in this case.
                            message = this.mController.GetStrings("ID1002015");
                            break;
                        default:
                            message = this.mController.GetStrings("ID1002008");
                            // ID1002008 is expected to contain a {0} placeholder; string.Format
                            // inserts the controller's detail message there.
                            message = string.Format(message, ret.Message);
                            break;
                    }
                    title = this.mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(message, title);
                    // Closing with OK again bypasses the unsaved-change prompt, because the form
                    // was never filled from a project.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }

                // Writes every field of the opened project into the controls and disables the name
                // box, so an existing project cannot be renamed here.
                this.LoadProjectToForm(this.mProjectInfo);
            }
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// IDから文言を取得する
        /// </summary>
        /// <param name="id">文言ID</param>
        /// <returns>文言</returns>
        public override string ConvertStringFromID(string id)
        {
            // Looks up the text through the same controller string table that supplies every
            // message and caption in this form.
            return this.mController.GetStrings(id);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 確定ボタン押下時の処理
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Stays false unless one of the save helpers reports success.
            bool ret = false;
            ClsProject newProject = null;

            // 入力チェック
            if (!this.CheckInputData())
            {
                // CheckInputData has already shown a message for the first invalid field. The
                // dialog stays open with all input kept.
                return;
            }

            // フォームから情報取得
            newProject = this.LoadProjectFromForm();

            // Create and update use different controller calls and report different error codes,
            // so each has its own helper.
            if (this.mIsNew)
            {
                // 新規追加
                ret = this.SaveNewProject(newProject);
            }
            else
            {
                // 更新
                ret = this.SaveProject(newProject);
            }
            // The helper has already told the user what failed. Returning here keeps the dialog
            // open and leaves mProjectInfo unchanged.
            if (!ret)
            {
                // エラー時は処理終了
                return;
            }

            // The saved object replaces the baseline, and mProjectName is updated from it just
            // below, so the ProjectName property reports the saved name.
            this.mProjectInfo = newProject;

            this.mProjectName = this.mProjectInfo.Name;

            // Setting OK before Close makes the FormClosing handler skip the comparison. This
            // means a successful save never asks about unsaved changes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 閉じるボタン押下時の処理
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel does not skip the FormClosing check, so if anything differs from the baseline
            // the user is asked before the dialog closes.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The project name uses the path character check (CheckInvalidCharForPath) instead of
            // the project-info check used by the other boxes. The loop tests every character of
            // the proposed value.
            foreach (char c in e.NewValue.ToString().ToCharArray())
            {
                // The helper returns true for an allowed character. One rejected character is
                // enough to refuse the whole change, so a pasted string with one bad character is
                // discarded entirely.
                if (!ClsCommonUtils.CheckInvalidCharForPath(c))
                {
                    // Cancelling the change keeps the previous text. The loop goes on after this,
                    // but Cancel stays true.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// フォームを閉じる前に未保存の変更を確認する
        /// </summary>
        private void FrmProjectEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes that did not come from a successful Confirm or an aborted Load are
            // checked. This covers the Close button and any other close that leaves DialogResult
            // other than OK.
            if (base.DialogResult != DialogResult.OK)
            {
                // プロジェクト情報インスタンス作成
                var newProject = this.LoadProjectFromForm();

                // CheckIsUpdated returns false when either project is null, so the prompt can only
                // appear once a baseline exists.
                if (this.CheckIsUpdated(this.mProjectInfo, newProject))
                {
                    string message = string.Empty;
                    // Create and edit mode ask with different texts, ID1002001 and ID1002007.
                    if (this.mIsNew)
                    {
                        message = this.mController.GetStrings("ID1002001");
                    }
                    else
                    {
                        message = this.mController.GetStrings("ID1002007");
                    }
                    string title = this.mController.GetStrings("ID0000001");
                    var ret = ClsMessageBox.ShowExclamation(message, title, MessageBoxButtons.YesNo);
                    // Any answer other than Yes sets e.Cancel, so the dialog stays open with the
                    // edits intact.
                    if (ret != DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtComment_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // IsExistsInvalidCharactor returns true at the first rejected character. Setting
            // Cancel to that result refuses the whole edit and keeps the previous comment text.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtCompanyName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Company name uses the same project-info character rule as the comment box.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtCompanyPhone_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The phone field gets no digit-only rule; it is checked only against the project-info
            // character set.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtCompanyStreet_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Street field, same project-info rule. An edit that would add a rejected character is
            // refused as a whole.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtCompanyZipCode_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The zip code is free text under the same character rule; its format is not checked.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtCompanyCity_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // City field, same project-info character rule as the other report boxes.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtCompanyState_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // State field, same project-info character rule.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtCompanyCountry_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The country text here is free report text and is not related to the country/region
            // combo in the header.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtCompanyWebSite_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The web site is checked only character by character; no URL format is enforced.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtProjectName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Report project name, not the project's own name in txtName. This box uses the
            // project-info character set instead of the path character set.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtProjectPlace_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Project place field, same project-info rule.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtProjectCustomer_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Customer field, same project-info rule.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        /// <summary>
        /// 入力値変更をイベント通知する。<br/>
        /// 不正な文字を入力していないかチェックする。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">binaryから書込む値を検証するEventArgs</param>
        private void txtProjectRevision_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Revision is free text under the same rule, so values such as "Rev. 2" are accepted
            // as long as every character is allowed.
            e.Cancel = IsExistsInvalidCharactor(e.NewValue.ToString());
        }

        #endregion

        #region protected・privateメソッド

        /// <summary>
        /// InitComponent
        /// コンポーネントの初期化
        /// </summary>
        private void InitComponent()
        {
            // フォント適用
            this.cmbBusbarTtemperature.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            // UseDropDownRowsAsMaxCount together with DropDownRows = 7 caps the open list at seven
            // visible rows and lets a shorter list shrink. The 11 sectional areas therefore
            // scroll, while the two frequencies show two rows.
            this.cmbBusbarTtemperature.Properties.UseDropDownRowsAsMaxCount = true;
            // Seven rows, the same for all eight combos in this method.
            this.cmbBusbarTtemperature.Properties.DropDownRows = 7;
            // The lists bind plain key/value pairs, so the column header and footer are hidden to
            // show just the display column.
            this.cmbBusbarTtemperature.Properties.ShowHeader = false;
            this.cmbBusbarTtemperature.Properties.ShowFooter = false;
            // Country/region combo gets the same font and row settings; its list is usually the
            // longest.
            this.cmbCountryRegion.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbCountryRegion.Properties.UseDropDownRowsAsMaxCount = true;
            this.cmbCountryRegion.Properties.DropDownRows = 7;
            this.cmbCountryRegion.Properties.ShowHeader = false;
            this.cmbCountryRegion.Properties.ShowFooter = false;
            // The LV cable ambient temperature combo, filled from the controller's list in
            // SetDefaultValue.
            this.cmbEditTemperature.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbEditTemperature.Properties.UseDropDownRowsAsMaxCount = true;
            this.cmbEditTemperature.Properties.DropDownRows = 7;
            this.cmbEditTemperature.Properties.ShowHeader = false;
            this.cmbEditTemperature.Properties.ShowFooter = false;
            // LV cable maximum sectional area combo; its 11 fixed rows exceed the seven-row cap
            // and scroll.
            this.cmbLVcableSectionalArea.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLVcableSectionalArea.Properties.UseDropDownRowsAsMaxCount = true;
            this.cmbLVcableSectionalArea.Properties.DropDownRows = 7;
            this.cmbLVcableSectionalArea.Properties.ShowHeader = false;
            this.cmbLVcableSectionalArea.Properties.ShowFooter = false;
            // Network frequency combo with two fixed rows, 50 and 60.
            this.cmbNetworkFrequency.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbNetworkFrequency.Properties.UseDropDownRowsAsMaxCount = true;
            this.cmbNetworkFrequency.Properties.DropDownRows = 7;
            this.cmbNetworkFrequency.Properties.ShowHeader = false;
            this.cmbNetworkFrequency.Properties.ShowFooter = false;
            // Selection priority combo with two rows whose display texts TranslationForm replaces.
            this.cmbSelectPriorityType.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSelectPriorityType.Properties.UseDropDownRowsAsMaxCount = true;
            this.cmbSelectPriorityType.Properties.DropDownRows = 7;
            this.cmbSelectPriorityType.Properties.ShowHeader = false;
            this.cmbSelectPriorityType.Properties.ShowFooter = false;
            // Safety factor combo with six fixed rows from 100 to 125.
            this.cmbSafetyFactor.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSafetyFactor.Properties.UseDropDownRowsAsMaxCount = true;
            this.cmbSafetyFactor.Properties.DropDownRows = 7;
            this.cmbSafetyFactor.Properties.ShowHeader = false;
            this.cmbSafetyFactor.Properties.ShowFooter = false;
            // Busduct temperature combo, filled from the controller's Busduct list.
            this.cmbBusductTtemperature.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusductTtemperature.Properties.UseDropDownRowsAsMaxCount = true;
            this.cmbBusductTtemperature.Properties.DropDownRows = 7;
            this.cmbBusductTtemperature.Properties.ShowHeader = false;
            this.cmbBusductTtemperature.Properties.ShowFooter = false;

        }

        /// <summary>
        /// TranslationForm
        /// フォームの文言を翻訳する
        /// </summary>
        private void TranslationForm()
        {
            // 画面文言切替
            base.TranslationForm();

            // コンボボックスの再翻訳
            int selectIndex = 0;

            // 選定優先情報
            Dictionary<string, string> tempSelectPriorityTypeList = new Dictionary<string, string>();
            // The current row index is saved before the data source is replaced, so the same row
            // is selected again after the rebind.
            selectIndex = this.cmbSelectPriorityType.ItemIndex;
            foreach (string key in this.mSelectPriorityTypeList.Keys)
            {
                // Until now each value in this dictionary is a text ID stored by SetDefaultValue.
                // GetStrings replaces it with the display text, and the keys "0" and "1" stay
                // unchanged.
                string value = this.mSelectPriorityTypeList[key];
                value = this.mController.GetStrings(value);
                tempSelectPriorityTypeList.Add(key, value);
            }
            // The translated pairs are collected in a separate dictionary and swapped in
            // afterwards, so the dictionary being enumerated is not changed during the loop.
            this.mSelectPriorityTypeList = tempSelectPriorityTypeList;
            this.cmbSelectPriorityType.Properties.DataSource = this.mSelectPriorityTypeList;
            // Restores the row chosen before translation. On first load that is row 0, the default
            // priority type.
            this.cmbSelectPriorityType.ItemIndex = selectIndex;
        }

        /// <summary>
        /// SetDefaultValue
        /// デフォルト値を設定する
        /// </summary>
        private void SetDefaultValue()
        {
            // テキストボックスは入力可とする
            this.txtName.Enabled = true;

            // ネットワーク接続頻度情報
            this.mNetworkFrequencyList.Clear();
            // Key and display value are the same string, for example "60" to "60". So EditValue,
            // which matches keys, and Text, which LoadProjectFromForm stores, always agree for
            // this list.
            foreach (string networkFrequency in C_NETWORKFREQUENCY_LIST)
            {
                // Clear() above lets this method run again without Add throwing on duplicate keys.
                this.mNetworkFrequencyList.Add(networkFrequency, networkFrequency);
            }

            // 選定タイプ情報
            this.mSelectPriorityTypeList.Clear();
            // The keys are the stored priority-type codes. LoadProjectToForm selects by key, but
            // LoadProjectFromForm stores the row index, so row 0 must carry key "0" and row 1 key
            // "1".
            this.mSelectPriorityTypeList.Add("0", "ID1001032");
            this.mSelectPriorityTypeList.Add("1", "ID1001033");

            // LVcableの最大断面積情報
            this.mLVcableSectionalAreaList.Clear();
            // The sectional areas also use identical key and display text, from "95" to "1000".
            foreach (string item in C_DEFAULT_LVCABLESECTIONALAREA_LIST)
            {
                this.mLVcableSectionalAreaList.Add(item, item);
            }

            // 串線形保護装置負荷率情報
            this.mSafetyFactorList.Clear();
            // The safety factors use identical key and display text, so the stored Text equals the
            // selected key.
            foreach (string item in C_RATED_SAFETY_FACTOR_LIST)
            {
                this.mSafetyFactorList.Add(item, item);
            }

            // プロジェクト情報
            this.txtName.Text = string.Empty;
            // All text boxes are reset, so a new project starts with empty comment and report
            // fields.
            this.txtComment.Text = string.Empty;
            // Countries are sorted by display name, not by code. ToList yields KeyValuePair items
            // whose Key and Value properties match the member-name constants set below.
            this.cmbCountryRegion.Properties.DataSource = this.mCountryRegionList.OrderBy(value => value.Value).ToList();
            // "Value" (the country name) is what the user sees.
            this.cmbCountryRegion.Properties.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            // "Key" (the country code) is the EditValue that LoadProjectToForm sets to select a
            // country.
            this.cmbCountryRegion.Properties.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            // Row 0 is the alphabetically first country name, which becomes a new project's
            // default.
            this.cmbCountryRegion.ItemIndex = 0;

            // This list is bound with the same Key/Value member names as the country list.
            this.cmbNetworkFrequency.Properties.DataSource = this.mNetworkFrequencyList;
            this.cmbNetworkFrequency.Properties.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            this.cmbNetworkFrequency.Properties.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            // Selects the row whose key is "50", the first of the two frequencies.
            this.cmbNetworkFrequency.EditValue = C_DEFAULT_NETWORKFREQUENCY;

            this.cmbSelectPriorityType.Properties.DataSource = this.mSelectPriorityTypeList;
            this.cmbSelectPriorityType.Properties.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            this.cmbSelectPriorityType.Properties.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            // Row 0 has key "0", so a new project starts with the first priority type.
            this.cmbSelectPriorityType.ItemIndex = C_DEFAULT_SELECTPRIORITYTYPE;

            this.cmbLVcableSectionalArea.Properties.DataSource = this.mLVcableSectionalAreaList;
            this.cmbLVcableSectionalArea.Properties.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            this.cmbLVcableSectionalArea.Properties.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            // Selects the row with key "300". It is the sixth of the eleven areas, so it lies
            // beyond the seven visible rows.
            this.cmbLVcableSectionalArea.EditValue = C_DEFAULT_LVCABLESECTIONALAREA;

            // The temperature dictionaries were filled by the controller in FrmProjectEdit_Load,
            // so their keys and display texts come from outside this form.
            this.cmbEditTemperature.Properties.DataSource = this.mAmbientTempureture;
            this.cmbEditTemperature.Properties.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            this.cmbEditTemperature.Properties.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            // デフォルトの設定値があれば選択する、なければ先頭
            if (this.mAmbientTempureture.ContainsValue(C_DEFAULT_EDITTEMPERATURE))
            {
                // ContainsValue checks the dictionary's display values, while EditValue selects by
                // key. When the two differ, the selection depends on whether "30" is also a key.
                this.cmbEditTemperature.EditValue = C_DEFAULT_EDITTEMPERATURE;
            }
            else
            {
                // FrmProjectEdit_Load has already returned if this list was empty, so the first
                // row exists whenever this branch is reached.
                if (0 < this.mAmbientTempureture.Count)
                {
                    this.cmbEditTemperature.ItemIndex = 0;
                }
            }


            // The Busbar temperatures are bound the same way; their default is "35".
            this.cmbBusbarTtemperature.Properties.DataSource = this.mBusbarTtemperature;
            this.cmbBusbarTtemperature.Properties.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            this.cmbBusbarTtemperature.Properties.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            // デフォルトの設定値があれば選択する、なければ先頭
            if (this.mBusbarTtemperature.ContainsValue(C_DEFAULT_BUSBARTTEMPERtURE))
            {
                // Uses the same value-test then key-select pattern as the LV cable temperature.
                this.cmbBusbarTtemperature.EditValue = C_DEFAULT_BUSBARTTEMPERtURE;
            }
            else
            {
                // Falls back to the first row when "35" is not among the Busbar values.
                if (0 < this.mBusbarTtemperature.Count)
                {
                    this.cmbBusbarTtemperature.ItemIndex = 0;
                }
            }

            // The Busduct temperatures are bound the same way; their default is "40".
            this.cmbBusductTtemperature.Properties.DataSource = this.mBusductTtemperature;
            this.cmbBusductTtemperature.Properties.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            this.cmbBusductTtemperature.Properties.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            // デフォルトの設定値があれば選択する、なければ先頭
            if (this.mBusductTtemperature.ContainsValue(C_DEFAULT_BUSDUCTTTEMPERTURE))
            {
                // Uses the same value-test then key-select pattern as the LV cable temperature.
                this.cmbBusductTtemperature.EditValue = C_DEFAULT_BUSDUCTTTEMPERTURE;
            }
            else
            {
                // Falls back to the first row when "40" is not among the Busduct values.
                if (0 < this.mBusductTtemperature.Count)
                {
                    this.cmbBusductTtemperature.ItemIndex = 0;
                }
            }

            // The safety factor list is always the six fixed values, so "125" is always present
            // and the fallback branch is not reached.
            this.cmbSafetyFactor.Properties.DataSource = this.mSafetyFactorList;
            this.cmbSafetyFactor.Properties.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            this.cmbSafetyFactor.Properties.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            // デフォルトの設定値があれば選択する、なければ先頭
            if (this.mSafetyFactorList.ContainsValue(C_DEFAULT_RATED_SAFETY_FACTOR))
            {
                // "125" is the last of the six rows.
                this.cmbSafetyFactor.EditValue = C_DEFAULT_RATED_SAFETY_FACTOR;
            }
            else
            {
                if (0 < this.mSafetyFactorList.Count)
                {
                    // The fallback row would be "100", the first entry.
                    this.cmbSafetyFactor.ItemIndex = 0;
                }
            }

            // These texts are literals with the same values as the C_DEFAULT_*VOLTAGEDROP
            // constants, which this method does not read. Changing one does not change the other.
            this.txtLVcableVoltageDrop.Text = "2";
            this.txtBusbarVoltageDrop.Text = "2";
            // The network-wide default of 5 differs from the 2 used for cable, busbar and busduct.
            // All four must still be within 0 to 10 to pass CheckInputData.
            this.txtVoltageDrop.Text = "5";
            this.txtBusductVoltageDrop.Text = "2";

            // Company report fields start empty; none of them is required at Confirm.
            this.txtCompanyName.Text = string.Empty;
            this.txtCompanyPhone.Text = string.Empty;
            this.txtCompanyStreet.Text = string.Empty;
            this.txtCompanyCity.Text = string.Empty;
            this.txtCompanyZipCode.Text = string.Empty;
            this.txtCompanyState.Text = string.Empty;
            this.txtCompanyCountry.Text = string.Empty;
            this.txtCompanyWebSite.Text = string.Empty;

            // Project report fields start empty, with the same 100-character limit as the company
            // fields.
            this.txtProjectName.Text = string.Empty;
            this.txtProjectPlace.Text = string.Empty;
            this.txtProjectCustomer.Text = string.Empty;
            this.txtProjectRevision.Text = string.Empty;
        }

        /// <summary>
        /// LoadAmbientTemperature
        /// 周辺温度情報をロードして一時変数に格納
        /// </summary>
        /// <returns>処理結果</returns>
        private bool LoadAmbientTemperature()
        {
            // Holds the message text of whichever failure branch runs; stays empty on success.
            string message = string.Empty;
            string title = string.Empty;

            // The out parameter replaces the field's initial empty dictionary with the
            // controller's list. SetDefaultValue later binds that same instance to
            // cmbEditTemperature.
            var ret = this.mController.GetAmbientTemperatureList(out this.mAmbientTempureture);
            // Only a database access failure is reported with the controller's detail text. Any
            // other result falls through to the empty-list check below.
            if (ret.Result == ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE)
            {
                message = string.Format(this.mController.GetStrings("ID1002012"), ret.Message);
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(message, title);
                return false;
            }

            // An empty list is treated as a failure with its own message, so the dialog never
            // opens with an LV cable temperature combo that has no rows.
            if (this.mAmbientTempureture.Count == 0)
            {
                message = this.mController.GetStrings("ID1002013");
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(message, title);
                return false;
            }

            // True means mAmbientTempureture now holds at least one entry.
            return true;
        }

        /// <summary>
        /// LoadBusbarTtemperature
        /// 周辺温度情報をロードして一時変数に格納
        /// </summary>
        /// <returns>処理結果</returns>
        private bool LoadBusbarTtemperature()
        {
            // Holds the message text of whichever failure branch runs.
            string message = string.Empty;
            string title = string.Empty;

            // Fills mBusbarTtemperature directly; SetDefaultValue binds this instance to
            // cmbBusbarTtemperature.
            var ret = this.mController.GetBusbarTtemperatureList(out this.mBusbarTtemperature);
            // Uses the same database-failure message as the other temperature loaders, with the
            // controller's detail text.
            if (ret.Result == ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE)
            {
                message = string.Format(this.mController.GetStrings("ID1002012"), ret.Message);
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(message, title);
                return false;
            }

            // An empty Busbar list gets its own message, ID1002014.
            if (this.mBusbarTtemperature.Count == 0)
            {
                message = this.mController.GetStrings("ID1002014");
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(message, title);
                return false;
            }

            // True means at least one Busbar temperature is available.
            return true;
        }

        /// <summary>
        /// LoadBusductTemperature
        /// 周辺温度情報をロードして一時変数に格納
        /// </summary>
        /// <returns>処理結果</returns>
        private bool LoadBusductTemperature()
        {
            // Holds the message text of whichever failure branch runs.
            string message = string.Empty;
            string title = string.Empty;

            // Fills mBusductTtemperature directly; SetDefaultValue binds this instance to
            // cmbBusductTtemperature.
            var ret = this.mController.GetBusductTemperatureList(out this.mBusductTtemperature);
            // Uses the same database-failure handling as the other two loaders.
            if (ret.Result == ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE)
            {
                message = string.Format(this.mController.GetStrings("ID1002012"), ret.Message);
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(message, title);
                return false;
            }

            // An empty Busduct list gets its own message, ID1002016.
            if (this.mBusductTtemperature.Count == 0)
            {
                message = this.mController.GetStrings("ID1002016");
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(message, title);
                return false;
            }

            // True means at least one Busduct temperature is available.
            return true;
        }

        /// <summary>
        /// LoadProjectToForm
        /// プロジェクト情報をフォームに設定する
        /// </summary>
        /// <param name="project">プロジェクト情報</param>
        private void LoadProjectToForm(ClsProject project)
        {
            // テキストボックスは入力不可とする
            this.txtName.Enabled = false;

            // プロジェクト情報
            this.txtName.Text = project.Name;
            // The name box was disabled just above, so an existing project keeps its name.
            // mProjectName and the later save both use that name.
            this.txtComment.Text = project.Comment;
            // EditValue matches the country code against the Key member, so the stored code
            // selects the row with that code, whatever its display name.
            this.cmbCountryRegion.EditValue = project.CountryRegionCode;

            // The combo values are selected by key from the stored strings; for the fixed lists,
            // key and display text are the same.
            this.cmbNetworkFrequency.EditValue = project.ProjectParam.NetworkFrequency;
            // Text boxes receive the stored strings as they are; the 0 to 10 range is checked only
            // when Confirm is pressed.
            this.txtVoltageDrop.Text = project.ProjectParam.VoltageDrop;
            // The stored code "0" or "1" selects the matching key in the priority list.
            this.cmbSelectPriorityType.EditValue = project.ProjectParam.SelectPriorityType;
            this.cmbLVcableSectionalArea.EditValue = project.ProjectParam.LVcableSectionalArea;
            // The LV cable temperature is stored under ProjectParam.LVcableTemperature and shown
            // in cmbEditTemperature.
            this.cmbEditTemperature.EditValue = project.ProjectParam.LVcableTemperature;
            this.txtLVcableVoltageDrop.Text = project.ProjectParam.LVcableVoltageDrop;
            this.cmbBusbarTtemperature.EditValue = project.ProjectParam.BusbarTtemperature;
            this.txtBusbarVoltageDrop.Text = project.ProjectParam.BusbarVoltageDrop;
            this.cmbBusductTtemperature.EditValue = project.ProjectParam.BusductTemperature;
            this.txtBusductVoltageDrop.Text = project.ProjectParam.BusductVoltageDrop;
            // The safety factor is stored under RatedSaftyFactorCB and shown in cmbSafetyFactor.
            this.cmbSafetyFactor.EditValue = project.ProjectParam.RatedSaftyFactorCB;

            // The report parameters fill the second tab's company group.
            this.txtCompanyName.Text = project.ReportParam.CompanyName;
            this.txtCompanyPhone.Text = project.ReportParam.CompanyPhone;
            this.txtCompanyStreet.Text = project.ReportParam.CompanyStreet;
            this.txtCompanyCity.Text = project.ReportParam.CompanyCity;
            this.txtCompanyZipCode.Text = project.ReportParam.CompanyZipCode;
            this.txtCompanyState.Text = project.ReportParam.CompanyState;
            this.txtCompanyCountry.Text = project.ReportParam.CompanyCountry;
            this.txtCompanyWebSite.Text = project.ReportParam.CompanyWebSite;

            // The report project fields fill the second tab's project group.
            this.txtProjectName.Text = project.ReportParam.ProjectName;
            this.txtProjectPlace.Text = project.ReportParam.ProjectPlace;
            this.txtProjectCustomer.Text = project.ReportParam.ProjectCustomer;
            this.txtProjectRevision.Text = project.ReportParam.ProjectRevision;

        }

        /// <summary>
        /// CheckIsUpdated
        /// プロジェクト情報が更新されているか確認する
        /// </summary>
        /// <param name="oldProject">変更前のプロジェクト情報</param>
        /// <param name="newProject">変更後のプロジェクト情報</param>
        /// <returns>True:更新あり、False:更新なし</returns>
        private bool CheckIsUpdated(ClsProject oldProject, ClsProject newProject)
        {
            // If either side is null the method reports no change. This covers Load paths that
            // close before a baseline exists.
            if (oldProject != null && newProject != null)
            {
                // Passing the same instance twice reports no change without comparing any fields.
                if(oldProject != newProject)
                {
                    // String inequality is ordinal. For example "Plant A" against "Plant A " (with
                    // a trailing space) counts as a change and triggers the close prompt.
                    if (oldProject.Name != newProject.Name ||
                        oldProject.Comment != newProject.Comment ||
                        oldProject.CountryRegionCode != newProject.CountryRegionCode)
                    {
                        return true;
                    }
                    else if (!oldProject.ProjectParam.Equals(newProject.ProjectParam))
                    {
                        return true;
                    }
                    else if(!oldProject.ReportParam.Equals(newProject.ReportParam))
                    {
                        return true;
                    }
                }
            }
            // Also reached when nothing differs, so closing then proceeds without a question.
            return false;
        }

        /// <summary>
        /// CheckInputData
        /// フォームの入力値チェック
        /// </summary>
        /// <returns>処理結果</returns>
        private bool CheckInputData()
        {
            // Reused by each TryParse below; only the last parsed value is kept.
            int value = 0;
            string message = string.Empty;
            string title = string.Empty;
            string itemName = string.Empty;

            // The project name is the only required text. Its characters are already limited by
            // the path check while typing.
            if(string.IsNullOrEmpty(this.txtName.Text))
            {
                message = this.mController.GetStrings("ID1002002");
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(message, title);
                return false;
            }

            // Each voltage drop must be non-empty, parse as an int and lie in 0 to 10 inclusive.
            // For example "10" passes, while "12", "-1" and "" fail. The first failing field stops
            // the check, so only one message is shown at a time.
            if (string.IsNullOrEmpty(this.txtVoltageDrop.Text) ||
                !int.TryParse(this.txtVoltageDrop.Text, out value) ||
                value < 0 || 10 < value)
            {
                // ID1001005 is the same text ID as lblVoltageDrop's Tag, so the message names the
                // field as labelled on screen.
                itemName = this.mController.GetStrings("ID1001005");
                // ID1002011 receives the item name and the bounds as {0}, {1} and {2}; the bounds
                // are passed as the strings "0" and "10".
                string strInputRange = string.Format(mController.GetStrings("ID1002011"), itemName, 0.ToString(), 10.ToString());
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(strInputRange, title);
                return false;
            }

            // LV cable voltage drop, same 0 to 10 rule, named through label ID1001019.
            if (string.IsNullOrEmpty(this.txtLVcableVoltageDrop.Text) ||
                !int.TryParse(this.txtLVcableVoltageDrop.Text, out value) ||
                value < 0 || 10 < value)
            {
                itemName = this.mController.GetStrings("ID1001019");
                string strInputRange = string.Format(mController.GetStrings("ID1002011"), itemName, 0.ToString(), 10.ToString());
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(strInputRange, title);
                return false;
            }

            // Busbar voltage drop, same 0 to 10 rule, named through label ID1001023.
            if (string.IsNullOrEmpty(this.txtBusbarVoltageDrop.Text) ||
                !int.TryParse(this.txtBusbarVoltageDrop.Text, out value) ||
                value < 0 || 10 < value)
            {
                itemName = this.mController.GetStrings("ID1001023");
                string strInputRange = string.Format(mController.GetStrings("ID1002011"), itemName, 0.ToString(), 10.ToString());
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(strInputRange, title);
                return false;
            }

            // Busduct voltage drop, same 0 to 10 rule, named through label ID1001013.
            if (string.IsNullOrEmpty(this.txtBusductVoltageDrop.Text) ||
                !int.TryParse(this.txtBusductVoltageDrop.Text, out value) ||
                value < 0 || 10 < value)
            {
                itemName = this.mController.GetStrings("ID1001013");
                string strInputRange = string.Format(mController.GetStrings("ID1002011"), itemName, 0.ToString(), 10.ToString());
                title = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(strInputRange, title);
                return false;
            }

            // The report fields and combos are not checked here; the combos can only hold listed
            // values.
            return true;
        }

        /// <summary>
        /// LoadProjectFromForm
        /// フォームの情報をプロジェクト情報に保存する
        /// </summary>
        /// <returns>プロジェクト情報</returns>
        private ClsProject LoadProjectFromForm()
        {
            // Cloning leaves mProjectInfo untouched, so it can still serve as the baseline for
            // CheckIsUpdated. Any fields this form does not show are carried over from the
            // baseline. mProjectInfo must be non-null when this runs.
            ClsProject newProject = this.mProjectInfo.Clone();

            // プロジェクト情報
            newProject.Name = this.txtName.Text;
            newProject.Comment = this.txtComment.Text;
            // Maps the country name shown in the combo back to its Key, the country code, which is
            // what the project stores.
            newProject.CountryRegionCode = (string)this.cmbCountryRegion.Properties.GetKeyValueByDisplayText(this.cmbCountryRegion.Text);

            // The combos store their displayed Text. For the frequency, area and safety-factor
            // lists, key and display are identical, so Text equals the key.
            newProject.ProjectParam.NetworkFrequency = this.cmbNetworkFrequency.Text;
            newProject.ProjectParam.VoltageDrop = this.txtVoltageDrop.Text;
            // Stores the row position, not the key: row 1 gives "1". If no row is selected,
            // ItemIndex is -1 and "-1" is stored.
            newProject.ProjectParam.SelectPriorityType = this.cmbSelectPriorityType.ItemIndex.ToString();
            newProject.ProjectParam.LVcableSectionalArea = this.cmbLVcableSectionalArea.Text;
            // The LV cable temperature is saved from cmbEditTemperature's displayed text.
            newProject.ProjectParam.LVcableTemperature = this.cmbEditTemperature.Text;
            newProject.ProjectParam.LVcableVoltageDrop = this.txtLVcableVoltageDrop.Text;
            newProject.ProjectParam.BusbarTtemperature = this.cmbBusbarTtemperature.Text;
            newProject.ProjectParam.BusbarVoltageDrop = this.txtBusbarVoltageDrop.Text;
            newProject.ProjectParam.BusductTemperature = this.cmbBusductTtemperature.Text;
            newProject.ProjectParam.BusductVoltageDrop = this.txtBusductVoltageDrop.Text;
            newProject.ProjectParam.RatedSaftyFactorCB = this.cmbSafetyFactor.Text;

            // The report fields are copied as typed; their characters were filtered while editing.
            newProject.ReportParam.CompanyName = this.txtCompanyName.Text;
            newProject.ReportParam.CompanyPhone = this.txtCompanyPhone.Text;
            newProject.ReportParam.CompanyStreet = this.txtCompanyStreet.Text;
            newProject.ReportParam.CompanyCity = this.txtCompanyCity.Text;
            newProject.ReportParam.CompanyZipCode = this.txtCompanyZipCode.Text;
            newProject.ReportParam.CompanyState = this.txtCompanyState.Text;
            newProject.ReportParam.CompanyCountry = this.txtCompanyCountry.Text;
            newProject.ReportParam.CompanyWebSite = this.txtCompanyWebSite.Text;

            newProject.ReportParam.ProjectName = this.txtProjectName.Text;
            newProject.ReportParam.ProjectPlace = this.txtProjectPlace.Text;
            newProject.ReportParam.ProjectCustomer = this.txtProjectCustomer.Text;
            newProject.ReportParam.ProjectRevision = this.txtProjectRevision.Text;

            // The returned object is independent of mProjectInfo until btnConfirm_Click adopts it
            // after a successful save.
            return newProject;
        }

        /// <summary>
        /// SaveNewProject
        /// 新規プロジェクトを追加する
        /// </summary>
        /// <param name="newProject">登録するプロジェクト情報</param>
        /// <returns>処理結果</returns>
        private bool SaveNewProject(ClsProject newProject)
        {
            bool ret = false;
            string message = string.Empty;
            string title = string.Empty;
            // Set from the controller's result; its Result code chooses the message below.
            ClsResult retVal = null;

            // プロジェクトフォルダを作成してデータファイルを作成
            retVal = this.mController.SaveNewProject(newProject);
            // Only success returns true. Every other code shows a critical message and returns
            // false, so the caller just keeps the dialog open.
            switch (retVal.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    ret = true;
                    break;
                // Another project already uses this name; the message has no detail text.
                case ClsResult.E_RESULT_CODE.E_RESULT_DUPLICATE_PROJECT_NAME:
                    message = this.mController.GetStrings("ID1002003");
                    title = this.mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(message, title);
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_PROJECT_FOLDER:
                    message = this.mController.GetStrings("ID1002004");
                    title = this.mController.GetStrings("ID0000001");
                    // The folder message gets the entered name as {0} and the controller's detail
                    // as {1}.
                    ClsMessageBox.ShowCritical(string.Format(message, this.txtName.Text, retVal.Message), title);
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_WRITE_PROJECT_LIST:
                    message = this.mController.GetStrings("ID1002006");
                    title = this.mController.GetStrings("ID0000001");
                    // The project list could not be written; the detail text fills {0}.
                    ClsMessageBox.ShowCritical(string.Format(message, retVal.Message), title);
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_PROJECT_FILE:
                // A failure to create the file and any code not listed here share message
                // ID1002005.
                default:
                    message = this.mController.GetStrings("ID1002005");
                    title = this.mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(string.Format(message, retVal.Message), title);
                    break;
            }

            // False on every path except success.
            return ret;
        }

        /// <summary>
        /// SaveProject
        /// プロジェクトのデータファイルを更新する
        /// </summary>
        /// <param name="newProject">保存するプロジェクト情報</param>
        /// <returns>処理結果</returns>
        private bool SaveProject(ClsProject newProject)
        {
            bool ret = false;
            string message = string.Empty;
            string title = string.Empty;
            // Set from the controller's result for the update.
            ClsResult retVal = null;
            
            retVal = this.mController.SaveProject(newProject);
            // As in SaveNewProject, only success returns true and each failure shows one message.
            switch (retVal.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    ret = true;
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_WRITE_PROJECT_LIST:
                    // The project list could not be written during an update; the detail text
                    // fills {0} of ID1002009.
                    message = string.Format(this.mController.GetStrings("ID1002009"), retVal.Message);
                    title = this.mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(message, title);
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_WRITE_PROJECT_FILE:
                // A failure to write the file and any other code share ID1002010.
                default:
                    message = string.Format(this.mController.GetStrings("ID1002010"), retVal.Message);
                    title = this.mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(message, title);
                    break;
            }

            // False on every path except success.
            return ret;
        }

        /// <summary>
        /// 不正文字が含まれているかチェックする
        /// </summary>
        /// <param name="value">チェックする文字列</param>
        /// <returns>True:含まれている、False:含まれていない</returns>
        private bool IsExistsInvalidCharactor(string value)
        {
            // An empty string has no characters to test, so the result stays false.
            bool ret = false;
            foreach (char c in value.ToCharArray())
            {
                // CheckInvalidCharForProjectInfo returns true for an allowed character. The first
                // character for which it returns false decides the result.
                if (!ClsCommonUtils.CheckInvalidCharForProjectInfo(c))
                {
                    ret = true;
                    // Stops at the first rejected character; later characters cannot change the
                    // answer.
                    break;
                }
            }
            // True means the edit is refused by the calling EditValueChanging handler.
            return ret;
        }

        /// <summary>
        /// 使用されているリソースに、後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where no designer container was created, so Dispose
            // does not throw on it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes the child controls and its own resources.
            base.Dispose(disposing);
        }

        #region デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。<br />
        /// このメソッドの内容は、フォーム デザイナを使用して変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControlHead = new DevExpress.XtraEditors.PanelControl();
            this.cmbCountryRegion = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCountryRegion = new DevExpress.XtraEditors.LabelControl();
            this.txtComment = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageProject = new DevExpress.XtraTab.XtraTabPage();
            this.grpBusDuct = new DevExpress.XtraEditors.GroupControl();
            this.cmbBusductTtemperature = new DevExpress.XtraEditors.LookUpEdit();
            this.lblBusDuctPercent = new DevExpress.XtraEditors.LabelControl();
            this.lblBusDuctDegree = new DevExpress.XtraEditors.LabelControl();
            this.txtBusductVoltageDrop = new DevExpress.XtraEditors.TextEdit();
            this.lblBusDuctVoltageDrop = new DevExpress.XtraEditors.LabelControl();
            this.lblBathDuctTtemperature = new DevExpress.XtraEditors.LabelControl();
            this.grpSafetyFactor = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbSafetyFactor = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.grpDeviceSelection = new DevExpress.XtraEditors.GroupControl();
            this.cmbSelectPriorityType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblSelectPriorityType = new DevExpress.XtraEditors.LabelControl();
            this.grpBusBar = new DevExpress.XtraEditors.GroupControl();
            this.cmbBusbarTtemperature = new DevExpress.XtraEditors.LookUpEdit();
            this.lblBusBarPercent = new DevExpress.XtraEditors.LabelControl();
            this.lblBusBarDegree = new DevExpress.XtraEditors.LabelControl();
            this.txtBusbarVoltageDrop = new DevExpress.XtraEditors.TextEdit();
            this.lblBusbarVoltageDrop = new DevExpress.XtraEditors.LabelControl();
            this.lblBusbarTtemperature = new DevExpress.XtraEditors.LabelControl();
            this.grpLVcable = new DevExpress.XtraEditors.GroupControl();
            this.cmbEditTemperature = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbLVcableSectionalArea = new DevExpress.XtraEditors.LookUpEdit();
            this.lblLVcablePercent = new DevExpress.XtraEditors.LabelControl();
            this.lblLVcableDegree = new DevExpress.XtraEditors.LabelControl();
            this.lblLVcableMm2 = new DevExpress.XtraEditors.LabelControl();
            this.txtLVcableVoltageDrop = new DevExpress.XtraEditors.TextEdit();
            this.lblLVcableVoltageDrop = new DevExpress.XtraEditors.LabelControl();
            this.lblEditTemperature = new DevExpress.XtraEditors.LabelControl();
            this.lblLVcableSectionalArea = new DevExpress.XtraEditors.LabelControl();
            this.grpEletricalNetwork = new DevExpress.XtraEditors.GroupControl();
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            this.txtVoltageDrop = new DevExpress.XtraEditors.TextEdit();
            this.lblVoltageDrop = new DevExpress.XtraEditors.LabelControl();
            this.cmbNetworkFrequency = new DevExpress.XtraEditors.LookUpEdit();
            this.lblNetworkHz = new DevExpress.XtraEditors.LabelControl();
            this.lblNetworkFrequency = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageReport = new DevExpress.XtraTab.XtraTabPage();
            this.grpProject = new DevExpress.XtraEditors.GroupControl();
            this.txtProjectRevision = new DevExpress.XtraEditors.TextEdit();
            this.lblProjectRevision = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectCustomer = new DevExpress.XtraEditors.LabelControl();
            this.txtProjectCustomer = new DevExpress.XtraEditors.TextEdit();
            this.txtProjectPlace = new DevExpress.XtraEditors.TextEdit();
            this.txtProjectName = new DevExpress.XtraEditors.TextEdit();
            this.lblProjectPlace = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectName = new DevExpress.XtraEditors.LabelControl();
            this.grpCompany = new DevExpress.XtraEditors.GroupControl();
            this.lblCompanyCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblCompanyState = new DevExpress.XtraEditors.LabelControl();
            this.txtCompanyWebSite = new DevExpress.XtraEditors.TextEdit();
            this.txtCompanyCountry = new DevExpress.XtraEditors.TextEdit();
            this.txtCompanyState = new DevExpress.XtraEditors.TextEdit();
            this.txtCompanyZipCode = new DevExpress.XtraEditors.TextEdit();
            this.txtCompanyCity = new DevExpress.XtraEditors.TextEdit();
            this.lblCompanyZipCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCompanyCity = new DevExpress.XtraEditors.LabelControl();
            this.lblCompanyStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblCompanyWebSite = new DevExpress.XtraEditors.LabelControl();
            this.txtCompanyStreet = new DevExpress.XtraEditors.TextEdit();
            this.txtCompanyPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.lblCompanyPhone = new DevExpress.XtraEditors.LabelControl();
            this.lblCompanyName = new DevExpress.XtraEditors.LabelControl();
            this.panelControlFooter = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHead)).BeginInit();
            this.panelControlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCountryRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBusDuct)).BeginInit();
            this.grpBusDuct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBusductTtemperature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusductVoltageDrop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSafetyFactor)).BeginInit();
            this.grpSafetyFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSafetyFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDeviceSelection)).BeginInit();
            this.grpDeviceSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelectPriorityType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBusBar)).BeginInit();
            this.grpBusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBusbarTtemperature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusbarVoltageDrop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLVcable)).BeginInit();
            this.grpLVcable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEditTemperature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLVcableSectionalArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLVcableVoltageDrop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEletricalNetwork)).BeginInit();
            this.grpEletricalNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoltageDrop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNetworkFrequency.Properties)).BeginInit();
            this.xtraTabPageReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpProject)).BeginInit();
            this.grpProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectRevision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCompany)).BeginInit();
            this.grpCompany.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyWebSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyZipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).BeginInit();
            this.panelControlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlHead
            // 
            this.panelControlHead.Controls.Add(this.cmbCountryRegion);
            this.panelControlHead.Controls.Add(this.lblCountryRegion);
            this.panelControlHead.Controls.Add(this.txtComment);
            this.panelControlHead.Controls.Add(this.txtName);
            this.panelControlHead.Controls.Add(this.lblComment);
            this.panelControlHead.Controls.Add(this.lblName);
            this.panelControlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlHead.Location = new System.Drawing.Point(0, 0);
            this.panelControlHead.Name = "panelControlHead";
            this.panelControlHead.Size = new System.Drawing.Size(604, 82);
            this.panelControlHead.TabIndex = 0;
            // 
            // cmbCountryRegion
            // 
            this.cmbCountryRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCountryRegion.EditValue = "";
            this.cmbCountryRegion.Location = new System.Drawing.Point(119, 56);
            this.cmbCountryRegion.Name = "cmbCountryRegion";
            this.cmbCountryRegion.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCountryRegion.Properties.Appearance.Options.UseFont = true;
            this.cmbCountryRegion.Properties.AppearanceDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbCountryRegion.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbCountryRegion.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbCountryRegion.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbCountryRegion.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbCountryRegion.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cmbCountryRegion.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbCountryRegion.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbCountryRegion.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbCountryRegion.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cmbCountryRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCountryRegion.Properties.ShowHeader = false;
            this.cmbCountryRegion.Size = new System.Drawing.Size(325, 18);
            this.cmbCountryRegion.TabIndex = 2;
            // 
            // lblCountryRegion
            // 
            this.lblCountryRegion.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCountryRegion.Appearance.Options.UseFont = true;
            this.lblCountryRegion.Location = new System.Drawing.Point(11, 59);
            this.lblCountryRegion.Name = "lblCountryRegion";
            this.lblCountryRegion.Size = new System.Drawing.Size(81, 12);
            this.lblCountryRegion.TabIndex = 6;
            this.lblCountryRegion.Tag = "ID1000006";
            this.lblCountryRegion.Text = "Country/Region";
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.EditValue = "";
            this.txtComment.Location = new System.Drawing.Point(119, 34);
            this.txtComment.Name = "txtComment";
            this.txtComment.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtComment.Properties.Appearance.Options.UseFont = true;
            this.txtComment.Properties.MaxLength = 100;
            this.txtComment.Size = new System.Drawing.Size(477, 18);
            this.txtComment.TabIndex = 1;
            this.txtComment.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtComment_EditValueChanging);
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.EditValue = "";
            this.txtName.Location = new System.Drawing.Point(119, 12);
            this.txtName.Name = "txtName";
            this.txtName.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtName.Properties.Appearance.Options.UseFont = true;
            this.txtName.Properties.MaxLength = 50;
            this.txtName.Size = new System.Drawing.Size(477, 18);
            this.txtName.TabIndex = 0;
            this.txtName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtName_EditValueChanging);
            // 
            // lblComment
            // 
            this.lblComment.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblComment.Appearance.Options.UseFont = true;
            this.lblComment.Location = new System.Drawing.Point(11, 37);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(48, 12);
            this.lblComment.TabIndex = 1;
            this.lblComment.Tag = "ID1000003";
            this.lblComment.Text = "Comment";
            // 
            // lblName
            // 
            this.lblName.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblName.Appearance.Options.UseFont = true;
            this.lblName.Location = new System.Drawing.Point(11, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(67, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Tag = "ID1000002";
            this.lblName.Text = "Project name";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Location = new System.Drawing.Point(481, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(118, 21);
            this.btnClose.TabIndex = 1;
            this.btnClose.Tag = "ID1000005";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.btnConfirm.Location = new System.Drawing.Point(357, 8);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(118, 21);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Tag = "ID1000004";
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // tabControl
            // 
            this.tabControl.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.tabControl.Appearance.Options.UseFont = true;
            this.tabControl.AppearancePage.Header.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.tabControl.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.tabControl.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.tabControl.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabControl.AppearancePage.PageClient.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.tabControl.AppearancePage.PageClient.Options.UseFont = true;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 82);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.xtraTabPageProject;
            this.tabControl.Size = new System.Drawing.Size(604, 457);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageProject,
            this.xtraTabPageReport});
            this.tabControl.Tag = "ID1001002";
            // 
            // xtraTabPageProject
            // 
            this.xtraTabPageProject.AutoScroll = true;
            this.xtraTabPageProject.Controls.Add(this.grpBusDuct);
            this.xtraTabPageProject.Controls.Add(this.grpSafetyFactor);
            this.xtraTabPageProject.Controls.Add(this.grpDeviceSelection);
            this.xtraTabPageProject.Controls.Add(this.grpBusBar);
            this.xtraTabPageProject.Controls.Add(this.grpLVcable);
            this.xtraTabPageProject.Controls.Add(this.grpEletricalNetwork);
            this.xtraTabPageProject.Name = "xtraTabPageProject";
            this.xtraTabPageProject.Size = new System.Drawing.Size(598, 430);
            this.xtraTabPageProject.Tag = "ID1001001";
            this.xtraTabPageProject.Text = "Project parameters";
            // 
            // grpBusDuct
            // 
            this.grpBusDuct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBusDuct.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpBusDuct.Appearance.Options.UseFont = true;
            this.grpBusDuct.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpBusDuct.AppearanceCaption.Options.UseFont = true;
            this.grpBusDuct.Controls.Add(this.cmbBusductTtemperature);
            this.grpBusDuct.Controls.Add(this.lblBusDuctPercent);
            this.grpBusDuct.Controls.Add(this.lblBusDuctDegree);
            this.grpBusDuct.Controls.Add(this.txtBusductVoltageDrop);
            this.grpBusDuct.Controls.Add(this.lblBusDuctVoltageDrop);
            this.grpBusDuct.Controls.Add(this.lblBathDuctTtemperature);
            this.grpBusDuct.Location = new System.Drawing.Point(3, 303);
            this.grpBusDuct.Name = "grpBusDuct";
            this.grpBusDuct.Size = new System.Drawing.Size(592, 73);
            this.grpBusDuct.TabIndex = 4;
            this.grpBusDuct.Tag = "ID1001011";
            this.grpBusDuct.Text = "Bus duct";
            // 
            // cmbBusductTtemperature
            // 
            this.cmbBusductTtemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBusductTtemperature.Location = new System.Drawing.Point(464, 25);
            this.cmbBusductTtemperature.Name = "cmbBusductTtemperature";
            this.cmbBusductTtemperature.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBusductTtemperature.Properties.Appearance.Options.UseFont = true;
            this.cmbBusductTtemperature.Properties.AppearanceDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusductTtemperature.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbBusductTtemperature.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusductTtemperature.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbBusductTtemperature.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusductTtemperature.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cmbBusductTtemperature.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusductTtemperature.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbBusductTtemperature.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusductTtemperature.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cmbBusductTtemperature.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBusductTtemperature.Properties.ShowHeader = false;
            this.cmbBusductTtemperature.Size = new System.Drawing.Size(85, 18);
            this.cmbBusductTtemperature.TabIndex = 0;
            // 
            // lblBusDuctPercent
            // 
            this.lblBusDuctPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBusDuctPercent.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblBusDuctPercent.Appearance.Options.UseFont = true;
            this.lblBusDuctPercent.Location = new System.Drawing.Point(558, 50);
            this.lblBusDuctPercent.Name = "lblBusDuctPercent";
            this.lblBusDuctPercent.Size = new System.Drawing.Size(6, 12);
            this.lblBusDuctPercent.TabIndex = 21;
            this.lblBusDuctPercent.Text = "%";
            // 
            // lblBusDuctDegree
            // 
            this.lblBusDuctDegree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBusDuctDegree.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblBusDuctDegree.Appearance.Options.UseFont = true;
            this.lblBusDuctDegree.Location = new System.Drawing.Point(558, 28);
            this.lblBusDuctDegree.Name = "lblBusDuctDegree";
            this.lblBusDuctDegree.Size = new System.Drawing.Size(12, 12);
            this.lblBusDuctDegree.TabIndex = 20;
            this.lblBusDuctDegree.Text = "℃";
            // 
            // txtBusductVoltageDrop
            // 
            this.txtBusductVoltageDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBusductVoltageDrop.EditValue = "0";
            this.txtBusductVoltageDrop.Location = new System.Drawing.Point(464, 47);
            this.txtBusductVoltageDrop.Name = "txtBusductVoltageDrop";
            this.txtBusductVoltageDrop.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtBusductVoltageDrop.Properties.Appearance.Options.UseFont = true;
            this.txtBusductVoltageDrop.Properties.Mask.EditMask = "###";
            this.txtBusductVoltageDrop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtBusductVoltageDrop.Size = new System.Drawing.Size(85, 18);
            this.txtBusductVoltageDrop.TabIndex = 1;
            // 
            // lblBusDuctVoltageDrop
            // 
            this.lblBusDuctVoltageDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBusDuctVoltageDrop.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblBusDuctVoltageDrop.Appearance.Options.UseFont = true;
            this.lblBusDuctVoltageDrop.Appearance.Options.UseTextOptions = true;
            this.lblBusDuctVoltageDrop.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBusDuctVoltageDrop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBusDuctVoltageDrop.Location = new System.Drawing.Point(20, 47);
            this.lblBusDuctVoltageDrop.Name = "lblBusDuctVoltageDrop";
            this.lblBusDuctVoltageDrop.Size = new System.Drawing.Size(438, 18);
            this.lblBusDuctVoltageDrop.TabIndex = 7;
            this.lblBusDuctVoltageDrop.Tag = "ID1001013";
            this.lblBusDuctVoltageDrop.Text = "Default value for the Bus duct maximum permissible voltage drop";
            // 
            // lblBathDuctTtemperature
            // 
            this.lblBathDuctTtemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBathDuctTtemperature.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblBathDuctTtemperature.Appearance.Options.UseFont = true;
            this.lblBathDuctTtemperature.Appearance.Options.UseTextOptions = true;
            this.lblBathDuctTtemperature.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBathDuctTtemperature.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBathDuctTtemperature.Location = new System.Drawing.Point(20, 25);
            this.lblBathDuctTtemperature.Name = "lblBathDuctTtemperature";
            this.lblBathDuctTtemperature.Size = new System.Drawing.Size(438, 18);
            this.lblBathDuctTtemperature.TabIndex = 6;
            this.lblBathDuctTtemperature.Tag = "ID1001012";
            this.lblBathDuctTtemperature.Text = "Default amibient temperature for Bus duct";
            // 
            // grpSafetyFactor
            // 
            this.grpSafetyFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSafetyFactor.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpSafetyFactor.Appearance.Options.UseFont = true;
            this.grpSafetyFactor.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpSafetyFactor.AppearanceCaption.Options.UseFont = true;
            this.grpSafetyFactor.Controls.Add(this.labelControl1);
            this.grpSafetyFactor.Controls.Add(this.cmbSafetyFactor);
            this.grpSafetyFactor.Controls.Add(this.labelControl2);
            this.grpSafetyFactor.Location = new System.Drawing.Point(3, 378);
            this.grpSafetyFactor.Name = "grpSafetyFactor";
            this.grpSafetyFactor.Size = new System.Drawing.Size(592, 50);
            this.grpSafetyFactor.TabIndex = 5;
            this.grpSafetyFactor.Tag = "ID1001026";
            this.grpSafetyFactor.Text = "Safety factor";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(558, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(6, 12);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "%";
            // 
            // cmbSafetyFactor
            // 
            this.cmbSafetyFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSafetyFactor.Location = new System.Drawing.Point(464, 26);
            this.cmbSafetyFactor.Name = "cmbSafetyFactor";
            this.cmbSafetyFactor.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSafetyFactor.Properties.Appearance.Options.UseFont = true;
            this.cmbSafetyFactor.Properties.AppearanceDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSafetyFactor.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbSafetyFactor.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSafetyFactor.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbSafetyFactor.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSafetyFactor.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cmbSafetyFactor.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSafetyFactor.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbSafetyFactor.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSafetyFactor.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cmbSafetyFactor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSafetyFactor.Properties.ShowHeader = false;
            this.cmbSafetyFactor.Size = new System.Drawing.Size(85, 18);
            this.cmbSafetyFactor.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(19, 26);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(438, 18);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Tag = "ID1001027";
            this.labelControl2.Text = "General Load";
            // 
            // grpDeviceSelection
            // 
            this.grpDeviceSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeviceSelection.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpDeviceSelection.Appearance.Options.UseFont = true;
            this.grpDeviceSelection.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpDeviceSelection.AppearanceCaption.Options.UseFont = true;
            this.grpDeviceSelection.Controls.Add(this.cmbSelectPriorityType);
            this.grpDeviceSelection.Controls.Add(this.lblSelectPriorityType);
            this.grpDeviceSelection.Location = new System.Drawing.Point(3, 77);
            this.grpDeviceSelection.Name = "grpDeviceSelection";
            this.grpDeviceSelection.Size = new System.Drawing.Size(592, 50);
            this.grpDeviceSelection.TabIndex = 1;
            this.grpDeviceSelection.Tag = "ID1001030";
            this.grpDeviceSelection.Text = "Device selection";
            // 
            // cmbSelectPriorityType
            // 
            this.cmbSelectPriorityType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSelectPriorityType.EditValue = "";
            this.cmbSelectPriorityType.Location = new System.Drawing.Point(464, 26);
            this.cmbSelectPriorityType.Name = "cmbSelectPriorityType";
            this.cmbSelectPriorityType.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSelectPriorityType.Properties.Appearance.Options.UseFont = true;
            this.cmbSelectPriorityType.Properties.AppearanceDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSelectPriorityType.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbSelectPriorityType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSelectPriorityType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbSelectPriorityType.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSelectPriorityType.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cmbSelectPriorityType.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSelectPriorityType.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbSelectPriorityType.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbSelectPriorityType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cmbSelectPriorityType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSelectPriorityType.Properties.ShowHeader = false;
            this.cmbSelectPriorityType.Size = new System.Drawing.Size(118, 18);
            this.cmbSelectPriorityType.TabIndex = 0;
            // 
            // lblSelectPriorityType
            // 
            this.lblSelectPriorityType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectPriorityType.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblSelectPriorityType.Appearance.Options.UseFont = true;
            this.lblSelectPriorityType.Appearance.Options.UseTextOptions = true;
            this.lblSelectPriorityType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSelectPriorityType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSelectPriorityType.Location = new System.Drawing.Point(19, 26);
            this.lblSelectPriorityType.Name = "lblSelectPriorityType";
            this.lblSelectPriorityType.Size = new System.Drawing.Size(438, 18);
            this.lblSelectPriorityType.TabIndex = 1;
            this.lblSelectPriorityType.Tag = "ID1001031";
            this.lblSelectPriorityType.Text = "選定優先タイプ";
            // 
            // grpBusBar
            // 
            this.grpBusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBusBar.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpBusBar.Appearance.Options.UseFont = true;
            this.grpBusBar.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpBusBar.AppearanceCaption.Options.UseFont = true;
            this.grpBusBar.Controls.Add(this.cmbBusbarTtemperature);
            this.grpBusBar.Controls.Add(this.lblBusBarPercent);
            this.grpBusBar.Controls.Add(this.lblBusBarDegree);
            this.grpBusBar.Controls.Add(this.txtBusbarVoltageDrop);
            this.grpBusBar.Controls.Add(this.lblBusbarVoltageDrop);
            this.grpBusBar.Controls.Add(this.lblBusbarTtemperature);
            this.grpBusBar.Location = new System.Drawing.Point(3, 228);
            this.grpBusBar.Name = "grpBusBar";
            this.grpBusBar.Size = new System.Drawing.Size(592, 73);
            this.grpBusBar.TabIndex = 3;
            this.grpBusBar.Tag = "ID1001021";
            this.grpBusBar.Text = "Bus bar";
            // 
            // cmbBusbarTtemperature
            // 
            this.cmbBusbarTtemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBusbarTtemperature.Location = new System.Drawing.Point(464, 25);
            this.cmbBusbarTtemperature.Name = "cmbBusbarTtemperature";
            this.cmbBusbarTtemperature.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBusbarTtemperature.Properties.Appearance.Options.UseFont = true;
            this.cmbBusbarTtemperature.Properties.AppearanceDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusbarTtemperature.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbBusbarTtemperature.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusbarTtemperature.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbBusbarTtemperature.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusbarTtemperature.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cmbBusbarTtemperature.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusbarTtemperature.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbBusbarTtemperature.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbBusbarTtemperature.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cmbBusbarTtemperature.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBusbarTtemperature.Properties.ShowHeader = false;
            this.cmbBusbarTtemperature.Size = new System.Drawing.Size(85, 18);
            this.cmbBusbarTtemperature.TabIndex = 0;
            // 
            // lblBusBarPercent
            // 
            this.lblBusBarPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBusBarPercent.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblBusBarPercent.Appearance.Options.UseFont = true;
            this.lblBusBarPercent.Location = new System.Drawing.Point(558, 50);
            this.lblBusBarPercent.Name = "lblBusBarPercent";
            this.lblBusBarPercent.Size = new System.Drawing.Size(6, 12);
            this.lblBusBarPercent.TabIndex = 21;
            this.lblBusBarPercent.Text = "%";
            // 
            // lblBusBarDegree
            // 
            this.lblBusBarDegree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBusBarDegree.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblBusBarDegree.Appearance.Options.UseFont = true;
            this.lblBusBarDegree.Location = new System.Drawing.Point(558, 28);
            this.lblBusBarDegree.Name = "lblBusBarDegree";
            this.lblBusBarDegree.Size = new System.Drawing.Size(12, 12);
            this.lblBusBarDegree.TabIndex = 20;
            this.lblBusBarDegree.Text = "℃";
            // 
            // txtBusbarVoltageDrop
            // 
            this.txtBusbarVoltageDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBusbarVoltageDrop.EditValue = "0";
            this.txtBusbarVoltageDrop.Location = new System.Drawing.Point(464, 47);
            this.txtBusbarVoltageDrop.Name = "txtBusbarVoltageDrop";
            this.txtBusbarVoltageDrop.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtBusbarVoltageDrop.Properties.Appearance.Options.UseFont = true;
            this.txtBusbarVoltageDrop.Properties.Mask.EditMask = "###";
            this.txtBusbarVoltageDrop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtBusbarVoltageDrop.Size = new System.Drawing.Size(85, 18);
            this.txtBusbarVoltageDrop.TabIndex = 1;
            // 
            // lblBusbarVoltageDrop
            // 
            this.lblBusbarVoltageDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBusbarVoltageDrop.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblBusbarVoltageDrop.Appearance.Options.UseFont = true;
            this.lblBusbarVoltageDrop.Appearance.Options.UseTextOptions = true;
            this.lblBusbarVoltageDrop.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBusbarVoltageDrop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBusbarVoltageDrop.Location = new System.Drawing.Point(20, 47);
            this.lblBusbarVoltageDrop.Name = "lblBusbarVoltageDrop";
            this.lblBusbarVoltageDrop.Size = new System.Drawing.Size(438, 18);
            this.lblBusbarVoltageDrop.TabIndex = 7;
            this.lblBusbarVoltageDrop.Tag = "ID1001023";
            this.lblBusbarVoltageDrop.Text = "Default value for the Bus bar maximum permissible voltage drop";
            // 
            // lblBusbarTtemperature
            // 
            this.lblBusbarTtemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBusbarTtemperature.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblBusbarTtemperature.Appearance.Options.UseFont = true;
            this.lblBusbarTtemperature.Appearance.Options.UseTextOptions = true;
            this.lblBusbarTtemperature.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBusbarTtemperature.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBusbarTtemperature.Location = new System.Drawing.Point(20, 25);
            this.lblBusbarTtemperature.Name = "lblBusbarTtemperature";
            this.lblBusbarTtemperature.Size = new System.Drawing.Size(438, 18);
            this.lblBusbarTtemperature.TabIndex = 6;
            this.lblBusbarTtemperature.Tag = "ID1001022";
            this.lblBusbarTtemperature.Text = "Default amibient temperature for Bus bar";
            // 
            // grpLVcable
            // 
            this.grpLVcable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLVcable.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpLVcable.Appearance.Options.UseFont = true;
            this.grpLVcable.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpLVcable.AppearanceCaption.Options.UseFont = true;
            this.grpLVcable.Controls.Add(this.cmbEditTemperature);
            this.grpLVcable.Controls.Add(this.cmbLVcableSectionalArea);
            this.grpLVcable.Controls.Add(this.lblLVcablePercent);
            this.grpLVcable.Controls.Add(this.lblLVcableDegree);
            this.grpLVcable.Controls.Add(this.lblLVcableMm2);
            this.grpLVcable.Controls.Add(this.txtLVcableVoltageDrop);
            this.grpLVcable.Controls.Add(this.lblLVcableVoltageDrop);
            this.grpLVcable.Controls.Add(this.lblEditTemperature);
            this.grpLVcable.Controls.Add(this.lblLVcableSectionalArea);
            this.grpLVcable.Location = new System.Drawing.Point(3, 129);
            this.grpLVcable.Name = "grpLVcable";
            this.grpLVcable.Size = new System.Drawing.Size(592, 97);
            this.grpLVcable.TabIndex = 2;
            this.grpLVcable.Tag = "ID1001014";
            this.grpLVcable.Text = "LV cable";
            // 
            // cmbEditTemperature
            // 
            this.cmbEditTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEditTemperature.Location = new System.Drawing.Point(464, 47);
            this.cmbEditTemperature.Name = "cmbEditTemperature";
            this.cmbEditTemperature.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEditTemperature.Properties.Appearance.Options.UseFont = true;
            this.cmbEditTemperature.Properties.AppearanceDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbEditTemperature.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbEditTemperature.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbEditTemperature.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbEditTemperature.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbEditTemperature.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cmbEditTemperature.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbEditTemperature.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbEditTemperature.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbEditTemperature.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cmbEditTemperature.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEditTemperature.Properties.ShowHeader = false;
            this.cmbEditTemperature.Size = new System.Drawing.Size(85, 18);
            this.cmbEditTemperature.TabIndex = 1;
            // 
            // cmbLVcableSectionalArea
            // 
            this.cmbLVcableSectionalArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLVcableSectionalArea.Location = new System.Drawing.Point(464, 23);
            this.cmbLVcableSectionalArea.Name = "cmbLVcableSectionalArea";
            this.cmbLVcableSectionalArea.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLVcableSectionalArea.Properties.Appearance.Options.UseFont = true;
            this.cmbLVcableSectionalArea.Properties.AppearanceDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLVcableSectionalArea.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbLVcableSectionalArea.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLVcableSectionalArea.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbLVcableSectionalArea.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLVcableSectionalArea.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cmbLVcableSectionalArea.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLVcableSectionalArea.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbLVcableSectionalArea.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLVcableSectionalArea.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cmbLVcableSectionalArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLVcableSectionalArea.Properties.ShowHeader = false;
            this.cmbLVcableSectionalArea.Size = new System.Drawing.Size(85, 18);
            this.cmbLVcableSectionalArea.TabIndex = 0;
            // 
            // lblLVcablePercent
            // 
            this.lblLVcablePercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLVcablePercent.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblLVcablePercent.Appearance.Options.UseFont = true;
            this.lblLVcablePercent.Location = new System.Drawing.Point(558, 74);
            this.lblLVcablePercent.Name = "lblLVcablePercent";
            this.lblLVcablePercent.Size = new System.Drawing.Size(6, 12);
            this.lblLVcablePercent.TabIndex = 19;
            this.lblLVcablePercent.Text = "%";
            // 
            // lblLVcableDegree
            // 
            this.lblLVcableDegree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLVcableDegree.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblLVcableDegree.Appearance.Options.UseFont = true;
            this.lblLVcableDegree.Location = new System.Drawing.Point(558, 50);
            this.lblLVcableDegree.Name = "lblLVcableDegree";
            this.lblLVcableDegree.Size = new System.Drawing.Size(12, 12);
            this.lblLVcableDegree.TabIndex = 18;
            this.lblLVcableDegree.Text = "℃";
            // 
            // lblLVcableMm2
            // 
            this.lblLVcableMm2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLVcableMm2.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblLVcableMm2.Appearance.Options.UseFont = true;
            this.lblLVcableMm2.Location = new System.Drawing.Point(558, 26);
            this.lblLVcableMm2.Name = "lblLVcableMm2";
            this.lblLVcableMm2.Size = new System.Drawing.Size(24, 12);
            this.lblLVcableMm2.TabIndex = 17;
            this.lblLVcableMm2.Text = "mm2";
            // 
            // txtLVcableVoltageDrop
            // 
            this.txtLVcableVoltageDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLVcableVoltageDrop.EditValue = "0";
            this.txtLVcableVoltageDrop.Location = new System.Drawing.Point(464, 71);
            this.txtLVcableVoltageDrop.Name = "txtLVcableVoltageDrop";
            this.txtLVcableVoltageDrop.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtLVcableVoltageDrop.Properties.Appearance.Options.UseFont = true;
            this.txtLVcableVoltageDrop.Properties.Mask.EditMask = "###";
            this.txtLVcableVoltageDrop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLVcableVoltageDrop.Size = new System.Drawing.Size(85, 18);
            this.txtLVcableVoltageDrop.TabIndex = 2;
            // 
            // lblLVcableVoltageDrop
            // 
            this.lblLVcableVoltageDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLVcableVoltageDrop.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblLVcableVoltageDrop.Appearance.Options.UseFont = true;
            this.lblLVcableVoltageDrop.Appearance.Options.UseTextOptions = true;
            this.lblLVcableVoltageDrop.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLVcableVoltageDrop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLVcableVoltageDrop.Location = new System.Drawing.Point(20, 71);
            this.lblLVcableVoltageDrop.Name = "lblLVcableVoltageDrop";
            this.lblLVcableVoltageDrop.Size = new System.Drawing.Size(438, 18);
            this.lblLVcableVoltageDrop.TabIndex = 9;
            this.lblLVcableVoltageDrop.Tag = "ID1001019";
            this.lblLVcableVoltageDrop.Text = "Default value for the cable maximum permissible voltage drop";
            // 
            // lblEditTemperature
            // 
            this.lblEditTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEditTemperature.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblEditTemperature.Appearance.Options.UseFont = true;
            this.lblEditTemperature.Appearance.Options.UseTextOptions = true;
            this.lblEditTemperature.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEditTemperature.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEditTemperature.Location = new System.Drawing.Point(20, 47);
            this.lblEditTemperature.Name = "lblEditTemperature";
            this.lblEditTemperature.Size = new System.Drawing.Size(438, 18);
            this.lblEditTemperature.TabIndex = 7;
            this.lblEditTemperature.Tag = "ID1001017";
            this.lblEditTemperature.Text = "Default ambient temperature for cable";
            // 
            // lblLVcableSectionalArea
            // 
            this.lblLVcableSectionalArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLVcableSectionalArea.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblLVcableSectionalArea.Appearance.Options.UseFont = true;
            this.lblLVcableSectionalArea.Appearance.Options.UseTextOptions = true;
            this.lblLVcableSectionalArea.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLVcableSectionalArea.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLVcableSectionalArea.Location = new System.Drawing.Point(20, 23);
            this.lblLVcableSectionalArea.Name = "lblLVcableSectionalArea";
            this.lblLVcableSectionalArea.Size = new System.Drawing.Size(438, 18);
            this.lblLVcableSectionalArea.TabIndex = 5;
            this.lblLVcableSectionalArea.Tag = "ID1001015";
            this.lblLVcableSectionalArea.Text = "Maximum permissible cable Cross Sectional Area";
            // 
            // grpEletricalNetwork
            // 
            this.grpEletricalNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEletricalNetwork.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpEletricalNetwork.Appearance.Options.UseFont = true;
            this.grpEletricalNetwork.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpEletricalNetwork.AppearanceCaption.Options.UseFont = true;
            this.grpEletricalNetwork.Controls.Add(this.lblPercent);
            this.grpEletricalNetwork.Controls.Add(this.txtVoltageDrop);
            this.grpEletricalNetwork.Controls.Add(this.lblVoltageDrop);
            this.grpEletricalNetwork.Controls.Add(this.cmbNetworkFrequency);
            this.grpEletricalNetwork.Controls.Add(this.lblNetworkHz);
            this.grpEletricalNetwork.Controls.Add(this.lblNetworkFrequency);
            this.grpEletricalNetwork.Location = new System.Drawing.Point(3, 2);
            this.grpEletricalNetwork.Name = "grpEletricalNetwork";
            this.grpEletricalNetwork.Size = new System.Drawing.Size(592, 73);
            this.grpEletricalNetwork.TabIndex = 0;
            this.grpEletricalNetwork.Tag = "ID1001003";
            this.grpEletricalNetwork.Text = "Electrical network";
            // 
            // lblPercent
            // 
            this.lblPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPercent.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblPercent.Appearance.Options.UseFont = true;
            this.lblPercent.Location = new System.Drawing.Point(558, 53);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(6, 12);
            this.lblPercent.TabIndex = 24;
            this.lblPercent.Text = "%";
            // 
            // txtVoltageDrop
            // 
            this.txtVoltageDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVoltageDrop.EditValue = "0";
            this.txtVoltageDrop.Location = new System.Drawing.Point(464, 49);
            this.txtVoltageDrop.Name = "txtVoltageDrop";
            this.txtVoltageDrop.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtVoltageDrop.Properties.Appearance.Options.UseFont = true;
            this.txtVoltageDrop.Properties.Mask.EditMask = "###";
            this.txtVoltageDrop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtVoltageDrop.Size = new System.Drawing.Size(85, 18);
            this.txtVoltageDrop.TabIndex = 1;
            // 
            // lblVoltageDrop
            // 
            this.lblVoltageDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoltageDrop.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblVoltageDrop.Appearance.Options.UseFont = true;
            this.lblVoltageDrop.Appearance.Options.UseTextOptions = true;
            this.lblVoltageDrop.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVoltageDrop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVoltageDrop.Location = new System.Drawing.Point(20, 49);
            this.lblVoltageDrop.Name = "lblVoltageDrop";
            this.lblVoltageDrop.Size = new System.Drawing.Size(438, 18);
            this.lblVoltageDrop.TabIndex = 23;
            this.lblVoltageDrop.Tag = "ID1001005";
            this.lblVoltageDrop.Text = "Default value maximum permissible voltage drop";
            // 
            // cmbNetworkFrequency
            // 
            this.cmbNetworkFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNetworkFrequency.Location = new System.Drawing.Point(464, 26);
            this.cmbNetworkFrequency.Name = "cmbNetworkFrequency";
            this.cmbNetworkFrequency.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNetworkFrequency.Properties.Appearance.Options.UseFont = true;
            this.cmbNetworkFrequency.Properties.AppearanceDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbNetworkFrequency.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbNetworkFrequency.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbNetworkFrequency.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbNetworkFrequency.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbNetworkFrequency.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cmbNetworkFrequency.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbNetworkFrequency.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbNetworkFrequency.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbNetworkFrequency.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cmbNetworkFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbNetworkFrequency.Properties.ShowHeader = false;
            this.cmbNetworkFrequency.Size = new System.Drawing.Size(85, 18);
            this.cmbNetworkFrequency.TabIndex = 0;
            // 
            // lblNetworkHz
            // 
            this.lblNetworkHz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetworkHz.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblNetworkHz.Appearance.Options.UseFont = true;
            this.lblNetworkHz.Location = new System.Drawing.Point(558, 29);
            this.lblNetworkHz.Name = "lblNetworkHz";
            this.lblNetworkHz.Size = new System.Drawing.Size(13, 12);
            this.lblNetworkHz.TabIndex = 5;
            this.lblNetworkHz.Text = "Hz";
            // 
            // lblNetworkFrequency
            // 
            this.lblNetworkFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetworkFrequency.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblNetworkFrequency.Appearance.Options.UseFont = true;
            this.lblNetworkFrequency.Appearance.Options.UseTextOptions = true;
            this.lblNetworkFrequency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNetworkFrequency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNetworkFrequency.Location = new System.Drawing.Point(19, 26);
            this.lblNetworkFrequency.Name = "lblNetworkFrequency";
            this.lblNetworkFrequency.Size = new System.Drawing.Size(438, 18);
            this.lblNetworkFrequency.TabIndex = 1;
            this.lblNetworkFrequency.Tag = "ID1001004";
            this.lblNetworkFrequency.Text = "Network frequency";
            // 
            // xtraTabPageReport
            // 
            this.xtraTabPageReport.AutoScroll = true;
            this.xtraTabPageReport.Controls.Add(this.grpProject);
            this.xtraTabPageReport.Controls.Add(this.grpCompany);
            this.xtraTabPageReport.Name = "xtraTabPageReport";
            this.xtraTabPageReport.Size = new System.Drawing.Size(598, 430);
            this.xtraTabPageReport.Tag = "ID1001002";
            this.xtraTabPageReport.Text = "Report parameters";
            // 
            // grpProject
            // 
            this.grpProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpProject.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpProject.Appearance.Options.UseFont = true;
            this.grpProject.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpProject.AppearanceCaption.Options.UseFont = true;
            this.grpProject.Controls.Add(this.txtProjectRevision);
            this.grpProject.Controls.Add(this.lblProjectRevision);
            this.grpProject.Controls.Add(this.lblProjectCustomer);
            this.grpProject.Controls.Add(this.txtProjectCustomer);
            this.grpProject.Controls.Add(this.txtProjectPlace);
            this.grpProject.Controls.Add(this.txtProjectName);
            this.grpProject.Controls.Add(this.lblProjectPlace);
            this.grpProject.Controls.Add(this.lblProjectName);
            this.grpProject.Location = new System.Drawing.Point(3, 204);
            this.grpProject.Name = "grpProject";
            this.grpProject.Size = new System.Drawing.Size(592, 112);
            this.grpProject.TabIndex = 3;
            this.grpProject.Tag = "ID1101021";
            this.grpProject.Text = "Project";
            // 
            // txtProjectRevision
            // 
            this.txtProjectRevision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectRevision.Location = new System.Drawing.Point(108, 89);
            this.txtProjectRevision.Name = "txtProjectRevision";
            this.txtProjectRevision.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtProjectRevision.Properties.Appearance.Options.UseFont = true;
            this.txtProjectRevision.Properties.MaxLength = 100;
            this.txtProjectRevision.Size = new System.Drawing.Size(479, 18);
            this.txtProjectRevision.TabIndex = 3;
            this.txtProjectRevision.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtProjectRevision_EditValueChanging);
            // 
            // lblProjectRevision
            // 
            this.lblProjectRevision.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblProjectRevision.Appearance.Options.UseFont = true;
            this.lblProjectRevision.Appearance.Options.UseTextOptions = true;
            this.lblProjectRevision.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProjectRevision.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProjectRevision.Location = new System.Drawing.Point(0, 90);
            this.lblProjectRevision.Name = "lblProjectRevision";
            this.lblProjectRevision.Size = new System.Drawing.Size(103, 18);
            this.lblProjectRevision.TabIndex = 11;
            this.lblProjectRevision.Tag = "ID1101025";
            this.lblProjectRevision.Text = "Revision";
            // 
            // lblProjectCustomer
            // 
            this.lblProjectCustomer.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblProjectCustomer.Appearance.Options.UseFont = true;
            this.lblProjectCustomer.Appearance.Options.UseTextOptions = true;
            this.lblProjectCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProjectCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProjectCustomer.Location = new System.Drawing.Point(0, 68);
            this.lblProjectCustomer.Name = "lblProjectCustomer";
            this.lblProjectCustomer.Size = new System.Drawing.Size(103, 18);
            this.lblProjectCustomer.TabIndex = 10;
            this.lblProjectCustomer.Tag = "ID1101024";
            this.lblProjectCustomer.Text = "Customer name";
            // 
            // txtProjectCustomer
            // 
            this.txtProjectCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectCustomer.Location = new System.Drawing.Point(108, 67);
            this.txtProjectCustomer.Name = "txtProjectCustomer";
            this.txtProjectCustomer.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtProjectCustomer.Properties.Appearance.Options.UseFont = true;
            this.txtProjectCustomer.Properties.MaxLength = 100;
            this.txtProjectCustomer.Size = new System.Drawing.Size(479, 18);
            this.txtProjectCustomer.TabIndex = 2;
            this.txtProjectCustomer.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtProjectCustomer_EditValueChanging);
            // 
            // txtProjectPlace
            // 
            this.txtProjectPlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectPlace.Location = new System.Drawing.Point(108, 45);
            this.txtProjectPlace.Name = "txtProjectPlace";
            this.txtProjectPlace.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtProjectPlace.Properties.Appearance.Options.UseFont = true;
            this.txtProjectPlace.Properties.MaxLength = 100;
            this.txtProjectPlace.Size = new System.Drawing.Size(479, 18);
            this.txtProjectPlace.TabIndex = 1;
            this.txtProjectPlace.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtProjectPlace_EditValueChanging);
            // 
            // txtProjectName
            // 
            this.txtProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectName.Location = new System.Drawing.Point(108, 23);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtProjectName.Properties.Appearance.Options.UseFont = true;
            this.txtProjectName.Properties.MaxLength = 100;
            this.txtProjectName.Size = new System.Drawing.Size(479, 18);
            this.txtProjectName.TabIndex = 0;
            this.txtProjectName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtProjectName_EditValueChanging);
            // 
            // lblProjectPlace
            // 
            this.lblProjectPlace.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblProjectPlace.Appearance.Options.UseFont = true;
            this.lblProjectPlace.Appearance.Options.UseTextOptions = true;
            this.lblProjectPlace.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProjectPlace.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProjectPlace.Location = new System.Drawing.Point(0, 46);
            this.lblProjectPlace.Name = "lblProjectPlace";
            this.lblProjectPlace.Size = new System.Drawing.Size(103, 18);
            this.lblProjectPlace.TabIndex = 3;
            this.lblProjectPlace.Tag = "ID1101023";
            this.lblProjectPlace.Text = "Place";
            // 
            // lblProjectName
            // 
            this.lblProjectName.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblProjectName.Appearance.Options.UseFont = true;
            this.lblProjectName.Appearance.Options.UseTextOptions = true;
            this.lblProjectName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProjectName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProjectName.Location = new System.Drawing.Point(0, 24);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(103, 18);
            this.lblProjectName.TabIndex = 1;
            this.lblProjectName.Tag = "ID1101022";
            this.lblProjectName.Text = "Name";
            // 
            // grpCompany
            // 
            this.grpCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCompany.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpCompany.Appearance.Options.UseFont = true;
            this.grpCompany.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpCompany.AppearanceCaption.Options.UseFont = true;
            this.grpCompany.Controls.Add(this.lblCompanyCountry);
            this.grpCompany.Controls.Add(this.lblCompanyState);
            this.grpCompany.Controls.Add(this.txtCompanyWebSite);
            this.grpCompany.Controls.Add(this.txtCompanyCountry);
            this.grpCompany.Controls.Add(this.txtCompanyState);
            this.grpCompany.Controls.Add(this.txtCompanyZipCode);
            this.grpCompany.Controls.Add(this.txtCompanyCity);
            this.grpCompany.Controls.Add(this.lblCompanyZipCode);
            this.grpCompany.Controls.Add(this.lblCompanyCity);
            this.grpCompany.Controls.Add(this.lblCompanyStreet);
            this.grpCompany.Controls.Add(this.lblCompanyWebSite);
            this.grpCompany.Controls.Add(this.txtCompanyStreet);
            this.grpCompany.Controls.Add(this.txtCompanyPhone);
            this.grpCompany.Controls.Add(this.txtCompanyName);
            this.grpCompany.Controls.Add(this.lblCompanyPhone);
            this.grpCompany.Controls.Add(this.lblCompanyName);
            this.grpCompany.Location = new System.Drawing.Point(3, 2);
            this.grpCompany.Name = "grpCompany";
            this.grpCompany.Size = new System.Drawing.Size(592, 200);
            this.grpCompany.TabIndex = 2;
            this.grpCompany.Tag = "ID1101012";
            this.grpCompany.Text = "Company";
            // 
            // lblCompanyCountry
            // 
            this.lblCompanyCountry.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCompanyCountry.Appearance.Options.UseFont = true;
            this.lblCompanyCountry.Appearance.Options.UseTextOptions = true;
            this.lblCompanyCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCompanyCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCompanyCountry.Location = new System.Drawing.Point(0, 156);
            this.lblCompanyCountry.Name = "lblCompanyCountry";
            this.lblCompanyCountry.Size = new System.Drawing.Size(103, 18);
            this.lblCompanyCountry.TabIndex = 21;
            this.lblCompanyCountry.Tag = "ID1101019";
            this.lblCompanyCountry.Text = "Country";
            // 
            // lblCompanyState
            // 
            this.lblCompanyState.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCompanyState.Appearance.Options.UseFont = true;
            this.lblCompanyState.Appearance.Options.UseTextOptions = true;
            this.lblCompanyState.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCompanyState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCompanyState.Location = new System.Drawing.Point(0, 134);
            this.lblCompanyState.Name = "lblCompanyState";
            this.lblCompanyState.Size = new System.Drawing.Size(103, 18);
            this.lblCompanyState.TabIndex = 20;
            this.lblCompanyState.Tag = "ID1101018";
            this.lblCompanyState.Text = "State";
            // 
            // txtCompanyWebSite
            // 
            this.txtCompanyWebSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompanyWebSite.Location = new System.Drawing.Point(108, 177);
            this.txtCompanyWebSite.Name = "txtCompanyWebSite";
            this.txtCompanyWebSite.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtCompanyWebSite.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyWebSite.Properties.MaxLength = 100;
            this.txtCompanyWebSite.Size = new System.Drawing.Size(479, 18);
            this.txtCompanyWebSite.TabIndex = 7;
            this.txtCompanyWebSite.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtCompanyWebSite_EditValueChanging);
            // 
            // txtCompanyCountry
            // 
            this.txtCompanyCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompanyCountry.Location = new System.Drawing.Point(108, 155);
            this.txtCompanyCountry.Name = "txtCompanyCountry";
            this.txtCompanyCountry.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtCompanyCountry.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyCountry.Properties.MaxLength = 100;
            this.txtCompanyCountry.Size = new System.Drawing.Size(479, 18);
            this.txtCompanyCountry.TabIndex = 6;
            this.txtCompanyCountry.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtCompanyCountry_EditValueChanging);
            // 
            // txtCompanyState
            // 
            this.txtCompanyState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompanyState.Location = new System.Drawing.Point(108, 133);
            this.txtCompanyState.Name = "txtCompanyState";
            this.txtCompanyState.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtCompanyState.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyState.Properties.MaxLength = 100;
            this.txtCompanyState.Size = new System.Drawing.Size(479, 18);
            this.txtCompanyState.TabIndex = 5;
            this.txtCompanyState.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtCompanyState_EditValueChanging);
            // 
            // txtCompanyZipCode
            // 
            this.txtCompanyZipCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompanyZipCode.Location = new System.Drawing.Point(108, 111);
            this.txtCompanyZipCode.Name = "txtCompanyZipCode";
            this.txtCompanyZipCode.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtCompanyZipCode.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyZipCode.Properties.MaxLength = 100;
            this.txtCompanyZipCode.Size = new System.Drawing.Size(479, 18);
            this.txtCompanyZipCode.TabIndex = 4;
            this.txtCompanyZipCode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtCompanyZipCode_EditValueChanging);
            // 
            // txtCompanyCity
            // 
            this.txtCompanyCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompanyCity.Location = new System.Drawing.Point(108, 89);
            this.txtCompanyCity.Name = "txtCompanyCity";
            this.txtCompanyCity.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtCompanyCity.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyCity.Properties.MaxLength = 100;
            this.txtCompanyCity.Size = new System.Drawing.Size(479, 18);
            this.txtCompanyCity.TabIndex = 3;
            this.txtCompanyCity.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtCompanyCity_EditValueChanging);
            // 
            // lblCompanyZipCode
            // 
            this.lblCompanyZipCode.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCompanyZipCode.Appearance.Options.UseFont = true;
            this.lblCompanyZipCode.Appearance.Options.UseTextOptions = true;
            this.lblCompanyZipCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCompanyZipCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCompanyZipCode.Location = new System.Drawing.Point(0, 112);
            this.lblCompanyZipCode.Name = "lblCompanyZipCode";
            this.lblCompanyZipCode.Size = new System.Drawing.Size(103, 18);
            this.lblCompanyZipCode.TabIndex = 12;
            this.lblCompanyZipCode.Tag = "ID1101017";
            this.lblCompanyZipCode.Text = "Zip Code";
            // 
            // lblCompanyCity
            // 
            this.lblCompanyCity.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCompanyCity.Appearance.Options.UseFont = true;
            this.lblCompanyCity.Appearance.Options.UseTextOptions = true;
            this.lblCompanyCity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCompanyCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCompanyCity.Location = new System.Drawing.Point(0, 90);
            this.lblCompanyCity.Name = "lblCompanyCity";
            this.lblCompanyCity.Size = new System.Drawing.Size(103, 18);
            this.lblCompanyCity.TabIndex = 11;
            this.lblCompanyCity.Tag = "ID1101016";
            this.lblCompanyCity.Text = "City";
            // 
            // lblCompanyStreet
            // 
            this.lblCompanyStreet.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCompanyStreet.Appearance.Options.UseFont = true;
            this.lblCompanyStreet.Appearance.Options.UseTextOptions = true;
            this.lblCompanyStreet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCompanyStreet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCompanyStreet.Location = new System.Drawing.Point(0, 68);
            this.lblCompanyStreet.Name = "lblCompanyStreet";
            this.lblCompanyStreet.Size = new System.Drawing.Size(103, 18);
            this.lblCompanyStreet.TabIndex = 10;
            this.lblCompanyStreet.Tag = "ID1101015";
            this.lblCompanyStreet.Text = "Street";
            // 
            // lblCompanyWebSite
            // 
            this.lblCompanyWebSite.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCompanyWebSite.Appearance.Options.UseFont = true;
            this.lblCompanyWebSite.Appearance.Options.UseTextOptions = true;
            this.lblCompanyWebSite.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCompanyWebSite.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCompanyWebSite.Location = new System.Drawing.Point(0, 178);
            this.lblCompanyWebSite.Name = "lblCompanyWebSite";
            this.lblCompanyWebSite.Size = new System.Drawing.Size(103, 18);
            this.lblCompanyWebSite.TabIndex = 8;
            this.lblCompanyWebSite.Tag = "ID1101020";
            this.lblCompanyWebSite.Text = "Web Site";
            // 
            // txtCompanyStreet
            // 
            this.txtCompanyStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompanyStreet.Location = new System.Drawing.Point(108, 67);
            this.txtCompanyStreet.Name = "txtCompanyStreet";
            this.txtCompanyStreet.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtCompanyStreet.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyStreet.Properties.MaxLength = 100;
            this.txtCompanyStreet.Size = new System.Drawing.Size(479, 18);
            this.txtCompanyStreet.TabIndex = 2;
            this.txtCompanyStreet.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtCompanyStreet_EditValueChanging);
            // 
            // txtCompanyPhone
            // 
            this.txtCompanyPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompanyPhone.Location = new System.Drawing.Point(108, 45);
            this.txtCompanyPhone.Name = "txtCompanyPhone";
            this.txtCompanyPhone.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtCompanyPhone.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyPhone.Properties.MaxLength = 100;
            this.txtCompanyPhone.Size = new System.Drawing.Size(479, 18);
            this.txtCompanyPhone.TabIndex = 1;
            this.txtCompanyPhone.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtCompanyPhone_EditValueChanging);
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompanyName.EditValue = "";
            this.txtCompanyName.Location = new System.Drawing.Point(108, 23);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtCompanyName.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyName.Properties.MaxLength = 100;
            this.txtCompanyName.Size = new System.Drawing.Size(479, 18);
            this.txtCompanyName.TabIndex = 0;
            this.txtCompanyName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtCompanyName_EditValueChanging);
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCompanyPhone.Appearance.Options.UseFont = true;
            this.lblCompanyPhone.Appearance.Options.UseTextOptions = true;
            this.lblCompanyPhone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCompanyPhone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCompanyPhone.Location = new System.Drawing.Point(0, 46);
            this.lblCompanyPhone.Name = "lblCompanyPhone";
            this.lblCompanyPhone.Size = new System.Drawing.Size(103, 18);
            this.lblCompanyPhone.TabIndex = 3;
            this.lblCompanyPhone.Tag = "ID1101014";
            this.lblCompanyPhone.Text = "Phone Number";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCompanyName.Appearance.Options.UseFont = true;
            this.lblCompanyName.Appearance.Options.UseTextOptions = true;
            this.lblCompanyName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCompanyName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCompanyName.Location = new System.Drawing.Point(0, 24);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(103, 18);
            this.lblCompanyName.TabIndex = 1;
            this.lblCompanyName.Tag = "ID1101013";
            this.lblCompanyName.Text = "Name";
            // 
            // panelControlFooter
            // 
            this.panelControlFooter.Controls.Add(this.btnClose);
            this.panelControlFooter.Controls.Add(this.btnConfirm);
            this.panelControlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlFooter.Location = new System.Drawing.Point(0, 539);
            this.panelControlFooter.Name = "panelControlFooter";
            this.panelControlFooter.Size = new System.Drawing.Size(604, 34);
            this.panelControlFooter.TabIndex = 2;
            // 
            // FrmProjectEdit
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 573);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelControlHead);
            this.Controls.Add(this.panelControlFooter);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(620, 611);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(620, 611);
            this.Name = "FrmProjectEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "ID1000001";
            this.Text = "Project setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProjectEdit_FormClosing);
            this.Load += new System.EventHandler(this.FrmProjectEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHead)).EndInit();
            this.panelControlHead.ResumeLayout(false);
            this.panelControlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCountryRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPageProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpBusDuct)).EndInit();
            this.grpBusDuct.ResumeLayout(false);
            this.grpBusDuct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBusductTtemperature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusductVoltageDrop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSafetyFactor)).EndInit();
            this.grpSafetyFactor.ResumeLayout(false);
            this.grpSafetyFactor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSafetyFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDeviceSelection)).EndInit();
            this.grpDeviceSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelectPriorityType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBusBar)).EndInit();
            this.grpBusBar.ResumeLayout(false);
            this.grpBusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBusbarTtemperature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusbarVoltageDrop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLVcable)).EndInit();
            this.grpLVcable.ResumeLayout(false);
            this.grpLVcable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEditTemperature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLVcableSectionalArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLVcableVoltageDrop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEletricalNetwork)).EndInit();
            this.grpEletricalNetwork.ResumeLayout(false);
            this.grpEletricalNetwork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoltageDrop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNetworkFrequency.Properties)).EndInit();
            this.xtraTabPageReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpProject)).EndInit();
            this.grpProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectRevision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCompany)).EndInit();
            this.grpCompany.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyWebSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyZipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).EndInit();
            this.panelControlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// パネルコントロールヘッド
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlHead;

        /// <summary>
        /// タブコントロール
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabControl;

        /// <summary>
        /// タブページ共通タブ
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPageProject;

        /// <summary>
        /// タブページ共通タブ
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPageReport;

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnClose;

        /// <summary>
        /// 確定ボタン
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnConfirm;

        /// <summary>
        /// コメントラベル
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblComment;

        /// <summary>
        /// 名称ラベル
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblName;

        /// <summary>
        /// Comment box in the header, limited to 100 characters and filtered by the project-info
        /// character rule.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtComment;

        /// <summary>
        /// Project name box, limited to 50 characters and filtered by the path character rule. It
        /// is disabled when an existing project is loaded.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtName;

        /// <summary>
        /// Group on the project tab holding the Busbar temperature combo and voltage-drop box.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpBusBar;

        /// <summary>
        /// Label whose Tag ID1001023 also names the Busbar field in CheckInputData's range message.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblBusbarVoltageDrop;

        /// <summary>
        /// Label for the Busbar ambient temperature combo.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblBusbarTtemperature;

        /// <summary>
        /// Group holding the three LV cable settings: sectional area, temperature and voltage drop.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpLVcable;

        /// <summary>
        /// Label whose Tag ID1001019 also names the LV cable field in the range message.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblLVcableVoltageDrop;

        /// <summary>
        /// Label for cmbEditTemperature, the LV cable ambient temperature.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblEditTemperature;

        /// <summary>
        /// Label for the maximum sectional area combo, whose unit label shows mm2.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblLVcableSectionalArea;

        /// <summary>
        /// Top group of the project tab, holding frequency and network voltage drop.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpEletricalNetwork;

        /// <summary>
        /// Label for the frequency combo, whose unit label shows Hz.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblNetworkFrequency;

        /// <summary>
        /// Numeric mask "###" limits typing to at most three digits. CheckInputData further
        /// restricts the value to 0 to 10.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtBusbarVoltageDrop;

        /// <summary>
        /// Same "###" mask and 0 to 10 check as the other voltage-drop boxes; it starts at "2" in
        /// SetDefaultValue.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtLVcableVoltageDrop;

        /// <summary>
        /// Group on the report tab for the project's report details.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpProject;

        /// <summary>
        /// Report revision text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtProjectRevision;

        /// <summary>
        /// Label for the report revision box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblProjectRevision;

        /// <summary>
        /// Label for the report customer box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblProjectCustomer;

        /// <summary>
        /// Report customer text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtProjectCustomer;

        /// <summary>
        /// Report place text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtProjectPlace;

        /// <summary>
        /// Report project name, separate from txtName and filtered by the project-info rule.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtProjectName;

        /// <summary>
        /// Label for the report place box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblProjectPlace;

        /// <summary>
        /// Label for the report project name box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblProjectName;

        /// <summary>
        /// Group on the report tab for company details, eight text boxes in all.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpCompany;

        /// <summary>
        /// Label for the company country text box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblCompanyCountry;

        /// <summary>
        /// Label for the company state text box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblCompanyState;

        /// <summary>
        /// Company web site text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCompanyWebSite;

        /// <summary>
        /// Company country text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCompanyCountry;

        /// <summary>
        /// Company state text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCompanyState;

        /// <summary>
        /// Company zip code text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCompanyZipCode;

        /// <summary>
        /// Company city text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCompanyCity;

        /// <summary>
        /// Label for the company zip code box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblCompanyZipCode;

        /// <summary>
        /// Label for the company city box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblCompanyCity;

        /// <summary>
        /// Label for the company street box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblCompanyStreet;

        /// <summary>
        /// Label for the company web site box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblCompanyWebSite;

        /// <summary>
        /// Company street text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCompanyStreet;

        /// <summary>
        /// Company phone text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCompanyPhone;

        /// <summary>
        /// Company name text, limited to 100 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCompanyName;

        /// <summary>
        /// Label for the company phone box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblCompanyPhone;

        /// <summary>
        /// Label for the company name box.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblCompanyName;

        /// <summary>
        /// Percent unit shown beside the Busbar voltage drop.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblBusBarPercent;

        /// <summary>
        /// Degree unit shown beside the Busbar temperature.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblBusBarDegree;

        /// <summary>
        /// Percent unit shown beside the LV cable voltage drop.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblLVcablePercent;

        /// <summary>
        /// Degree unit shown beside the LV cable temperature.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblLVcableDegree;

        /// <summary>
        /// Area unit shown beside the sectional area combo.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblLVcableMm2;

        /// <summary>
        /// ネットワーク接続頻度の単位準備用ラベル
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblNetworkHz;

        /// <summary>
        /// Bottom-docked panel holding the Confirm and Close buttons.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlFooter;

        /// <summary>
        /// 国・地域ラベル
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblCountryRegion;

        /// <summary>
        /// Group holding the selection priority combo.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpDeviceSelection;

        /// <summary>
        /// Label for the selection priority combo.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblSelectPriorityType;

        /// <summary>
        /// Lists countries sorted by name with the code as key; LoadProjectFromForm maps the shown
        /// name back to that code.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbCountryRegion;

        /// <summary>
        /// Two rows with keys "0" and "1" and translated texts. The saved value is the row index.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbSelectPriorityType;

        /// <summary>
        /// Eleven fixed sectional areas; the default is 300.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbLVcableSectionalArea;

        /// <summary>
        /// LV cable ambient temperature, bound to mAmbientTempureture.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbEditTemperature;

        /// <summary>
        /// Two fixed frequencies; the default is 50.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbNetworkFrequency;

        /// <summary>
        /// Busbar ambient temperature, bound to mBusbarTtemperature.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbBusbarTtemperature;

        /// <summary>
        /// Group holding the safety factor combo.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpSafetyFactor;

        /// <summary>
        /// Six fixed safety factors from 100 to 125; the default is 125.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbSafetyFactor;

        /// <summary>
        /// Label inside the safety factor group, with Tag ID1001027.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl2;

        /// <summary>
        /// Percent unit shown beside the safety factor combo.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl1;

        /// <summary>
        /// Group holding the Busduct temperature combo and voltage-drop box.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpBusDuct;

        /// <summary>
        /// Busduct ambient temperature, bound to mBusductTtemperature.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbBusductTtemperature;

        /// <summary>
        /// Percent unit shown beside the Busduct voltage drop.
        /// </summary>
        private LabelControl lblBusDuctPercent;

        /// <summary>
        /// Degree unit shown beside the Busduct temperature.
        /// </summary>
        private LabelControl lblBusDuctDegree;

        /// <summary>
        /// Busduct voltage drop, with the "###" mask and the 0 to 10 check at Confirm.
        /// </summary>
        private TextEdit txtBusductVoltageDrop;

        /// <summary>
        /// Label whose Tag ID1001013 also names the Busduct field in the range message.
        /// </summary>
        private LabelControl lblBusDuctVoltageDrop;

        /// <summary>
        /// Label for the Busduct temperature combo, with Tag ID1001012.
        /// </summary>
        private LabelControl lblBathDuctTtemperature;

        /// <summary>
        /// Percent unit shown beside the network voltage drop.
        /// </summary>
        private LabelControl lblPercent;

        /// <summary>
        /// Network voltage drop, default "5", with the same 0 to 10 check as the other three boxes.
        /// </summary>
        private TextEdit txtVoltageDrop;

        /// <summary>
        /// Label whose Tag ID1001005 also names the network field in the range message.
        /// </summary>
        private LabelControl lblVoltageDrop;
        #endregion

        #endregion
    }
}
