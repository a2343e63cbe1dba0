/*
 * Builds the DevExpress editors used in the chart-property grid and turns grid edits, step buttons
 * and combo cycling into chart parameter changes; it also runs the alert dock panel, the initial
 * form layout and project saving for the main designer form. Chart edits pass through a range
 * check or candidate stepping into UpdateChartParameter, which hands the value to mController and
 * shows a message box for any failure code. InitAlertPanel creates the alert grid,
 * LoadAlertViewModel refills it, and AlarmPanelAutoFit resizes its message column whenever the
 * grid or a column changes size, guarded by the shared mAlarmColChanging flag. Saving runs through
 * CheckUpdate, SaveProjectWithDialog and SaveProject, which share the isUpdatedDiagram flag with
 * the rest of the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;

using System.Windows.Forms;
using DevExpress.Diagram.Core;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;

using DevExpress.XtraGrid.Views.Base;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Collections.Specialized;
using DevExpress.XtraBars.Docking;

using DevExpress.XtraBars.Docking.Helpers;

namespace TelroVia.Source.View {
	/// <summary>
	/// メイン画面
	/// </summary>
	public partial class FrmDiagramDesigner : FrmRibbonBase {
		/// <summary>
		/// Fixed indexes of the alert grid's four visible columns. InitAlertPanel assigns field
		/// names, captions and widths by these positions, and AlarmPanelAutoFit sums the widths of
		/// the first three to size the message column.
		/// </summary>
		private const int C_COLUMN_POS_GRDCTRL_ALARM_ICON = 0;
		private const int C_COLUMN_POS_GRDCTRL_ALARM_MODULE_NAME = 1;
		private const int C_COLUMN_POS_GRDCTRL_ALARM_PARTS_NAME = 2;
		private const int C_COLUMN_POS_GRDCTRL_ALARM_MESSAGE = 3;

		#region プライベートメソッド (画面初期化)
		/// <summary>
		/// チャートプロパティのパラメータテーブルを作成(LookUpEdit用)
		/// </summary>
		/// <param name="candidateList">候補リスト</param>
		/// <returns>LookUpEdit</returns>
		private RepositoryItemLookUpEdit CreateLookUpEditForChartParam(OrderedDictionary candidateList) {
			// Builds a read-only dropdown whose keys are the candidate keys and whose displayed
			// text is the localized string for each candidate value.
			RepositoryItemLookUpEdit repo = new RepositoryItemLookUpEdit();
			OrderedDictionary tableSource = new OrderedDictionary();
			foreach (DictionaryEntry item in candidateList) {
				// Keys are kept as they are, so the value written back by the editor is the
				// candidate key; only the shown text is localized through mController.GetStrings.
				tableSource.Add(item.Key, mController.GetStrings(item.Value.ToString()));
			}

			repo.BorderStyle = BorderStyles.NoBorder;
			repo.AutoHeight = false;
			// DisableTextEditor lets the user pick only from the list, so the cell can never hold
			// free text that is not a candidate key.
			repo.TextEditStyle = TextEditStyles.DisableTextEditor;
			repo.Appearance.Font = new Font("MS UI Gothic", 9f);
			repo.AppearanceDropDown.Font = new Font("MS UI Gothic", 9f);
			repo.ShowHeader = false;
			repo.ShowFooter = false;
			repo.DataSource = tableSource;
			repo.DisplayMember = "Value";
			repo.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
			// DropDownRows equals the candidate count, so every candidate is visible at once; an
			// empty list gives a zero-row dropdown.
			repo.DropDownRows = candidateList.Count;

			return repo;
		}

		/// <summary>
		/// チャートプロパティのパラメータテーブルを作成(ColorEdit用)
		/// </summary>
		/// <returns>ColorEdit</returns>
		private RepositoryItemColorEdit CreateColorEditForChartParam() {
			RepositoryItemColorEdit repo = new RepositoryItemColorEdit();

			repo.AutoHeight = false;
			repo.ShowAutomaticButton = false;
			repo.ShowCustomColors = true;
			repo.ShowColorDialog = false;
			repo.ShowMoreColorsButton = false;
			repo.ShowNullValuePromptWhenFocused = true;
			repo.ShowPopupShadow = false;
			repo.ShowSystemColors = false;
			repo.ShowWebColors = false;
			// Shows the chosen color as an integer value in the cell; only the custom palette is
			// offered, with the automatic, system, web and more-colors choices turned off.
			repo.ColorText = ColorText.Integer;

			return repo;
		}

		/// <summary>
		/// チャートプロパティのパラメータテーブルを作成(ImageComboboxEdit用 / 線の太さ)
		/// </summary>
		/// <param name="candidateList">候補リスト</param>
		/// <returns>ImageComboboxEdit</returns>
		private RepositoryItemImageComboBox CreateLineWidthComboForChartParam(OrderedDictionary candidateList) {
			// Same image combo as the line-style variant, but its item images come from the
			// line-weight image collection.
			return CreateImageCombo(candidateList, imageCollectionLineWeight);
		}

		/// <summary>
		/// チャートプロパティのパラメータテーブルを作成(ImageComboboxEdit用 / 線の種類)
		/// </summary>
		/// <param name="candidateList">候補リスト</param>
		/// <returns>ImageComboboxEdit</returns>
		private RepositoryItemImageComboBox CreateLineStyleComboForChartParam(OrderedDictionary candidateList) {
			return CreateImageCombo(candidateList, imageCollectionLineStyle);
		}

		/// <summary>
		/// チャートプロパティのパラメータテーブルを作成(ImageComboboxEdit用 / 線系)
		/// </summary>
		/// <param name="candidateList">候補リスト</param>
		/// <param name="type">種類</param>
		/// <returns>ImageComboboxEdit</returns>
		private RepositoryItemImageComboBox CreateImageCombo(OrderedDictionary candidateList, ImageCollection type) {
			RepositoryItemImageComboBox repo = new RepositoryItemImageComboBox();

            repo.AutoHeight = false;
			// The item images come from the given collection by position, so the candidates must
			// be ordered the same way as the images in that collection.
			repo.SmallImages = type;

			List<ImageComboBoxItem> list = new List<ImageComboBoxItem>();
			int idx = 0;

			foreach (DictionaryEntry item in candidateList) {
				// Each item shows the localized candidate text, stores the candidate key as its
				// value and uses the running index as its image index; for example, the third
				// candidate takes image 2 of the collection.
				list.Add(new ImageComboBoxItem(mController.GetStrings(item.Value.ToString()), item.Key, idx));
				idx++;
			}

			repo.Items.AddRange(list);

			return repo;
		}

		/// <summary>
		/// チャートプロパティのパラメータテーブルを作成(Editor Button用)
		/// </summary>
		/// <param name="type">種類</param>
		/// <returns>RepositoryItemButtonEdit</returns>
		private RepositoryItemButtonEdit CreateEditButtonForChartParam(E_CHART_SPIN_BUTTON_TYPE type) {
			RepositoryItemButtonEdit repo = new RepositoryItemButtonEdit();

            repo.AutoHeight = false;
			repo.Buttons.Clear();
			// Replaces the default buttons with a single glyph button, so FirstOrDefault below
			// always finds exactly that one button.
			repo.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph) });

			switch (type) {
				case E_CHART_SPIN_BUTTON_TYPE.E_PREVIEW:
					repo.Buttons.FirstOrDefault().ImageOptions.Image = Properties.Resources.prev_32x32;
					break;
				case E_CHART_SPIN_BUTTON_TYPE.E_NEXT:
					repo.Buttons.FirstOrDefault().ImageOptions.Image = Properties.Resources.next_32x32;
					break;
				case E_CHART_SPIN_BUTTON_TYPE.E_UP:
					repo.Buttons.FirstOrDefault().ImageOptions.Image = Properties.Resources.moveup_32x32;
					break;
				case E_CHART_SPIN_BUTTON_TYPE.E_DOWN:
					repo.Buttons.FirstOrDefault().ImageOptions.Image = Properties.Resources.movedown_32x32;
					break;
				// Any other type keeps the glyph button without an image.
				default:
					break;
			}

			// HideTextEditor shows only the button, so the cell acts as a clickable step control
			// rather than an input box.
			repo.TextEditStyle = TextEditStyles.HideTextEditor;

			return repo;
		}
		#endregion

		#region プライベートメソッド (チャートプロパティ)
		/// <summary>
		/// チャートのパラメータを更新
		/// </summary>
		/// <param name="row">選択した行</param>
		/// <param name="fieldName">選択した列名(項目名）</param>
		/// <param name="value">表示値</param>
		private void ChangeChartPropertyValue(int row, string fieldName, object value) {
			// Reads the row's parameter ID before checking anything else, so row must be a valid
			// index into mChartParameterList.
			E_CHART_PARAMETER_TYPES_ID changeID = mChartParameterList[row].ID;
			// Only edits to the Value column are applied; edits to any other column, or edits made
			// while no controller exists, are ignored.
			if ((mController != null) && (fieldName.Equals("Value"))) {
				string minValue = mChartParameterList[row].MinValue;
				string maxValue = mChartParameterList[row].MaxValue;
				string format = mChartParameterList[row].DisplayFormat;
				string updateValue;

				// CheckInputValue validates the entered text against the row's min, max and
				// display format and returns the normalized text in updateValue.
				if (CheckInputValue(minValue, maxValue, value.ToString(), format, out updateValue) == false) {
					string msg = string.Format(mController.GetStrings("ID0102032"), minValue, maxValue);
					string title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					// After rejecting the input, the property view is reloaded so the grid shows
					// the stored value again instead of the rejected text.
					LoadChartViewModelForProperty();
					return;
				}

				// Color rows pass the Color object itself; every other row passes the normalized
				// string from the range check.
				if (mChartParameterList[row].Type == E_CHART_PROPERTY_CONTROL_TYPE.E_COLOREDITOR) {
					UpdateChartParameter(mChartViewModel.SelectedDeviceKey, changeID, (Color)value);
				}
				else {
					UpdateChartParameter(mChartViewModel.SelectedDeviceKey, changeID, updateValue);
				}
			}
		}

		/// <summary>
		/// プロパティ値を前回値に更新
		/// </summary>
		/// <param name="row">プロパティ行</param>
		/// <param name="isNext">次の候補にするかどうか（falseで前の候補）</param>
		private void SetCandidateNextValueForComboBox(int row, bool isNext) {
			string next = null;
			// Reads the text currently shown in the Value cell and looks for the candidate whose
			// value equals it.
			string cur = grdViewChart.GetRowCellValue(row, grdViewChart.Columns["Value"]).ToString();
			E_CHART_PARAMETER_TYPES_ID changeID = mChartParameterList[row].ID;
			OrderedDictionary candidateList = mChartParameterList[row].GetCandidateList();
			int index = 0;
			foreach (DictionaryEntry item in candidateList) {
				if (item.Value.Equals(cur))
					break;
				index++;
			}

			// When no candidate matches, index ends at Count and nothing changes.
			if (index >= candidateList.Count)
				return;

			// Steps one position forward or back; for example, with three candidates and the
			// current one at index 2, a forward step gives 3, which is out of range, so the value
			// stays as it is.
			if (isNext)		index++;
			else			index--;

			if (0 <= index && index <= candidateList.Count - 1) {
				// The integer indexer of OrderedDictionary returns the candidate value at that
				// position, and that value is what is sent as the new parameter.
				next = candidateList[index].ToString();
				UpdateChartParameter(mChartViewModel.SelectedDeviceKey, changeID, next);
			}
		}

		/// <summary>
		/// プロパティ値を次回値（インクリメント値単位の増減）に更新
		/// </summary>
		/// <param name="row">プロパティ行</param>
		/// <param name="isNext">次の候補にするかどうか（falseで前の候補）</param>
		private void SetCandidateNextValueForTextBox(int row, bool isNext) {
			decimal cur, next, incremnt, max, min;
			string curStr = grdViewChart.GetRowCellValue(row, grdViewChart.Columns["Value"]).ToString();
			E_CHART_PARAMETER_TYPES_ID changeID = mChartParameterList[row].ID;
			ClsChartParameterPropertyInfo paramProperty = mChartParameterList[row];
			paramProperty.GetCandidateList();
			// Every input must parse as a decimal (current value, increment, max and min); if any
			// one fails, the method quietly does nothing.
			if (ClsCalculation.DecimalTryParse(curStr, out cur) == false)
				return;
			if (ClsCalculation.DecimalTryParse(curStr, out next) == false)
				return;
			if (ClsCalculation.DecimalTryParse(paramProperty.IncrementValue, out incremnt) == false)
				return;
			if (ClsCalculation.DecimalTryParse(paramProperty.MaxValue, out max) == false)
				return;
			if (ClsCalculation.DecimalTryParse(paramProperty.MinValue, out min) == false)
				return;

			// Adds or subtracts one increment; the result is then clamped to the range
			// inclusively.
			if (isNext)		next = cur + incremnt;
			else			next = cur - incremnt;

			// For example, with current 4.5, increment 0.5, min 0 and max 5, a forward step gives
			// 5.0, which matches max and is stored as 5; a backward step from 0.2 gives -0.3,
			// which is stored as min 0.
			if (next <= min)			next = min;
			else if (max <= next)	next = max;

			// The new value is formatted with C_CHART_PARAM_FORMAT_NUM_VALUE before it is sent, so
			// the stored text keeps the chart's numeric format.
			UpdateChartParameter(mChartViewModel.SelectedDeviceKey, changeID, next.ToString(C_CHART_PARAM_FORMAT_NUM_VALUE));
		}

		/// <summary>
		/// 特性値を変更する
		/// </summary>
		/// <param name="deviceKey">デバイスキー</param>
		/// <param name="targetID">変更パラメータID</param>
		/// <param name="value">変更値</param>
		private void UpdateChartParameter(string deviceKey, E_CHART_PARAMETER_TYPES_ID targetID, object value) {
			ClsResult result = new ClsResult();
			// The controller applies the change for the selected device; a non-success code is
			// shown to the user, and nothing here reloads the grid.
			result = mController.ChangeChartParameter(deviceKey, targetID, value);
			if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
				// Every chart parameter change reports its failures through this one place.
				ShowLoadChartError(result);
			}
		}

		/// <summary>
		/// 特性値計算失敗時の表示
		/// </summary>
		/// <param name="result">結果</param>
		private void ShowLoadChartError(ClsResult result) {
			string msg = string.Empty;
			string title = string.Empty;

			// Each failure code is mapped to its own localized message; the details from
			// result.Message are inserted where the message has a placeholder.
			switch (result.Result) {
				case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_OF_CURVE_FILE:
					msg = string.Format(mController.GetStrings("ID0102021"), result.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CURVE_CALC:
					msg = string.Format(mController.GetStrings("ID0102022"), result.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
					msg = string.Format(mController.GetStrings("ID0102030"), result.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				// Success shows nothing, so the method can be called on any result.
				case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
				// The not-found code and any unknown code share one message that does not include
				// the detail text.
				default:
					msg = mController.GetStrings("ID0102031");
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
			}
		}

		/// <summary>
		/// 指定プロパティ型が編集可能な型かを判定
		/// </summary>
		/// <param name="type">プロパティ型</param>
		/// <returns>編集可能かどうか</returns>
		private bool IsEditableType(E_CHART_PROPERTY_CONTROL_TYPE type) {
			bool isEditable = false;

			// Editable means the cell accepts typed input: both textbox kinds and both
			// editable-combobox kinds. Plain comboboxes and the color editor are excluded.
			if (type == E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_UP_DOWN
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_UP_DOWN) {
				isEditable = true;
			}

			return isEditable;
		}

		/// <summary>
		/// 指定プロパティ型がコンボボックス系かを判定
		/// </summary>
		/// <param name="type">プロパティ型</param>
		/// <returns>コンボボックス系かどうか</returns>
		private bool IsComboboxType(E_CHART_PROPERTY_CONTROL_TYPE type) {
			bool isCombo = false;

			// Editable comboboxes count both as comboboxes here and as editable in IsEditableType,
			// so callers can test the two traits separately.
			if (type == E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_UP_DOWN
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_UP_DOWN) {
				isCombo = true;
			}

			return isCombo;
		}

		/// <summary>
		/// 指定プロパティ型がテキストボックス系かを判定
		/// </summary>
		/// <param name="type">プロパティ型</param>
		/// <returns>テキストボックス系かどうか</returns>
		private bool IsTextboxType(E_CHART_PROPERTY_CONTROL_TYPE type) {
			bool isText = false;

			// Only the two textbox kinds; editable comboboxes do not count as textboxes.
			if (type == E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_UP_DOWN) {
				isText = true;
			}

			return isText;
		}

		/// <summary>
		/// 指定プロパティ型が上げ下げボタン型かを判定
		/// </summary>
		/// <param name="type">プロパティ型</param>
		/// <returns>上げ下げボタン型かどうか</returns>
		private bool IsUpDownType(E_CHART_PROPERTY_CONTROL_TYPE type) {
			bool isUpDown = false;

			// Each combobox and textbox kind belongs to exactly one of the up/down or
			// previous/next groups, which decides which pair of step buttons the row gets.
			if (type == E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_UP_DOWN
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_UP_DOWN
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_UP_DOWN) {
				isUpDown = true;
			}

			return isUpDown;
		}

		/// <summary>
		/// 指定プロパティ型が<<>>型かを判定
		/// </summary>
		/// <param name="type">プロパティ型</param>
		/// <returns><<>>型かどうか</returns>
		private bool IsPrevNextType(E_CHART_PROPERTY_CONTROL_TYPE type) {
			bool isPreNext = false;

			// The previous/next counterpart of IsUpDownType; the color editor type belongs to
			// neither group.
			if (type == E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW
				|| type == E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW) {
				isPreNext = true;
			}

			return isPreNext;
		}

		/// <summary>
		/// 特性線情報有無判定
		/// </summary>
		/// <param name="device">デバイス</param>
		/// <returns>判定結果</returns>
		private bool HasCurveParam(ClsDeviceDiagram device) {
			bool ret = false;
			// Only breakers, MV components and couplings are treated as having
			// characteristic-curve parameters; every other device type returns false.
			switch (device.DeviceType) {			
			case E_DEVICE_TYPES.E_BREAKER:
			case E_DEVICE_TYPES.E_MV_COMPONENT:
			case E_DEVICE_TYPES.E_COUPLING:				
					ret = true;
					break;
				default:
					break;
			}
			return ret;
		}
		#endregion

		#region プライベートメソッド (アラートパネル)
		/// <summary>
		/// アラートデータ領域サイズ自動調整
		/// </summary>
		/// <param name="sender">イベント発生原因</param>
		/// <param name="e">イベント発生時の情報</param>
		private void grdCtrlAlarm_SizeChanged(object sender, EventArgs e) {
			// Refits the message column whenever the alert grid itself is resized.
			AlarmPanelAutoFit();
		}

		/// <summary>
		/// アラートデータ画面の列の幅が変更されたらメッセージ列の幅を再調整する
		/// </summary>
		/// <param name="sender">イベント発生原因</param>
		/// <param name="e">イベント発生時の情報</param>
		private void grdViewAlarm_ColumnWidthChanged(object sender, ColumnEventArgs e) {
			// Refits after any column width change; AlarmPanelAutoFit itself sets column widths,
			// so the re-entry guard there stops this handler from recursing.
			AlarmPanelAutoFit();
		}


		/// <summary>
		/// アラートデータ領域表示データ自動調整
		/// </summary>
		private void AlarmPanelAutoFit() {
			// mAlarmColChanging blocks re-entry: setting the message column width below raises
			// ColumnWidthChanged, which calls this method again.
			if (mAlarmColChanging)
				return;

			mAlarmColChanging = true;
			//グリッド（アラート一覧）のColumn数が3以上の時
			if (3 <= grdViewAlarm.Columns.Count) {
				//Column3（メッセージ列）以外の列幅の合計～最大に広げられたメッセージまでの幅を設定
			    int grdCtrlAlarmWidth = grdCtrlAlarm.Width 
				    - GetVScrollWidth() //スクロールバー幅計算
				    - (grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_ICON].Width
				    + grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MODULE_NAME].Width
				    + grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_PARTS_NAME].Width)
				    - 2;
			    //Column3（メッセージ列）の文字列の最大表示幅を取得
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MESSAGE].Width = 1;
			    // The message column is first shrunk to 1 and then asked for its best width, which
			    // measures the widest content.
			    var maxMsgWidth = grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MESSAGE].GetBestWidth();
			    //Column3（メッセージ列）の文字列の最大表示幅を比較して大きい方を採用
			    if (maxMsgWidth <= grdCtrlAlarmWidth) {
				    //表示文字列よりアラート表示領域の列幅が大きい場合は空欄ができるのでアラート領域内で最大に広げた幅を採用する
					grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MESSAGE].Width = grdCtrlAlarmWidth;
			    }
			    else {
				    //アラート領域の列幅より表示文字列が大きい場合は最大表示幅を表示させる
					grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MESSAGE].Width = maxMsgWidth;
			    }
			}
			// The guard is cleared only after all width changes have been made, so the events they
			// raised have already been ignored.
			mAlarmColChanging = false;
		}

		/// <summary>
		/// アラートデータ領域スクロールバー幅取得取得(!!VScrollBarを絞るとスクロールバーの幅が取得できなくなる)
		/// </summary>
		/// <returns>スクロールバー幅</returns>
		private int GetVScrollWidth() {
			int vScrollWidth = 0;//スクロールバー幅

			// Looks for the grid's vertical scrollbar among its child controls; when none is found
			// the width counts as 0 and the message column may extend under the area a scrollbar
			// would take.
			var trgt = this.grdCtrlAlarm.Controls.OfType<DevExpress.XtraEditors.VScrollBar>().FirstOrDefault();//スクロールバー
			if (trgt != null) {
				vScrollWidth = trgt.Width;
			}

			return vScrollWidth;
		}		
		/// <summary>
		/// ワーニングパネルを初期化
		/// </summary>
		private void InitAlertPanel() {
			// Subscribes to alert progress events from the alert view model.
			mAlertViewModel.ViewProgressEvent += new ClsAlertViewModel.ViewEventHandler(CallBackEventProgressForAlert);


			//
			// パネルの設定
			//
			dockPanelAlarms.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
			// The panel is docked at the bottom and cannot be closed or floated by double-click,
			// only auto-hidden, maximized or resized.
			dockPanelAlarms.Options.ShowAutoHideButton = true;
			dockPanelAlarms.Options.ShowMaximizeButton = true;
			dockPanelAlarms.Options.ShowCloseButton = false;
			dockPanelAlarms.Options.ResizeDirection = DevExpress.XtraBars.Docking.Helpers.ResizeDirection.All;
			dockPanelAlarms.Options.FloatOnDblClick = false;

			dockPanelAlarms.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
			dockPanelAlarms.Height = C_SIZE_ALERTBOX_DEFAULT_HEIGHT;


			//
			// Alert Grid
			//
			grdViewAlarm.OptionsBehavior.Editable = false;
			// The alert list is read-only with sorting, filtering and column moving turned off, so
			// the fixed column positions stay valid.
			grdViewAlarm.OptionsCustomization.AllowFilter = false;
			grdViewAlarm.OptionsSelection.EnableAppearanceFocusedCell = false;
			grdViewAlarm.OptionsSelection.EnableAppearanceFocusedRow = true;

			//セルフォーカス解除時の背景色設定
			grdViewAlarm.Appearance.HideSelectionRow.BackColor = Color.White;

			grdViewAlarm.OptionsView.EnableAppearanceEvenRow = false;
			grdViewAlarm.OptionsView.ShowDetailButtons = false;
			grdViewAlarm.OptionsView.ShowGroupPanel = false;
			grdViewAlarm.OptionsView.ShowIndicator = false;
			grdViewAlarm.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			grdViewAlarm.OptionsCustomization.AllowColumnMoving = false;
			grdViewAlarm.OptionsCustomization.AllowSort = false;
			// ColumnAutoWidth is off so AlarmPanelAutoFit controls the message column width itself
			// and long messages get a horizontal scrollbar instead of being cut off.
			grdViewAlarm.OptionsView.ColumnAutoWidth = false;
			grdViewAlarm.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			grdViewAlarm.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
			grdViewAlarm.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
			grdViewAlarm.Appearance.Row.Font = new Font("MS UI Gothic", 9f);

			grdViewAlarm.Columns.Clear();
			// Binding an empty BindingList of ClsAlertViewRecord after clearing the columns makes
			// the grid create its columns from that record type, so the index-based setup below
			// depends on that type's property order.
			grdCtrlAlarm.DataSource = new BindingList<ClsAlertViewRecord>();
			if (3 <= grdViewAlarm.Columns.Count) {
				// Example for AlarmPanelAutoFit: with these widths (160+260+260=680), a grid 1000
				// wide and a 17-pixel scrollbar, the message column gets 1000-17-680-2 = 301
				// unless its content needs more.
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_ICON].Width = 160;
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MODULE_NAME].Width = 260;
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_PARTS_NAME].Width = 260;

				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_ICON].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MODULE_NAME].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_PARTS_NAME].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;	
                grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MESSAGE].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

				// Field names are reassigned so each visible column shows the named property of
				// the alert record no matter which column the grid generated there.
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_ICON].FieldName = C_COLMN_NAME_OF_IMPORTANCE;
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MODULE_NAME].FieldName = C_COLMN_NAME_OF_MODULE_NAME;
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_PARTS_NAME].FieldName = C_COLMN_NAME_OF_PARTS_NAME;
                grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MESSAGE].FieldName = C_COLMN_NAME_OF_MESSAGE;

				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_ICON].Caption = mController.GetStrings("ID0101081");
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MODULE_NAME].Caption = mController.GetStrings("ID0101082");
				grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_PARTS_NAME].Caption = mController.GetStrings("ID0101083");
                grdViewAlarm.Columns[C_COLUMN_POS_GRDCTRL_ALARM_MESSAGE].Caption = mController.GetStrings("ID0101084");
			}
			// 最初の4列以外は非表示
			for (int i = 4; i < grdViewAlarm.Columns.Count; i++) {
				// Extra generated columns get their field name cleared and are hidden, so only the
				// four alert columns appear.
				grdViewAlarm.Columns[i].FieldName = string.Empty;
				grdViewAlarm.Columns[i].Visible = false;
			}
    }

		/// <summary>
		/// ワーニングパネルを更新
		/// </summary>
		private void LoadAlertViewModel() {
			// Nothing happens before the alert view model exists.
			if (null == mAlertViewModel)
				return;

			// Rebinds the grid to the full alert list each time and then refits the message column
			// to the new content.
			grdCtrlAlarm.DataSource = mAlertViewModel.GetAllAlerts();

			//画面サイズに合わせてデータ領域を調整
			AlarmPanelAutoFit();
		}
		#endregion

		#region プライベートメソッド (画面初期化)
		/// <summary>
		/// 画面初期化
		/// </summary>
		private void InitForm() {
			// Uses the screen that currently shows the form, so on multiple monitors the form
			// fills that screen.
			Screen screen = Screen.FromControl(this);

			// 最大化
			this.WindowState = FormWindowState.Normal;
			// The form is sized to the full screen bounds while WindowState stays Normal, so it
			// can still be resized and moved.
			this.Width = screen.Bounds.Width;
			this.Height = screen.Bounds.Height;
			this.Location = new Point(screen.Bounds.X, screen.Bounds.Y);
			this.StartPosition = FormStartPosition.CenterScreen;

			this.ShowIcon = true;
			this.MinimizeBox = true;
			this.MaximizeBox = true;
			this.ControlBox = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.ShowInTaskbar = true;

			dgmCanvas.OptionsView.CanvasSizeMode = CanvasSizeMode.AutoSize;

			// Copy and paste start disabled.
			btnPaste.Enabled = false;
			btnCopy.Enabled = false;

			return;
		}

		/// <summary>
		/// プロジェクトデータ読み込み失敗時の表示
		/// </summary>
		/// <param name="result">結果</param>
		private void ShowLoadProjectError(ClsResult result) {
			string msg = string.Empty;
			string title = string.Empty;

			// Each project load failure code gets its own localized message.
			switch (result.Result) {
				case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_OF_SHAPE_FILE:
					msg = string.Format(mController.GetStrings("ID0102002"), result.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_SHAPE_FILE:
					msg = string.Format(mController.GetStrings("ID0102003"), result.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_OF_DIAGRAM_FILE:
					msg = string.Format(mController.GetStrings("ID0102004"), result.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_PARAMETER_FILE:
					msg = string.Format(mController.GetStrings("ID0102005"), result.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_NOT_REGISTERED_SALES_MODEL_BY_REGION:
					// The not-registered sales model case uses a message with no detail text.
					msg = mController.GetStrings("ID0902010");
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_SALES_MODEL_BY_REGION:
					msg = string.Format(mController.GetStrings("ID0902009"), result.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION_OF_PROJECT:
					msg = string.Format(mController.GetStrings("ID0102035"), result.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				// Success shows no message.
				case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_PROJECT_FILE:
				// Project file read failures and any unknown codes share the generic load message
				// with the detail text.
				default:
					msg = string.Format(mController.GetStrings("ID1002008"), result.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
			}
		}
		#endregion

		#region プライベートメソッド (ファイル処理)
		/// <summary>
		/// 保存ダイアログを用いてプロジェクト保存を行う
		/// </summary>
		/// <returns>true:成功, false:キャンセル</returns>
		private bool SaveProjectWithDialog() {
			// With nothing changed there is nothing to ask, and the caller may go on as if the
			// save succeeded.
			if (!CheckUpdate()) {
				return true;
			}

			string msg = mController.GetStrings("ID0102008");
			string title = mController.GetStrings("ID0000001");
            // Yes saves, No drops the changes and returns true, Cancel returns false so the caller
            // can stop its action.
            DialogResult result = ClsMessageBox.ShowExclamation(msg, title, MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
			if (result == DialogResult.Cancel) {
				return false;
			}

			if (result == DialogResult.Yes) {
				// A failed save also returns false; SaveProject has already shown the error.
				if (!SaveProject()) {
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// プロジェクトファイル 保存メソッド
		/// </summary>
		/// <returns>結果</returns>
		private bool SaveProject() {
			bool ret = false;

			string title = string.Empty;
			string msg = string.Empty;

			// チャートとコメントを保存したものが更新対象となるので、メモリストリームに保存しておく
			MemoryStream stream = new MemoryStream();
			// The canvas, with its charts and comments, is written into memory so the controller
			// can save it together with the project data.
			dgmCanvas.SaveDocument(stream);

			//プロジェクト保存
			ClsResult ret1 = mController.SaveProject(stream);
			switch (ret1.Result) {
				case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
					ret = true;
					// 更新情報をリセット
					isUpdatedDiagram = false;
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_WRITE_OF_DIAGRAM_FILE:
					// On a write failure the flag stays set, so the diagram still counts as
					// changed and the user is asked again next time.
					msg = string.Format(mController.GetStrings("ID0102010"), ret1.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;
				case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_WRITE_PROJECT_FILE:
				default:
					msg = string.Format(mController.GetStrings("ID0102009"), ret1.Message);
					title = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, title);
					break;

			}

			return ret;
		}

		/// <summary>
		/// 更新チェック
		/// </summary>
		/// <returns>更新有無</returns>
		/// <remarks>
		/// ・アイテム(機器類/コメント/ページ)の更新有無 … 「isUpdatedDiagram」
		/// ・プロジェクト情報の更新有無 … 「ModelController.CheckUpdateProject();」
		/// </remarks>
		/// 
		private bool CheckUpdate() {
			// A change in either the controller's project information or the diagram items counts
			// as an update.
			if (mController.CheckUpdateProject()
				|| isUpdatedDiagram) {
				return true;
			}
			else {
				return false;
			}
		}
		#endregion
    }
}
