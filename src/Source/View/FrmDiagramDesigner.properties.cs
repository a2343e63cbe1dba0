/*
 * Builds and runs the property panel. InitPropertyPanel subscribes to the view model's progress
 * event, docks the panel on the right and sets up the lock, name, value and unit columns.
 * LoadPropertyViewModel rebuilds the grid from mPropertiesViewModel. It creates one editor per
 * record, chosen by the record's Type, and puts the focused row back when the same device is still
 * active. ChangePropertyValue maps an edited row back to mPartsParameterList by index, checks it
 * with CheckInputValue, and passes it to mController; a rejected value shows a message and reloads
 * the grid. Cable-installation links open FrmCableInstallation only after the cable and
 * temperature master lists load and are non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using TelroVia.Source.Models.ViewModel;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 画面クラスの補完部分クラス定義
    ///
    /// プロパティの処理
    /// </summary>
    public partial class FrmDiagramDesigner : FrmRibbonBase
    {
        #region プロペティパネルの初期化

        /// <summary>
        /// プロペティパネルの初期化
        /// </summary>
        private void InitPropertyPanel()
        {
            // View初期化
            //============
            mPropertiesViewModel.ViewProgressEvent += CallBackEventProgressForPartsParameter;

            // Dock初期化
            //============
            this.dockProperties.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            // Width comes from a constant. With the close button hidden, the panel can be
            // auto-hidden or maximized but not closed.
            this.dockProperties.Width = C_SIZE_PROPERTYBOX_DEFAULT_WIDTH;
            this.dockProperties.Options.ShowAutoHideButton = true;
            this.dockProperties.Options.ShowMaximizeButton = true;
            this.dockProperties.Options.ShowCloseButton = false;
            // The panel can be resized from all four edges.
            this.dockProperties.Options.ResizeDirection = DevExpress.XtraBars.Docking.Helpers.ResizeDirection.Left | DevExpress.XtraBars.Docking.Helpers.ResizeDirection.Top |
                                                          DevExpress.XtraBars.Docking.Helpers.ResizeDirection.Bottom | DevExpress.XtraBars.Docking.Helpers.ResizeDirection.Right;
            // Double-clicking the panel does not make it float; it stays docked on the right.
            this.dockProperties.Options.FloatOnDblClick = false;
            this.dockProperties.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;

            // Grid初期化
            // プロパティのスタイルは標準では小さいフォントなので調整しています。
            grdViewPro.Appearance.Row.Font = new System.Drawing.Font("MS UI Gothic", 9);

            // The lock column has no caption and a fixed width but is editable and focusable, so
            // the lock value can be toggled in place.
            this.grdColumnProLock.OptionsColumn.ShowCaption = false;
            this.grdColumnProLock.OptionsColumn.AllowEdit = true;
            this.grdColumnProLock.OptionsColumn.AllowFocus = true;
            this.grdColumnProLock.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColumnProLock.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.grdColumnProLock.OptionsColumn.AllowMove = false;
            this.grdColumnProLock.OptionsColumn.AllowSize = false;
            this.grdColumnProLock.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColumnProLock.OptionsColumn.FixedWidth = true;
            // Grouping, merging, moving, sorting and filtering are turned off on every column, so
            // rows stay in the order LoadPropertyViewModel adds them. ChangePropertyValue depends
            // on that order because it uses the row index.
            this.grdColumnProLock.OptionsFilter.AllowAutoFilter = false;       // フィルターを付けるオプション
            this.grdColumnProLock.OptionsFilter.AllowFilter = false;                // フィルターを付けるオプション

            // The name column is read-only; its caption comes from the controller's string table.
            this.grdColNameOfPropertieName.Caption = mController.GetStrings("ID0101073");
            this.grdColNameOfPropertieName.OptionsColumn.AllowEdit = false;
            this.grdColNameOfPropertieName.OptionsColumn.AllowFocus = false;
            this.grdColNameOfPropertieName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieName.OptionsColumn.AllowMove = false;
            this.grdColNameOfPropertieName.OptionsColumn.AllowSize = true;
            this.grdColNameOfPropertieName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieName.OptionsFilter.AllowAutoFilter = false;       // フィルターを付けるオプション
            this.grdColNameOfPropertieName.OptionsFilter.AllowFilter = false;                // フィルターを付けるオプション

            // Apart from the lock column, this value column is the only editable and focusable
            // one.
            this.grdColNameOfPropertieValue.Caption = mController.GetStrings("ID0101074");
            this.grdColNameOfPropertieValue.OptionsColumn.AllowEdit = true;
            this.grdColNameOfPropertieValue.OptionsColumn.AllowFocus = true;
            this.grdColNameOfPropertieValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieValue.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieValue.OptionsColumn.AllowMove = false;
            this.grdColNameOfPropertieValue.OptionsColumn.AllowSize = true;
            this.grdColNameOfPropertieValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieValue.OptionsFilter.AllowAutoFilter = false;       // フィルターを付けるオプション
            this.grdColNameOfPropertieValue.OptionsFilter.AllowFilter = false;                // フィルターを付けるオプション

            // The unit column is read-only and shows either unit text or an installation image
            // from LoadPropertyViewModel.
            this.grdColNameOfPropertieUnit.Caption = mController.GetStrings("ID0101075");
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowEdit = false;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowFocus = false;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowMove = false;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowSize = true;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieUnit.OptionsFilter.AllowAutoFilter = false;       // フィルターを付けるオプション
            this.grdColNameOfPropertieUnit.OptionsFilter.AllowFilter = false;                // フィルターを付けるオプション
        }

        /// <summary>
        /// プロペティビューモデルを読み込む
        /// </summary>
        private void LoadPropertyViewModel()
        {
            // プロペティグリッドのフォーカスされたインデックスを保存しておく
            int focus = grdViewPro.FocusedRowHandle;

            // プロパティリストの取得
            mPartsParameterList = mPropertiesViewModel.GetAllProperties();

            // プロペティ一覧
            if (mPartsParameterList == null)
            {
                // A null list clears the grid and returns before mActivePropertyDeviceKey is
                // updated, so the previous device key is kept.
                this.grdProperties.DataSource = null;
                return;
            }

            // SetupTextEdit, SetupTextEditForWord and SetupLabelEdit register their editors here,
            // so clearing first stops editors piling up across reloads.
            grdProperties.RepositoryItems.Clear();
            ClsGridEditorCollection grdDs = new ClsGridEditorCollection();

            foreach (ClsPartsParameterViewRecord record in this.mPartsParameterList)
            {
                string val = null;
                object unit = null;
                RepositoryItem listBox = null;

                // A non-empty ImageFile puts an installation image in the unit cell instead of the
                // unit text.
                if (record.ImageFile != string.Empty)
                {
                    // 布設条件設定機器
                    unit = ClsViewCommon.GetCableInstallationImage(record.ImageFile);
                }
                else
                {
                    unit = record.Unit;
                }
                // Each handled type adds one row with its editor, name, value, unit and
                // lock/enabled flags; any other type adds no row.
                switch (record.Type)
                {
                    case E_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE:
                        val = record.Value;
                        listBox = SetupComboBox(record);
                        grdDs.Add(listBox, record.Name, val, unit, record.IsLocked, record.IsLockabled, record.IsEnabled);
                        break;
                    case E_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE:
                        val = record.Value;
                        listBox = SetupTextEdit(record);
                        grdDs.Add(listBox, record.Name, val, unit, record.IsLocked, record.IsLockabled, record.IsEnabled);
                        break;
                    case E_PROPERTY_CONTROL_TYPE.E_LABEL_TYPE:
                        val = record.Value;
                        listBox = SetupLabelEdit(record);
                        grdDs.Add(listBox, record.Name, val, unit, record.IsLocked, record.IsLockabled, record.IsEnabled);
                        break;
                    case E_PROPERTY_CONTROL_TYPE.E_LINK_TYPE:
                        val = record.Value;
                        listBox = SetupHyperLinkEdit(record);
                        grdDs.Add(listBox, record.Name, val, unit, record.IsLocked, record.IsLockabled, record.IsEnabled);
                        break;
                    // The blank-allowed numeric type gets a text editor with the same settings;
                    // the type only changes behavior later in ChangePropertyValue, where an empty
                    // value skips the range check.
                    case E_PROPERTY_CONTROL_TYPE.E_ALLOWBLANK_TEXTBOX_FOR_NUMBER_TYPE:
                        // 数値型(ブランク空白許容)の場合はテキストボックス生成対象に入る
                        val = record.Value;
                        listBox = SetupTextEditForWord(record);
                        grdDs.Add(listBox, record.Name, val, unit, record.IsLocked, record.IsLockabled, record.IsEnabled);
                        break;
                    default:
                        break;
                }
            }

            this.grdProperties.DataSource = grdDs;

            // 前にフォーカスされた行のインデックスを計算する
            string keyID = mPropertiesViewModel.GetDeviceKey();
            // Focus is restored only when the same device is shown again and the old index is
            // below the record count. Example: row 3 focused, same device reloaded with 10
            // records, so row 3 is focused again; switching to another device leaves the default
            // focus.
            if (mActivePropertyDeviceKey == keyID && focus < mPartsParameterList.Count)
            {
                grdViewPro.FocusedRowHandle = focus;
            }

            // アクティブ機器のキー値を更新
            mActivePropertyDeviceKey = keyID;
        }

        /// <summary>
        /// コンボボックスのセットアップ
        /// </summary>
        /// <param name="pInfo"></param>
        /// <returns></returns>
        private RepositoryItemLookUpEdit SetupComboBox(ClsPartsParameterViewRecord pInfo)
        {
            // A lookup editor serves as the drop-down; the value stored in the cell is the
            // candidate's key column, and the text shown is its Value.
            RepositoryItemLookUpEdit listBox = new RepositoryItemLookUpEdit();
            System.Collections.Specialized.OrderedDictionary keyValueData = pInfo.GetCandidateList();

            listBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            // Flat
            listBox.AutoHeight = false;
            // Disabling the text editor means a value can only be picked from the list, not typed.
            listBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // プロパティのスタイルは標準では小さいフォントなので調整しています。
            listBox.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9);
            listBox.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9);

            // カラムのヘッダは表示しない
            listBox.ShowHeader = false;

            // データの取得
            listBox.ShowFooter = false;
            listBox.DataSource = keyValueData;
            listBox.DisplayMember = "Value";    // ユーザー表示要素
            listBox.ValueMember = C_COMBO_VALUE_MEMBER_NAME;   // 実データ部分

            // The drop-down height is set from pInfo.Candidates, a separate collection from the
            // data source returned by GetCandidateList.
            listBox.DropDownRows = pInfo.Candidates.Count;

            // Unlike the text and label editors, this editor is not added to
            // grdProperties.RepositoryItems.
            return listBox;
        }

        /// <summary>
        /// テキストボックスのセットアップ
        /// </summary>
        /// <param name="pInfo"></param>
        /// <returns></returns>
        private RepositoryItemTextEdit SetupTextEdit(ClsPartsParameterViewRecord pInfo)
        {
            // Named after the property and borderless with auto height off, so it fits the grid
            // cell.
            RepositoryItemTextEdit textbox = new RepositoryItemTextEdit();

            // プロパティのスタイルは標準では小さいフォントなので調整しています。
            textbox.Name = pInfo.Name;
            textbox.AutoHeight = false;
            textbox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            textbox.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9);

            // Registering with the grid ties the editor to RepositoryItems, which
            // LoadPropertyViewModel clears on the next load.
            this.grdProperties.RepositoryItems.Add(textbox);

            return textbox;
        }

        /// <summary>
        /// テキストボックス（数値用の単語型で、空白しか入力できないの項目）のセットアップ
        /// </summary>
        /// <param name="pInfo"></param>
        /// <returns></returns>
        private RepositoryItemTextEdit SetupTextEditForWord(ClsPartsParameterViewRecord pInfo)
        {
            // Same settings as SetupTextEdit; it is kept separate so the blank-allowed type has
            // its own setup path.
            RepositoryItemTextEdit textbox = new RepositoryItemTextEdit();

            // プロパティのスタイルは標準では小さいフォントなので調整しています。
            textbox.Name = pInfo.Name;
            textbox.AutoHeight = false;
            textbox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            textbox.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9);

            this.grdProperties.RepositoryItems.Add(textbox);

            return textbox;
        }


        /// <summary>
        /// ラベルのセットアップ
        ///（別な方法で実装したかったけど、別な方法の設定だと、ボタンを消せなかったので。。）
        /// </summary>
        /// <param name="pInfo"></param>
        private RepositoryItem SetupLabelEdit(ClsPartsParameterViewRecord pInfo)
        {
            // A button edit with text editing disabled and every button removed shows the value as
            // read-only text.
            RepositoryItemButtonEdit lbl = new RepositoryItemButtonEdit();
            lbl.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            lbl.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            lbl.Buttons.Clear();

            // プロパティのスタイルは標準では小さいフォントなので調整しています。
            lbl.Name = pInfo.Name;
            lbl.AutoHeight = false;
            lbl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            lbl.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9);

            this.grdProperties.RepositoryItems.Add(lbl);

            return lbl;
        }

        /// <summary>
        /// ハイパーリンク型のセットアップ
        /// </summary>
        /// <param name="pInfo">設定情報</param>
        private RepositoryItemHyperLinkEdit SetupHyperLinkEdit(ClsPartsParameterViewRecord pInfo)
        {
            // The link caption is the record's value; this editor is not added to RepositoryItems.
            RepositoryItemHyperLinkEdit linkEdit = new RepositoryItemHyperLinkEdit();

            // プロパティのスタイルは標準では小さいフォントなので調整しています。
            linkEdit.Name = pInfo.Name;
            linkEdit.Caption = pInfo.Value;
            linkEdit.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9);

            // リンクタイプで、そのリンクのダイアログタイプがE_LV_CABLE_INSTの場合にイベントをバインド
            if (pInfo.Type == E_PROPERTY_CONTROL_TYPE.E_LINK_TYPE
                && pInfo.DialogType == E_DIALOG_TYPE.E_LV_CABLE_INST)
            {
                // Only links whose dialog type is the cable-installation dialog get a Click
                // handler; other links do nothing when clicked.
                linkEdit.Click += new EventHandler(repositoryItemHyperLinkEdit_Click);
            }

            return linkEdit;
        }

        /// <summary>
        /// 入力値が設定された最小値／最大値に収まっているかチェックする
        /// なお、入力されていない場合は、NULLチェックはADD/EDIT画面とかで実施のため、
        /// 事前条件に収まっているとみなして処理を継続する
        /// </summary>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="targetValue"></param>
        /// <param name="displayFormat"></param>
        /// <param name="outValue"></param>
        /// <returns></returns>
        private bool CheckInputValue(string minValue, string maxValue, string targetValue, string displayFormat, out string outValue)
        {
            // The result defaults to true with the input unchanged, so a check where either bound
            // is empty always passes.
            bool retFlg = true;
            outValue = targetValue;
            // 上限下限が設定されているかチェック
            if (!string.IsNullOrEmpty(minValue) && !string.IsNullOrEmpty(maxValue))
            {
                // 設定されているので数値変換する
                decimal dMinValue = ClsCalculation.ToDecimal(minValue);
                decimal dMaxValue = ClsCalculation.ToDecimal(maxValue);

                // 値チェック
                decimal dTargetValue = 0;
                // The bounds are inclusive: a value equal to min or max passes. A non-numeric
                // value or one outside the range returns false and leaves outValue as the raw
                // input.
                if ((!decimal.TryParse(targetValue, out dTargetValue)) ||  // ＜変換できるかどうか
                    (decimal.Compare(dTargetValue, dMinValue) < 0) ||      // ＜値が範囲内かどうか（下限）
                    (decimal.Compare(dMaxValue, dTargetValue) < 0))        // ＜値が範囲内かどうか（上限）
                {
                    retFlg = false;
                }
                else
                {
                    // 表示形式に合わせて数値を文字列化する
                    if (string.IsNullOrEmpty(displayFormat))
                    {
                        // With no format, trailing zeros are dropped and up to 28 decimals are
                        // kept; for example "1.50" with bounds "0" and "10" becomes "1.5".
                        outValue = dTargetValue.ToString("0.############################");
                    }
                    else
                    {
                        outValue = dTargetValue.ToString(displayFormat);
                    }
                }
            }
            return retFlg;
        }


        /// <summary>
        /// 布設条件の初期設定画面用のイベント
        /// ※現時点の思想としては、プロパティ定義テーブルに定義されているとおりであれば、ここでハードコード
        ///   しなくてもよさそうだが、将来実装を切り離す予定のため、ハードコードで実装しておく
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemHyperLinkEdit_Click(object sender, EventArgs e)
        {
            string strTitle = string.Empty;
            string strMsg = string.Empty;

            Dictionary<string, string> tmpTemper = new Dictionary<string, string>();
            List<ClsCableInstallationInfo> cableInfoList = new List<ClsCableInstallationInfo>();
            ClsCableInstSettingInfo cableInstSettingInfo = new ClsCableInstSettingInfo();

            // ケーブル設置状況のデータテーブルを取得
            ClsResult cResult = mController.GetCableInstDataTable(out cableInfoList);
            if (cResult.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // エラーメッセージ
                strMsg = string.Format(this.mController.GetStrings("ID1802001"), cResult.Message);
                strTitle = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(strMsg, strTitle);
                return;
            }

            // マスタに１レコードも無い場合
            if (cableInfoList.Count == 0)
            {
                strMsg = this.mController.GetStrings("ID1802003");
                strTitle = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(strMsg, strTitle);
                return;
            }

            // 周囲温度リストを取得
            cResult = mController.GetAmbientTemperatureList(out tmpTemper);
            // Ambient temperatures load only after the cable list has loaded and is non-empty; a
            // failure is reported the same way.
            if (cResult.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // エラーメッセージ
                strMsg = string.Format(this.mController.GetStrings("ID1802001"), cResult.Message);
                strTitle = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(strMsg, strTitle);

                return;
            }

            // 周囲温度がマスタに１レコードも無い場合
            if (tmpTemper.Count == 0)
            {
                strMsg = this.mController.GetStrings("ID1802002");
                strTitle = this.mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(strMsg, strTitle);

                return;
            }

            // 布設条件の初期設定画面を表示
            mController.GetCableInstSettingData(this.mPropertiesViewModel.GetDeviceKey(), out cableInstSettingInfo);
            // The dialog gets the cable list both in its constructor and through CableInfoList;
            // the using block disposes it after the modal call.
            using (FrmCableInstallation dlg = new FrmCableInstallation(this.mController, cableInfoList))
            {
                try
                {
                    dlg.TemperatureList = tmpTemper;
                    dlg.CableInfoList = cableInfoList;
                    dlg.CableInstSettingInfo = cableInstSettingInfo;
                    // The dialog is modal with this form as owner; data is saved only when it
                    // returns OK.
                    dlg.ShowDialog(this);

                    // OKの場合、保存
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        // データを保存
                        this.mController.SaveCableInstData(this.mPropertiesViewModel.GetDeviceKey(), dlg.CableInstSettingInfo);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the dialog or the save is logged and shown to the user.
                    ClsLogger.Error(ex);
                    ClsMessageBox.ShowCritical(ex.Message, this.mController.GetStrings("ID0000001"));
                }
            }

        }


        /// <summary>
        /// プロパティ値の変更時の処理
        /// </summary>
        /// <param name="nRow">変更行</param>
        /// <param name="fieldName">変更列</param>
        /// <param name="val">変更値</param>
        private void ChangePropertyValue(int nRow, string fieldName, object val)
        {
            // nRow indexes mPartsParameterList directly; MainID and SubID tell the controller
            // which parameter changed.
            string id = this.mPartsParameterList[nRow].MainID;   // CONTROLID
            string strID = this.mPartsParameterList[nRow].SubID; // CONTROLSUBID
            E_PROPERTY_CONTROL_TYPE eType = this.mPartsParameterList[nRow].Type;

            // コントローラのメソッドに渡す値
            string strValue = string.Empty;

            // 値が変更されるとイベントが突然走るようだ
            if (mController != null)
            {
                // テキストボックス、コンボボックスの場合
                if (fieldName.Equals("Value"))
                {
                    // outVal starts empty, so an empty blank-allowed numeric entry reaches the
                    // controller as an empty string.
                    string outVal = string.Empty;
                    if (eType == E_PROPERTY_CONTROL_TYPE.E_ALLOWBLANK_TEXTBOX_FOR_NUMBER_TYPE && string.IsNullOrEmpty(val.ToString()))
                    {
                        // ブランク（空白）が入力許容されているテキストボックスなので、上下限以内チェックをスキップする
                    }
                    else
                    {
                        // 入力された値が範囲内にあるかチェック
                        string minValue = this.mPartsParameterList[nRow].MinValue;
                        string maxValue = this.mPartsParameterList[nRow].MaxValue;
                        // A value out of range shows a message with min and max filled into
                        // ID0102017. The grid is then reloaded to drop the edit, and the
                        // controller is not called.
                        if (!CheckInputValue(minValue, maxValue, val.ToString(), string.Empty, out outVal))
                        {
                            // エラーメッセージ
                            string strMsg = string.Format(this.mController.GetStrings("ID0102017"), minValue, maxValue);
                            string strCaption = this.mController.GetStrings("ID0000001");
                            ClsMessageBox.ShowCritical(strMsg, strCaption);
                            // 一覧再表示
                            this.LoadPropertyViewModel();
                            return;
                        }
                    }
                    // The controller receives the normalized text from CheckInputValue; for
                    // example "007" with bounds "0" and "10" is sent as "7".
                    this.mController.ChangePartsParameter(mPropertiesViewModel.GetDeviceKey(), id, strID, outVal);
                }
                // ロック設定の場合
                else if (fieldName.Equals(C_COLMN_NAME_OF_PARAM_LOCK))
                {
                    // For the lock column the new value is cast to bool and sent as the
                    // parameter's lock state.
                    this.mController.ChangePartsParameterLock(mPropertiesViewModel.GetDeviceKey(), id, strID, (bool)val);
                }

            }
        }
        #endregion
    }
}
