/*
 * Lets the user narrow a list of cable installation records step by step: core configuration
 * first, then situation, installation, sub-installation, layout, sub-layout, tray count and
 * circuit count, until one record supplies the image, item number and reference number shown at
 * the bottom. Each selection change calls UpdateControls with the next level of E_CONTROL_TYPE.
 * UpdateControls rebuilds that level and every later one from GetCableList, which filters
 * CableInfoList by the current selections of all earlier levels. The mIsLoading and mIsUpdating
 * flags stop the change events raised while controls are filled by code from starting further
 * rebuilds. On load, defaults are set, texts translated, the lists built and CableInstSettingInfo
 * restored into the controls; OK writes the visible selections and the chosen record's data back
 * into CableInstSettingInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using TelroVia.Source.Controller;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 電線の設置方法を設定するフォーム
    /// </summary>
    public partial class FrmCableInstallation : FrmBase
    {
        #region プロパティ

        /// <summary>
        /// 電線の設置方法の設定データ
        /// </summary>
        public ClsCableInstSettingInfo CableInstSettingInfo { get; set; }

        /// <summary>
        /// 周囲温度
        /// </summary>
        public Dictionary<string, string> TemperatureList { get; set; }

        /// <summary>
        /// 電線の設置方法
        /// </summary>
        public List<ClsCableInstallationInfo> CableInfoList { get; set; }

        #endregion プロパティ

        /// <summary>
        /// IDから文字列を取得
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>文字列</returns>
        public override string ConvertStringFromID(string id)
        {
            // String lookup goes to the controller passed to the constructor, the same GetStrings
            // that turns record IDs into list texts below.
            return mController.GetStrings(id);
        }

        #region メンバ変数

        /// <summary>
        /// コンボボックスに設定するデータ：表示メンバ名
        /// </summary>
        private const string C_COMBO_DISPLAY_MEMBER_NAME = "Value";
        /// <summary>
        /// コンボボックスに設定するデータ：キーメンバ名
        /// </summary>
        private const string C_COMBO_VALUE_MEMBER_NAME = "Key";

        /// <summary>
        /// デフォルトのコア
        /// </summary>
        private const int C_DEFAULT_CORE = 0;

        /// <summary>
        /// デフォルトのインデックス
        /// </summary>
        private const int C_DEFAULT_INDEX = 0;

        /// <summary>
        /// コア構成
        /// </summary>
        private Dictionary<string, string> mCoreList = new Dictionary<string, string>();

        /// <summary>
        /// アイテム番号
        /// </summary>
        private string mItemNo = String.Empty;

        /// <summary>
        /// リファレンス番号
        /// </summary>
        private string mReferenceNo = String.Empty;

        /// <summary>
        /// 画像ファイル名
        /// </summary>
        private string mImageName = String.Empty;

        /// <summary>
        /// 施工方法番号
        /// </summary>
        private string mInstallationNo = String.Empty;

        /// <summary>
        /// コントローラ
        /// </summary>
        private ClsDiagramController mController;

        /// <summary>
        /// 読込中判定
        /// </summary>
        private bool mIsLoading;

        /// <summary>
        /// 更新中判定
        /// </summary>
        private bool mIsUpdating;

        /// <summary>
        /// コントロールの種類
        /// </summary>
        private enum E_CONTROL_TYPE: int
        {
            /// <summary>
            /// 施設条件
            /// </summary>
            E_TYPE_OF_SITUATION,

            /// <summary>
            /// 設置条件
            /// </summary>
            E_TYPE_OF_INSTALLATION,

            /// <summary>
            /// 設置条件（詳細）
            /// </summary>
            E_TYPE_OF_SUB_INSTALLATION,

            /// <summary>
            /// 配置条件
            /// </summary>
            E_TYPE_OF_LAYOUT,

            /// <summary>
            /// 配置条件（詳細）
            /// </summary>
            E_TYPE_OF_SUB_LAYOUT,

            /// <summary>
            /// トレイ数
            /// </summary>
            E_TYPE_OF_TRAY,

            /// <summary>
            /// 回路数
            /// </summary>
            E_TYPE_OF_CIRCUIT,

            /// <summary>
            /// 電線の設置方法：イメージ
            /// </summary>
            E_TYPE_OF_CABLE_IMAGE,
        }

        #endregion メンバ変数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">コントローラ</param>
        /// <param name="cableInfoList">電線の設置方法</param>
        public FrmCableInstallation(ClsDiagramController controller, List<ClsCableInstallationInfo> cableInfoList)
        {
            // 読込中
            mIsLoading = true;

            // コンポーネントの初期化
            InitializeComponent();

            // コンポーネントの初期化
            InitComponent();

            // 初期値
            DialogResult = DialogResult.Abort;

            // 電線の設置方法の設定
            CableInstSettingInfo = new ClsCableInstSettingInfo();
    
            // コントローラ
            mController = controller;

            //電線の設置方法
            CableInfoList = cableInfoList;

            // ウインドウズサイズ固定
            LockWindowSize();
        }
        #endregion コンストラクタ

        #region イベント

        /// <summary>
        /// [フォーム] - [ロード]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void frmCableInstallation_Load(object sender, EventArgs e)
        {
            // 初期値の設定
            SetDefaultValue();

            // 言語化対応
            TranslationForm();

            // 読込完了
            mIsLoading = false;

            // コントロールの更新
            UpdateControls(E_CONTROL_TYPE.E_TYPE_OF_SITUATION);

            // 復元
            RebuildSetting(CableInstSettingInfo);
        }

        /// <summary>
        /// [コア構成] - [値]変更
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void cmbCore_EditValueChanged(object sender, EventArgs e)
        {
            // A new core value changes every filtered list, so the whole chain is rebuilt from the
            // situation level. The assignments in SetDefaultValue and TranslationForm also raise
            // this event, but UpdateControls returns at once while mIsLoading is true.
            UpdateControls(E_CONTROL_TYPE.E_TYPE_OF_SITUATION);
        }

        /// <summary>
        /// [施設条件] - [選択変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void lstSituation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // コントロールの設定
            UpdateControls(E_CONTROL_TYPE.E_TYPE_OF_INSTALLATION);
        }

        /// <summary>
        /// [設置条件] - [選択変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void lstInstallation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // コントロールの設定
            UpdateControls(E_CONTROL_TYPE.E_TYPE_OF_SUB_INSTALLATION);
        }

        /// <summary>
        /// [設置条件(詳細)] - [選択変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void lstSubInstallation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // コントロールの設定
            UpdateControls(E_CONTROL_TYPE.E_TYPE_OF_LAYOUT);
        }

        /// <summary>
        /// [配置条件] - [選択変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void lstLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // コントロールの設定
            UpdateControls(E_CONTROL_TYPE.E_TYPE_OF_SUB_LAYOUT);
        }

        /// <summary>
        /// [配置条件(詳細)] - [選択変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void lstSubLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // コントロールの設定
            UpdateControls(E_CONTROL_TYPE.E_TYPE_OF_TRAY);
        }

        /// <summary>
        /// [ボタン] - [クリック]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // フォーム終了
            DialogResult = DialogResult.Cancel;
            // Cancel leaves CableInstSettingInfo as it was; only the OK handler writes to it.
            Close();
        }

        /// <summary>
        /// [ボタン] - [クリック]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Every field is cleared first, so a field whose control is hidden ends up as an empty
            // string instead of keeping a value from the restored or earlier setting.
            CableInstSettingInfo.CoreCount = string.Empty;
            CableInstSettingInfo.Temperature = string.Empty;
            CableInstSettingInfo.SituationId = string.Empty;
            CableInstSettingInfo.InstallationId = string.Empty;
            CableInstSettingInfo.SubInstallationId = string.Empty;
            CableInstSettingInfo.LayoutId = string.Empty;
            CableInstSettingInfo.SubLayoutId = string.Empty;
            CableInstSettingInfo.TrayCount = string.Empty;
            CableInstSettingInfo.Circuits = string.Empty;
            CableInstSettingInfo.ItemNo = string.Empty;
            CableInstSettingInfo.ReferenceNo = string.Empty;
            CableInstSettingInfo.ImageName = string.Empty;
            CableInstSettingInfo.InstallationNo = string.Empty;

            // A value is read only when its control is visible, because the Setup methods hide the
            // sub-lists and the tray and circuit boxes when the current filter leaves no entries
            // for them. For lookups and list boxes the stored value is the bound key (an ID), not
            // the translated text; for the core box that is "0" or "1".
            if (cmbCore.Visible)
            {
                // コア数
                CableInstSettingInfo.CoreCount = cmbCore.EditValue.ToString();
            }
            if (this.lstSituation.Visible)
            {
                // 施設条件
                CableInstSettingInfo.SituationId = this.lstSituation.SelectedValue.ToString();
            }

            if (this.lstInstallation.Visible)
            {
                // 設置条件
                CableInstSettingInfo.InstallationId = this.lstInstallation.SelectedValue.ToString();
            }
            if (this.lstSubInstallation.Visible)
            {
                // 設置条件(詳細)
                CableInstSettingInfo.SubInstallationId = this.lstSubInstallation.SelectedValue.ToString();
            }
            if (this.lstLayout.Visible)
            {
                // 配置条件
                CableInstSettingInfo.LayoutId = this.lstLayout.SelectedValue.ToString();
            }
            if (this.lstSubLayout.Visible)
            {
                // 配置条件(詳細)
                CableInstSettingInfo.SubLayoutId = this.lstSubLayout.SelectedValue.ToString();
            }
            // Tray and circuit counts are stored as item text, such as "3", because these boxes
            // hold plain strings added in SetupTrayList and SetupCircutList.
            if (this.cmbTrays.Visible)
            {
                // トレイ数
                CableInstSettingInfo.TrayCount = cmbTrays.SelectedItem.ToString();
            }
            if (this.cmbCircuits.Visible)
            {
                // 回路数
                CableInstSettingInfo.Circuits = cmbCircuits.SelectedItem.ToString();
            }
            // The temperature stored is the key of the TemperatureList entry, through the lookup's
            // ValueMember.
            if (this.cmbTemperature.Visible)
            {
                // 周囲温度
                CableInstSettingInfo.Temperature = cmbTemperature.EditValue.ToString();
            }

            // アイテム番号
            CableInstSettingInfo.ItemNo = mItemNo;

            // リファレンス番号
            CableInstSettingInfo.ReferenceNo = mReferenceNo;

            // 画像ファイル名
            CableInstSettingInfo.ImageName = mImageName;

            // 施工方法番号
            CableInstSettingInfo.InstallationNo = mInstallationNo;

            // フォーム終了
            DialogResult = DialogResult.OK;
            // The record fields copied above are the values SetupCableImage last stored. They
            // match the final selection because every selection change reruns the chain down to
            // the image level.
            Close();
        }
        #endregion イベント

        #region メソッド
        /// <summary>
        /// 言語化対応
        /// </summary>
        private void TranslationForm()
        {
            // 規定クラスの処理を呼び出します
            base.TranslationForm();

            //コア構成を言語化
            int selectedCore = cmbCore.ItemIndex;
            // Until this point the core dictionary holds string IDs as values, set in
            // SetDefaultValue. Each is replaced by its translated text while the keys "0" and "1"
            // are kept. GetCableList later maps the displayed text back to the key, so the shown
            // text and this dictionary must stay in step.
            Dictionary<string, string> translateCoreList = new Dictionary<string, string>();
            foreach (string key in mCoreList.Keys)
            {
                string temp = mCoreList[key];
                temp = mController.GetStrings(temp);
                translateCoreList.Add(key, temp);
            }
            // The translated dictionary replaces mCoreList and is bound again, and the saved index
            // is put back so the selection survives the rebind. This runs while mIsLoading is
            // still true, so a change event from the rebind does not rebuild the lists.
            mCoreList = translateCoreList;
            cmbCore.Properties.DataSource = mCoreList;
            cmbCore.ItemIndex = selectedCore;
        }


        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitComponent()
        {
            // サイズを固定
            ShowIcon = false;
            // These settings keep the dialog a fixed tool window with no taskbar entry and no
            // minimize or maximize buttons. They work together with the equal minimum and maximum
            // sizes set in the designer.
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;


            // フォント
            Font = new Font("MS UI Gothic", 9F);

            // コア構成
            cmbCore.Properties.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            // The lookups and list boxes are bound to Dictionary<string, string> data, whose
            // entries are KeyValuePair objects. "Key" becomes the stored value and "Value" the
            // displayed text.
            cmbCore.Properties.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            cmbCore.Properties.ShowHeader = false;
            cmbCore.Properties.ShowFooter = false;
            // DropDownRows is used as the maximum, so the dropdown shows up to 7 rows and scrolls
            // past that.
            cmbCore.Properties.UseDropDownRowsAsMaxCount = true;
            cmbCore.Properties.DropDownRows = 7;
            cmbCore.Font = new Font("MS UI Gothic", 9F);
            cmbCore.Properties.AppearanceDropDown.Font = new Font("MS UI Gothic", 9F);

            // 周囲温度
            cmbTemperature.Properties.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            cmbTemperature.Properties.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            cmbTemperature.Properties.ShowHeader = false;
            cmbTemperature.Properties.ShowFooter = false;
            cmbTemperature.Properties.UseDropDownRowsAsMaxCount = true;
            cmbTemperature.Properties.DropDownRows = 7;
            cmbTemperature.Font = new Font("MS UI Gothic", 9F);
            cmbTemperature.Properties.AppearanceDropDown.Font = new Font("MS UI Gothic", 9F);

            // 施設条件
            lstSituation.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            // With this binding, SelectedValue and GetItemValue return the record ID rather than
            // the text. GetCableList, RebuildSetting and btnConfirm_Click all compare IDs.
            lstSituation.ValueMember = C_COMBO_VALUE_MEMBER_NAME;

            // 設置条件
            lstInstallation.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            lstInstallation.ValueMember = C_COMBO_VALUE_MEMBER_NAME;

            // 設置条件(詳細)
            lstSubInstallation.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            lstSubInstallation.ValueMember = C_COMBO_VALUE_MEMBER_NAME;

            // 配置条件
            lstLayout.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            lstLayout.ValueMember = C_COMBO_VALUE_MEMBER_NAME;

            // 配置条件(詳細)
            lstSubLayout.DisplayMember = C_COMBO_DISPLAY_MEMBER_NAME;
            lstSubLayout.ValueMember = C_COMBO_VALUE_MEMBER_NAME;

            // トレイ数
            cmbTrays.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Text editing is disabled, so the user can only pick a listed count and Text always
            // equals one of the items. InitComponent runs after InitializeComponent, so the 7 rows
            // set here replace the designer's 10 for cmbTrays.
            cmbTrays.Properties.DropDownRows = 7;
            cmbTrays.Font = new Font("MS UI Gothic", 9F);
            cmbTrays.Properties.AppearanceDropDown.Font = new Font("MS UI Gothic", 9F);
            
            // 回路数
            cmbCircuits.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbCircuits.Properties.DropDownRows = 7;
            cmbCircuits.Font = new Font("MS UI Gothic", 9F);
            cmbCircuits.Properties.AppearanceDropDown.Font = new Font("MS UI Gothic", 9F);
        }
        
        /// <summary>
        /// 初期値の設定
        /// </summary>
        private void SetDefaultValue()
        {
            // データのクリア
            mCoreList.Clear();

            // コア構成
            mCoreList.Add("0", "ID1801011");
            // The values are string IDs for now; TranslationForm, called next in the load handler,
            // replaces them with display text. Index 0 selects key "0".
            mCoreList.Add("1", "ID1801012");
            cmbCore.Properties.DataSource = mCoreList;
            cmbCore.ItemIndex = C_DEFAULT_CORE;

            // 周囲温度
            cmbTemperature.Properties.DataSource = TemperatureList;
            // TemperatureList is read only here, when the form loads, so the caller assigns it
            // after construction and before showing the form. Index 0 picks its first entry.
            cmbTemperature.ItemIndex = C_DEFAULT_CORE;

            // 施設条件
            this.lstSituation.DataSource = null;
            // Each list is emptied before UpdateControls fills it. These assignments run while
            // mIsLoading is true, so the SelectedIndexChanged events they raise do not start a
            // rebuild.
            this.lstSituation.SelectedIndex = C_DEFAULT_INDEX;

            // 設置条件
            this.lstInstallation.DataSource = null;
            this.lstInstallation.SelectedIndex = C_DEFAULT_INDEX;

            // 設置条件(詳細)
            this.lstSubInstallation.DataSource = null;
            this.lstSubInstallation.SelectedIndex = C_DEFAULT_INDEX;

            // 配置条件
            this.lstLayout.DataSource = null;
            this.lstLayout.SelectedIndex = C_DEFAULT_INDEX;

            // 配置条件(詳細)
            this.lstSubLayout.DataSource = null;
            this.lstSubLayout.SelectedIndex = C_DEFAULT_INDEX;

            // トレイ数
            cmbTrays.SelectedIndex = C_DEFAULT_INDEX;
            
            // 回路数
            cmbCircuits.SelectedIndex = C_DEFAULT_INDEX;
        }

        /// <summary>
        /// コントロールの更新
        /// </summary>
        /// <param name="type">コントロールの種類</param>
        private void UpdateControls(E_CONTROL_TYPE type)
        {
            // 画面の読み込み中?
            if (mIsLoading || mIsUpdating )
            {
                // mIsLoading blocks events raised during construction and load. mIsUpdating blocks
                // re-entry: assigning a DataSource or SelectedIndex in a Setup method raises that
                // control's selection event, which would otherwise start a second, nested rebuild
                // in the middle of this one.
                return;
            }

            // 更新中にする
            mIsUpdating = true;

            // 施設条件
            if (type <= E_CONTROL_TYPE.E_TYPE_OF_SITUATION)
            {
                // The enum values run in order from situation to image, so a given type runs its
                // own step and every later step. For example, E_TYPE_OF_LAYOUT skips situation,
                // installation and sub-installation, then rebuilds layout, sub-layout, trays,
                // circuits and the image. Each step reads the selections left by the steps before
                // it, so this order must match the filter order in GetCableList.
                SetupSituationList();
            }

            // 設置条件
            if (type <= E_CONTROL_TYPE.E_TYPE_OF_INSTALLATION)
            {
                SetupInstallationList();
            }

            // 設置条件(詳細)
            if (type <= E_CONTROL_TYPE.E_TYPE_OF_SUB_INSTALLATION)
            {
                SetupSubInstallationList();
            }

            // 配置条件
            if (type <= E_CONTROL_TYPE.E_TYPE_OF_LAYOUT)
            {
                SetupLayoutList();
            }

            // 配置条件(詳細)
            if (type <= E_CONTROL_TYPE.E_TYPE_OF_SUB_LAYOUT)
            {
                SetupSubLayoutList();
            }

            // トレイ数
            if (type <= E_CONTROL_TYPE.E_TYPE_OF_TRAY)
            {
                SetupTrayList();
            }

            // 回路数
            if (type <= E_CONTROL_TYPE.E_TYPE_OF_CIRCUIT)
            {
                SetupCircutList();
            }

            // 電線の設置方法：イメージ
            if (type <= E_CONTROL_TYPE.E_TYPE_OF_CABLE_IMAGE)
            {
                // No defined type is greater than E_TYPE_OF_CABLE_IMAGE, so every rebuild ends by
                // choosing the record shown at the bottom.
                SetupCableImage();
            }

            // 更新終了
            mIsUpdating = false;
        }

        /// <summary>
        /// セッティング情報の復元
        /// </summary>
        /// <param name="setting">セッティング情報</param>
        private void RebuildSetting(ClsCableInstSettingInfo setting)
        {
          
            // The stored key is applied only when the lookup returns a string display text for it,
            // which is the check that the key exists in the core data. mIsLoading is false by now,
            // so assigning a different core raises EditValueChanged and rebuilds every list before
            // the later restore steps search them.
            if(cmbCore.Properties.GetDisplayValueByKeyValue(setting.CoreCount) is string)
            {
                // コア数
                cmbCore.EditValue = setting.CoreCount;
            }

            if(cmbTemperature.Properties.GetDisplayValueByKeyValue(setting.Temperature) is string)
            {
                // 周囲温度
                cmbTemperature.EditValue = setting.Temperature;
            }

            // 施設条件
            if (this.ExistsValueInList(this.lstSituation, setting.SituationId))
            {
                // The restore steps run from the top down. Each SelectedValue assignment raises
                // the list's selection event, which rebuilds the next list, so the following
                // ExistsValueInList check sees the entries that belong to the restored parent. A
                // value missing from the rebuilt list is skipped and the first entry stays
                // selected.
                this.lstSituation.SelectedValue = setting.SituationId;
            }

            // 設置条件
            if (this.ExistsValueInList(this.lstInstallation, setting.InstallationId))
            {
                this.lstInstallation.SelectedValue = setting.InstallationId;
            }

            // 設置条件(詳細)
            if (this.ExistsValueInList(this.lstSubInstallation, setting.SubInstallationId))
            {
                this.lstSubInstallation.SelectedValue = setting.SubInstallationId;
            }

            // 配置条件
            if (this.ExistsValueInList(this.lstLayout, setting.LayoutId))
            {
                this.lstLayout.SelectedValue = setting.LayoutId;
            }

            // 配置条件(詳細)
            if (this.ExistsValueInList(this.lstSubLayout, setting.SubLayoutId))
            {
                this.lstSubLayout.SelectedValue = setting.SubLayoutId;
            }

            // Items holds strings "1" to n, so Contains compares the stored text. An empty
            // TrayCount, which is written when the box was hidden on OK, matches no item. Neither
            // count box has a change handler, so setting Text causes no rebuild.
            if (this.cmbTrays.Properties.Items.Contains(setting.TrayCount))
            {
                // トレイ数
                this.cmbTrays.Text = setting.TrayCount;
            }

            if (this.cmbCircuits.Properties.Items.Contains(setting.Circuits))
            {
                // 回路数
                this.cmbCircuits.Text = setting.Circuits;
            }
        }

        /// <summary> 指定された値がリストに存在するか</summary>
        /// <param name="listbox">対象リスト</param>
        /// <param name="value">探す値</param>
        /// <returns>判定結果</returns>
        private bool ExistsValueInList(ListBoxControl listbox, string value)
        {
            // Scans the items in order and compares each bound value (the dictionary key) with
            // value through Equals. For keys "A" and "B" and value "B", it stops at index 1 and
            // returns true. An empty list returns false without entering the loop.
            bool ret = false;
            for (int i = 0; i < listbox.ItemCount; i++)
            {
                if (listbox.GetItemValue(i).Equals(value))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 施設条件リストの設定
        /// </summary>
        private void SetupSituationList()
        {
            // 施設条件データ
            Dictionary<string, string> situationList = new Dictionary<string, string>();

            // 一致するデータを取得
            foreach (ClsCableInstallationInfo cableInfo in GetCableList(E_CONTROL_TYPE.E_TYPE_OF_SITUATION))
            {
                // Records with no situation ID add no entry.
                if (string.IsNullOrEmpty(cableInfo.SituationId))
                {
                    // 入力なし
                    continue;
                }
                // 文字列取得
                string key = mController.GetStrings(cableInfo.SituationId);
                // IDs are deduplicated, so all records sharing a situation give one row. The key
                // is the ID and the value the translated text, matching the Key/Value binding set
                // in InitComponent.
                if (situationList.ContainsKey(cableInfo.SituationId))
                {
                    // 登録済み
                    continue;
                }
                situationList.Add(cableInfo.SituationId, key);
            }

            // 表示するデータを登録
            this.lstSituation.DataSource = situationList;
        }

        /// <summary>
        /// 設置条件リストの設定
        /// </summary>
        private void SetupInstallationList()
        {
            // 設置条件データ
            Dictionary<string, string> installationList = new Dictionary<string, string>();

            // 一致するデータを取得
            foreach (ClsCableInstallationInfo cableInfo in GetCableList(E_CONTROL_TYPE.E_TYPE_OF_INSTALLATION))
            {
                // The input here is already narrowed by core and the current situation; records
                // without an installation ID are skipped.
                if (string.IsNullOrEmpty(cableInfo.InstallationId))
                {
                    // 入力なし
                    continue;
                }
                string key = mController.GetStrings(cableInfo.InstallationId);
                // Repeated IDs keep a single row; five records with the same installation ID give
                // one entry.
                if (installationList.ContainsKey(cableInfo.InstallationId))
                {
                    // 登録済み
                    continue;
                }
                installationList.Add(cableInfo.InstallationId, key);
            }

            // 表示するデータを登録
            this.lstInstallation.DataSource = installationList;
        }

        /// <summary>
        /// 設置条件(詳細)条件リストの設定
        /// </summary>
        private void SetupSubInstallationList()
        {
            // 設置条件(詳細)データ
            Dictionary<string, string> subInstallationList = new Dictionary<string, string>();

            // 一致するデータを取得
            foreach (ClsCableInstallationInfo cableInfo in GetCableList(E_CONTROL_TYPE.E_TYPE_OF_SUB_INSTALLATION))
            {
                // The input is narrowed by core, situation and installation.
                if (string.IsNullOrEmpty(cableInfo.SubInstallationId))
                {
                    // 入力なし
                    continue;
                }
                string key = mController.GetStrings(cableInfo.SubInstallationId);

                if (subInstallationList.ContainsKey(cableInfo.SubInstallationId))
                {
                    // 登録済み
                    continue;
                }
                subInstallationList.Add(cableInfo.SubInstallationId, key);
            }

            // 表示するデータがある場合
            if (0 < subInstallationList.Count)
            {
                // When at least one sub-installation exists, the list is bound and shown.
                // Otherwise it is cleared and hidden, so btnConfirm_Click stores an empty
                // SubInstallationId. An unbound list has no item to select, so GetCableList does
                // not filter on it.
                this.lstSubInstallation.DataSource = subInstallationList;
                this.lstSubInstallation.Visible = true;
            }
            else
            {
                this.lstSubInstallation.DataSource = null;
                this.lstSubInstallation.Visible = false;
            }
        }

        /// <summary>
        /// 配置条件リストの設定
        /// </summary>
        private void SetupLayoutList()
        {
            // 配置条件データ
            Dictionary<string, string> layoutList = new Dictionary<string, string>();

            // 一致するデータを取得
            foreach (ClsCableInstallationInfo cableInfo in GetCableList(E_CONTROL_TYPE.E_TYPE_OF_LAYOUT))
            {
                // The input is narrowed by every selection down to sub-installation; records
                // without a layout ID are skipped.
                if (string.IsNullOrEmpty(cableInfo.LayoutId))
                {
                    // 入力なし
                    continue;
                }
                string key = mController.GetStrings(cableInfo.LayoutId);
                if (layoutList.ContainsKey(cableInfo.LayoutId))
                {
                    // 登録済み
                    continue;
                }
                layoutList.Add(cableInfo.LayoutId, key);
            }

            // 表示するデータがある場合
            if (0 < layoutList.Count)
            {
                // Same show-or-hide rule as the sub-installation list: an empty result hides the
                // list and leaves LayoutId empty on OK.
                this.lstLayout.DataSource = layoutList;
                this.lstLayout.Visible = true;
            }
            else
            {
                this.lstLayout.DataSource = null;
                this.lstLayout.Visible = false;
            }
        }

        /// <summary>
        /// 配置条件(詳細)リストの設定
        /// </summary>
        private void SetupSubLayoutList()
        {
            // 配置条件(詳細)データ
            Dictionary<string, string> layoutList = new Dictionary<string, string>();

            // 一致するデータを取得
            foreach (ClsCableInstallationInfo cableInfo in GetCableList(E_CONTROL_TYPE.E_TYPE_OF_SUB_LAYOUT))
            {
                // The input is narrowed by every selection down to layout.
                if (string.IsNullOrEmpty(cableInfo.SubLayoutId))
                {
                    // 入力なし
                    continue;
                }
                string key = mController.GetStrings(cableInfo.SubLayoutId);                
                if (layoutList.ContainsKey(cableInfo.SubLayoutId))
                {
                    // 登録済み
                    continue;
                }
                layoutList.Add(cableInfo.SubLayoutId, key);
            }

            // 表示するデータがある場合
            if (0 < layoutList.Count)
            {
                // An empty result hides the list, so the tray, circuit and image steps then filter
                // only by the levels above.
                this.lstSubLayout.DataSource = layoutList;
                this.lstSubLayout.Visible = true;
            }
            else
            {
                this.lstSubLayout.DataSource = null;
                this.lstSubLayout.Visible = false;
            }
        }

        /// <summary>
        /// トレイ数リストの設定
        /// </summary>
        private void SetupTrayList()
        {
            // アイテムをクリア
            this.cmbTrays.Properties.Items.Clear();

            // 一致するデータを取得
            foreach (ClsCableInstallationInfo cableInfo in GetCableList(E_CONTROL_TYPE.E_TYPE_OF_TRAY))
            {
                // Each matching record adds the counts 1 to its MaxTray as text; a record with
                // MaxTray 4 adds "1", "2", "3", "4". Ranges from several matching records are
                // appended in record order, and a MaxTray of 0 or less adds nothing.
                for (int idx = 1; idx <= cableInfo.MaxTray; idx++)
                {
                    // トレイ数の追加
                    this.cmbTrays.Properties.Items.Add(idx.ToString());
                }
            }
            
            // 表示結果があるか
            if (0 < this.cmbTrays.Properties.Items.Count)
            {
                // トレイ数の設定
                this.cmbTrays.SelectedIndex = C_DEFAULT_INDEX;
                // The first count is selected and the box and its label are shown. When no record
                // allows trays, both are hidden and OK stores an empty TrayCount.
                this.cmbTrays.Visible = true;
                this.labelControlTrays.Visible = true;
            }
            else
            {
                this.cmbTrays.Visible = false;
                this.labelControlTrays.Visible = false;
            }
        }

        /// <summary>
        /// 回路数
        /// </summary>
        private void SetupCircutList()
        {
            // アイテムをクリア
            this.cmbCircuits.Properties.Items.Clear();

            // 一致するデータを取得
            foreach (ClsCableInstallationInfo cableInfo in GetCableList(E_CONTROL_TYPE.E_TYPE_OF_CIRCUIT))
            {
                // The circuit step gets records filtered by every list selection, sub-layout
                // included, and adds 1 to MaxCircuits for each, in the same way as the tray step.
                for (int idx = 1; idx <= cableInfo.MaxCircuits; idx++)
                {
                    // 回路数の追加
                    this.cmbCircuits.Properties.Items.Add(idx.ToString());
                }
            }

            // 表示データがある場合
            if (0 < this.cmbCircuits.Properties.Items.Count)
            {
                // 回路数の設定
                this.cmbCircuits.SelectedIndex = C_DEFAULT_INDEX;
                // Selecting index 0 resets the circuit count on every rebuild; RebuildSetting sets
                // the stored count again after the lists are built.
                this.cmbCircuits.Visible = true;
                this.labelControlCircuits.Visible = true;
            }
            else
            {
                this.cmbCircuits.Visible = false;
                this.labelControlCircuits.Visible = false;
            }
        }

        /// <summary>
        /// 電線の設置方法の画像
        /// </summary>
        private void SetupCableImage()
        {
            // This uses the records that match every selection; the first of them supplies the
            // image name and the numbers.
            List<ClsCableInstallationInfo> cableInfoList = GetCableList(E_CONTROL_TYPE.E_TYPE_OF_CABLE_IMAGE);
            if (0 < cableInfoList.Count)
            {
                // 一致するデータを取得
                ClsCableInstallationInfo cableInfo = cableInfoList.FirstOrDefault();
                // When nothing matches, the fields keep their values from the previous run, or
                // stay empty on the first run. The label below then shows "item/reference", for
                // example item 12 with reference 5 gives "12/5".
                if (null != cableInfo)
                {
                    // 画像ファイル名
                    mImageName = cableInfo.ImageName;

                    // アイテム番号
                    mItemNo = cableInfo.ItemNo.ToString();

                    // リファレンス番号
                    mReferenceNo = cableInfo.ReferenceNo;

                    // 施工方法番号
                    mInstallationNo = cableInfo.InstallationNo;
                }
            }

            // 設置方法
            labelControlMethod.Text = String.Format("{0}/{1}", mItemNo, mReferenceNo);

            // 画像の取得
            Image image = ClsViewCommon.GetCableInstallationImage(mImageName);

            // 画像表示
            imgInstallation.Image = image;
        }

        /// <summary>
        /// 電線の設置方法リストの取得
        /// </summary>
        /// <param name="type">コントロールの種類</param>
        private List<ClsCableInstallationInfo> GetCableList(E_CONTROL_TYPE type)
        {
            // リスト
            List<ClsCableInstallationInfo> list = new List<ClsCableInstallationInfo>(); 

            // コア数で絞込
            string core = (string)cmbCore.Properties.GetKeyValueByDisplayText(cmbCore.Text);
            // The core box shows translated text, so the text is mapped back to its key "0" or "1"
            // and parsed to compare with each record's integer Core. This needs TranslationForm to
            // have rebound mCoreList first, which the load handler does before clearing
            // mIsLoading.
            int coreNo = int.Parse(core);
            // FindAll returns a new list, so the later filters never change CableInfoList itself.
            list = this.CableInfoList.FindAll(value => value.Core == coreNo);

            // コア数の条件
            if (type == E_CONTROL_TYPE.E_TYPE_OF_SITUATION)
            {
                // Each level returns before its own filter is applied, so its list offers every
                // value still possible under the selections above it.
                return list;
            }

            // 施設条件で絞込
            if (0 <= this.lstSituation.SelectedIndex)
            {
                // A filter is applied only when its list has a selection; an empty list has index
                // -1 and passes all records on.
                string situationId = (string)lstSituation.GetItemValue(lstSituation.SelectedIndex);
                list = list.FindAll(value => value.SituationId == situationId);
            }

            // 施設条件の条件
            if (type == E_CONTROL_TYPE.E_TYPE_OF_INSTALLATION)
            {
                return list;
            }

            // 設置条件で絞込
            if (0 <= this.lstInstallation.SelectedIndex)
            {
                // Installation narrows the records that already match core and situation.
                string installationId = (string)lstInstallation.GetItemValue(lstInstallation.SelectedIndex);
                list = list.FindAll(value => value.InstallationId == installationId);
            }

            // 設置条件の条件
            if (type == E_CONTROL_TYPE.E_TYPE_OF_SUB_INSTALLATION)
            {
                return list;
            }

            // 設置条件(詳細)で絞込
            if (0 <= this.lstSubInstallation.SelectedIndex)
            {
                // Sub-installation is skipped as a filter when that list was left unbound and
                // hidden.
                string subInstallationId = (string)lstSubInstallation.GetItemValue(lstSubInstallation.SelectedIndex);
                list = list.FindAll(value => value.SubInstallationId == subInstallationId);
            }

            // 設置条件(詳細)の条件
            if (type == E_CONTROL_TYPE.E_TYPE_OF_LAYOUT)
            {
                return list;
            }

            // 配置条件で絞込
            if (0 <= this.lstLayout.SelectedIndex)
            {
                // Layout narrows the records that match everything above it.
                string layoutId = (string)lstLayout.GetItemValue(lstLayout.SelectedIndex);
                list = list.FindAll(value => value.LayoutId == layoutId);
            }

            // 配置条件の条件
            if (type == E_CONTROL_TYPE.E_TYPE_OF_SUB_LAYOUT)
            {
                return list;
            }

            // 配置条件(詳細)で絞込
            if (0 <= this.lstSubLayout.SelectedIndex)
            {
                // The sub-layout filter is the last one; everything after it uses the fully
                // narrowed list.
                string subLayoutId = (string)lstSubLayout.GetItemValue(lstSubLayout.SelectedIndex);
                list = list.FindAll(value => value.SubLayoutId == subLayoutId);
            }

            // The tray, circuit and image types reach this point and get the records filtered by
            // core and every list selection. For example, with core 1, one situation, one
            // installation and one layout selected and the sub-lists hidden, only records matching
            // all four remain.
            return list;
        }

        #endregion メソッド
    }
}
