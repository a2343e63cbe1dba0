/*
 * Builds and refreshes the characteristic-curve chart and the parameter grid for the selected
 * device, both fed from mChartViewModel. InitChartPanel sets up the dock panel, the range combos,
 * the axes and the empty-chart text. LoadChartViewModel then rebuilds the chart series and the
 * grid rows, and brings the active panel forward. Grid clicks and edits go back through the
 * stepping helpers and ChangeChartPropertyValue. DisplayEqualAxis sets the diagram margins so that
 * one decade takes the same pixel length on both axes, and ScalingChartAxis zooms an axis in log10
 * space.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views.Widget;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer.Dialogs;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using TelroVia.Source.Common;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 結線図デザイン画面クラス
    /// </summary>
    public partial class FrmDiagramDesigner : FrmRibbonBase
    {
        #region 事象

        /// <summary>
        /// パラメータ閲覧Grid処理クリックイベント
        /// </summary>
        /// <param name="sender">パラメータ閲覧Grid</param>
        /// <param name="e">イベント引数</param>
        private void grdViewChart_CellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // 左クリック時のみ実施
            if (e.Button.IsLeft() == false)
            {
                // Right and middle clicks stop here, so only a left click can step a value.
                return;
            }
            // A row handle at or past the end of mChartParameterList has no parameter behind it,
            // so the click is ignored instead of indexing out of range.
            if (this.mChartParameterList.Count <= e.RowHandle)
            {
                //何もしない
                return;
            }

            //選択されたルール詳細を保持
            var info = this.mChartParameterList[e.RowHandle];

            //値 >セルクリック
            if (e.Column.FieldName == C_CHART_PARAM_FILELD_NAME_UP)
            {
                // In the up column each stepping type gets true as the direction flag. Types
                // without stepping, and any type not listed here such as E_INVISIBLE, leave the
                // switch with nothing done.
                switch (info.Type)
                {
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_STRINGSID_CANDIDATE://特殊系Combobox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_LINE_STYLE_IMAGE:
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_LINE_WEIGHT_IMAGE:
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COLOREDITOR://カラーエディタ
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_LABEL://Label
                        {
                            // 処理なし
                            break;
                        }
                    // Text-box rows with stepping buttons pass the row and the direction to
                    // SetCandidateNextValueForTextBox. Combo rows with stepping buttons use
                    // SetCandidateNextValueForComboBox.
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW://付近値ボタン付きTextBox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_UP_DOWN://付近▲▼値ボタン付きTextBox
                        SetCandidateNextValueForTextBox(e.RowHandle, true);
                        break;
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_UP_DOWN://付近▲▼値ボタン付きCombobox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW://付近値ボタン付きCombobox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW://付近値ボタン付きEditable Combobox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_UP_DOWN://付近▲▼値ボタン付きEditable Combobox
                        SetCandidateNextValueForComboBox(e.RowHandle, true);
                        break;
                }

            }
            //値 <セルクリック
            if (e.Column.FieldName == C_CHART_PARAM_FILELD_NAME_DOWN)
            {
                // This mirrors the up-column switch with false as the direction flag, so the row
                // types that step up are the same ones that step down.
                switch (info.Type)
                {
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_STRINGSID_CANDIDATE://特殊系Combobox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_LINE_STYLE_IMAGE:
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_LINE_WEIGHT_IMAGE:
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COLOREDITOR://カラーエディタ
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_LABEL://Label
                        {
                            // 処理なし
                            break;
                        }
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW://付近値ボタン付きTextBox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_UP_DOWN://付近▲▼値ボタン付きTextBox
                        SetCandidateNextValueForTextBox(e.RowHandle, false);
                        break;
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_UP_DOWN://付近▲▼値ボタン付きCombobox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW://付近値ボタン付きCombobox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW://付近値ボタン付きEditable Combobox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_UP_DOWN://付近▲▼値ボタン付きEditable Combobox
                        SetCandidateNextValueForComboBox(e.RowHandle, false);
                        break;
                }
            }
        }

        /// <summary>
        /// パラメータ閲覧Grid値チェック無 入力変更完了イベント
        /// <para>    この事象は、変更完了によるイベントの為、Combo等の値入力系で呼ばれる
        /// また、ボタンなどで値を変更した場合も対処（編集アイテムの事象を飛ばせない問題対応）</para>
        /// </summary>
        /// <param name="sender">パラメータ閲覧Grid</param>
        /// <param name="e">イベント引数</param>
        private void grdViewChart_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Rows past the end of the list are ignored. Only types for which IsEditableType
            // returns true are applied here. The other types are applied in
            // grdViewChart_CellValueChanging, so each edit reaches ChangeChartPropertyValue
            // through one handler only.
            if (this.mChartParameterList.Count <= e.RowHandle)
            {
                //何もしない
                return;
            }
            //入力値検証不要タイプ
            if (this.IsEditableType(this.mChartParameterList[e.RowHandle].Type) == true)
            {
                //検証処理無し ⇒ 値反映
                this.ChangeChartPropertyValue(e.RowHandle, e.Column.FieldName, e.Value);
            }
        }

        /// <summary>
        /// パラメータ閲覧Grid値チェック有 値変更前イベント
        /// <para>    この事象は、変更確定前に呼ばれる為、TextBox等の
        /// 値入力途中でカーソルが戻ってEnterを押す事でBindingListに反映される為、上記と分ける</para>
        /// また、ボタンなどで値を変更した場合も対処（編集アイテムの事象を飛ばせない問題対応）
        /// </summary>
        /// <param name="sender">パラメータ閲覧Grid</param>
        /// <param name="e">イベント引数</param>
        private void grdViewChart_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // This is the counterpart of grdViewChart_CellValueChanged. Only types for which
            // IsEditableType returns false reach ChangeChartPropertyValue here, together with the
            // cell's field name and new value.
            if (this.mChartParameterList.Count <= e.RowHandle)
            {
                //何もしない
                return;
            }
            //入力値検証必要タイプ
            if (this.IsEditableType(this.mChartParameterList[e.RowHandle].Type) == false)
            {
                // 値反映
                this.ChangeChartPropertyValue(e.RowHandle, e.Column.FieldName, e.Value);
            }
        }

        #endregion

        #region Private Function

        /// <summary>
        /// 曲線チャートパネル情報初期化
        /// </summary>
        private void InitChartPanel()
        {
            // Progress from mChartViewModel goes to CallBackEventProgressForChart. Calling
            // InitChartPanel a second time would add a second subscription.
            this.mChartViewModel.ViewProgressEvent += this.CallBackEventProgressForChart;
            //チャート表示パネルはデフォルトでは非表示
            this.dockCharts.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            //自動Hide化ボタン表示
            this.dockCharts.Options.ShowAutoHideButton = true;
            //ウィンドウ最大化判定ボタン表示
            this.dockCharts.Options.ShowMaximizeButton = true;
            //チャートを開くと、チャートは閉じるでおかしい為、閉じるボタン非表示
            this.dockCharts.Options.ShowCloseButton = false;
            //移動可能方向（左右上下）
            this.dockCharts.Options.ResizeDirection = DevExpress.XtraBars.Docking.Helpers.ResizeDirection.All;
            //タイトルダブルクリックによるパネルの浮き沈みを無効にする
            this.dockCharts.Options.FloatOnDblClick = false;

            //グラフビューの横軸スクロールの動作（デフォルトは左右スクロール使用不可）
            this.isChartScrollUseMouse = false;

            //コンボボックスの選択値解除
            this.cmbCurrentVoltage.Properties.Items.Clear();
            // The voltage list stays empty until LoadChartViewModelForChart fills it from the view
            // model.
            this.cmbCurrentVoltage.EditValue = "";
            //横軸範囲 < 設定の初期化
            this.cmbMinScale.Properties.Items.Clear();
            // The lower X range starts at "1" and the upper one at C_CURRENT_X_SCALE_MAX_DEFAULT,
            // the same bounds set as the diagram's whole X range below.
            this.cmbMinScale.Properties.Items.AddRange(this.C_CURRENT_X_SCALE_MIN_LIST);
            this.cmbMinScale.EditValue = "1";
            //横軸範囲 > 設定の初期化
            this.cmbMaxScale.Properties.Items.Clear();
            this.cmbMaxScale.Properties.Items.AddRange(this.C_CURRENT_X_SCALE_MAX_LIST);
            this.cmbMaxScale.EditValue = C_CURRENT_X_SCALE_MAX_DEFAULT;

            //Splitterの非表示対策（Size変更後の表示も対策してる
            this.sccChartSplitContainer.SplitterPosition = 400;

            //ToolTip表示領域
            this.chtCharacteristicCurve.ToolTipController = new ToolTipController();
            // ShowToolTip reuses this controller and only creates a new one when it is null.
            this.chtCharacteristicCurve.ToolTipController.ToolTipStyle = ToolTipStyle.Windows7;

            // A temporary series makes the chart build its diagram, so the cast to XYDiagram below
            // can succeed. The series is cleared again once the axes are set.
            this.chtCharacteristicCurve.Series.Clear();
            this.chtCharacteristicCurve.Series.Add(new Series());

            XYDiagram diagram = this.chtCharacteristicCurve.Diagram as XYDiagram;
            if (diagram != null)
            {
                // Both whole ranges are fixed, with automatic side margins and automatic grid
                // spacing turned off. The visual ranges stay automatic until ScalingChartAxis sets
                // them.
                diagram.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
                diagram.AxisY.VisualRange.Auto = true;
                diagram.AxisY.WholeRange.AutoSideMargins = false;
                diagram.AxisY.WholeRange.MinValue = C_CURRENT_Y_SCALE_MIN_DEFAULT;
                diagram.AxisY.WholeRange.MaxValue = C_CURRENT_Y_SCALE_MAX_DEFAULT;
                diagram.AxisY.NumericScaleOptions.AutoGrid = false;
                diagram.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
                diagram.AxisX.VisualRange.Auto = true;
                diagram.AxisX.WholeRange.AutoSideMargins = false;
                // The X whole range runs from 1 to the parsed default maximum. ScalingChartAxis
                // takes log10 of these bounds, so they have to stay above zero.
                diagram.AxisX.WholeRange.MinValue = double.Parse("1");
                diagram.AxisX.WholeRange.MaxValue = double.Parse(C_CURRENT_X_SCALE_MAX_DEFAULT);
                diagram.AxisX.NumericScaleOptions.AutoGrid = false;
            }
            this.chtCharacteristicCurve.Series.Clear();
            // With no series left, the chart shows this text in dim gray; it is looked up by
            // string ID through mController.
            this.chtCharacteristicCurve.EmptyChartText.Text = this.mController.GetStrings("ID0101093");
            this.chtCharacteristicCurve.EmptyChartText.Font = new Font("MS UI Gothic",9);
            this.chtCharacteristicCurve.EmptyChartText.TextColor = Color.DimGray;
            // Margins are computed here too, so the empty chart already has the equal-decade
            // layout.
            this.DisplayEqualAxis();
        }

        /// <summary>
        /// チャート表示共通領域ロード処理
        /// </summary>
        private void LoadChartViewModel()
        {
            // Series are rebuilt before the grid. Both methods return early when mChartViewModel
            // is null.
            this.LoadChartViewModelForChart();
            this.LoadChartViewModelForProperty();

            // Only the panel recorded as active is shown; any other ActivePanel value leaves both
            // dock panels as they are.
            switch (this.mChartViewModel.ActivePanel)
            {
                case ClsChartViewModel.E_ACTIVE_PANEL.PANEL_OF_CHART:
                    this.dockCharts.Show();
                    break;
                case ClsChartViewModel.E_ACTIVE_PANEL.PANEL_OF_PROPERTY:
                    this.dockProperties.Show();
                    break;
            }
        }

        /// <summary>
        /// チャート表示用ViewModelをロードする
        /// </summary>
        private void LoadChartViewModelForChart()
        {
            if (this.mChartViewModel == null)
            {
                return;
            }
            // The voltage choices are reloaded on each call. If the stored CurrentVoltage is not
            // among them, the selection is cleared instead of keeping a value the list lacks.
            this.cmbCurrentVoltage.Properties.Items.Clear();
            this.cmbCurrentVoltage.Properties.Items.AddRange(this.mChartViewModel.GetCurrentVoltages());
            if (this.cmbCurrentVoltage.Properties.Items.Contains(this.mChartViewModel.CurrentVoltage))
            {
                this.cmbCurrentVoltage.EditValue = this.mChartViewModel.CurrentVoltage;
            }
            else
            {
                this.cmbCurrentVoltage.EditValue = string.Empty;
            }

            // Every series is dropped and rebuilt from GetViewRecords, one or two per record.
            this.chtCharacteristicCurve.Series.Clear();
            foreach (ClsChartViewRecord record in this.mChartViewModel.GetViewRecords())
            {
                //機器名称を取得
                string name = string.Format("{0}({1})", record.DeviceInfo.DeviceName, record.DeviceInfo.ModelName);

                //線種を取得
                DashStyle style = DashStyle.Empty;
                // Any line style other than dot or dash falls to Solid, so every record gets a
                // drawable dash style.
                switch (record.DeviceInfo.LineStyle)
                {
                    case ClsChartViewDeviceInfo.E_LineStyle.E_DOT:
                        style = DashStyle.Dot;
                        break;
                    case ClsChartViewDeviceInfo.E_LineStyle.E_DASH:
                        style = DashStyle.Dash;
                        break;
                    case ClsChartViewDeviceInfo.E_LineStyle.E_SOLID:
                    default:
                        style = DashStyle.Solid;
                        break;
                }
                //特性曲線の曲率を取得
                int lineTensionPercent = GetLineTensionPercent(record.DeviceInfo.BreakerType);

                // In band display a device is drawn as an upper and a lower curve that share the
                // device key as tag. Only the upper curve has a name, and CreateSeriesForChart
                // hides unnamed series from the legend, so the device appears once in the legend.
                if (record.DeviceInfo.isBandDisplay)
                {
                    Series upper = CreateSeriesForChart(name
                        , record.DeviceInfo.DeviceKey
                        , lineTensionPercent
                        , style
                        , record.DeviceInfo.LineColor
                        , record.DeviceInfo.LineThickness
                        , record.Charts.UpperLine);
                    this.chtCharacteristicCurve.Series.Add(upper);
                    Series lower = CreateSeriesForChart(string.Empty
                        , record.DeviceInfo.DeviceKey
                        , lineTensionPercent
                        , style
                        , record.DeviceInfo.LineColor
                        , record.DeviceInfo.LineThickness
                        , record.Charts.LowerLine);
                    this.chtCharacteristicCurve.Series.Add(lower);
                }
                else
                {
                    // Without band display only the center line is drawn, and it is named and
                    // listed in the legend.
                    Series center = CreateSeriesForChart(name
                        , record.DeviceInfo.DeviceKey
                        , lineTensionPercent
                        , style
                        , record.DeviceInfo.LineColor
                        , record.DeviceInfo.LineThickness
                        , record.Charts.CenterLine);
                    this.chtCharacteristicCurve.Series.Add(center);
                }
            }

            // 選択機器の残像曲線をセットします.
            if (!string.IsNullOrEmpty(this.mChartViewModel.SelectedDeviceKey))
            {
                List<Series> list = new List<Series>();
                foreach (Series series in this.chtCharacteristicCurve.Series)
                {
                    // Any series whose tag equals SelectedDeviceKey belongs to the selected
                    // device. In band display this matches both its upper and its lower curve.
                    if (series.Tag != null && series.Tag.ToString() == this.mChartViewModel.SelectedDeviceKey)
                    {
                        //選択機器の特性線をコピー
                        var another = series.Clone() as Series;
                        //ダミーTAGに差し替え
                        another.Tag = string.Empty;
                        //凡例には表示しない
                        another.ShowInLegend = false;
                        // The cast succeeds because CreateSeriesForChart always builds spline
                        // series. The copy keeps the original points but is drawn 5 thick in the
                        // focus style and color. With its tag blank, later tag lookups never match
                        // the copy.
                        SplineSeriesView view = another.View as SplineSeriesView;
                        view.LineStyle.Thickness = 5;
                        view.LineStyle.DashStyle = E_FOCUS_STYLE;
                        view.Color = E_FOCUS_COLOR;
                        //リストに格納
                        list.Add(another);
                    }
                }
                // 格納した残存曲線を最上部（一番前）にする
                foreach (var series in list)
                {
                    // Copies are inserted only after the enumeration ends, so the collection being
                    // walked is not changed mid-loop. Each Insert(0) pushes the previous copy back
                    // one place, so two copies end up in reverse order.
                    this.chtCharacteristicCurve.Series.Insert(0, series);
                }
            }

            // Margins are recalculated after the rebuild because DisplayEqualAxis subtracts the
            // legend width, which can change with the new series names.
            this.DisplayEqualAxis();
        }

        /// <summary>
        /// 機器パラメータ表示用ViewModelをロードする
        /// </summary>
        private void LoadChartViewModelForProperty()
        {
            if (this.mChartViewModel == null)
            {
                return;
            }
            // フォーカスが入っているグリッドの行取得
            int currentFocusedRowHandle = this.grdViewChart.FocusedRowHandle;
            // トップに表示されている行のインデックス取得
            int currentTopRowIndex = this.grdViewChart.TopRowIndex;
            // 入力エリアの初期化
            this.grdChartParam.DataSource = null;
            // Old editors are dropped with the data source, so each load builds a fresh set of
            // repository items. The focus and scroll position were read beforehand so they can be
            // restored below.
            this.grdChartParam.RepositoryItems.Clear();
            // グリッド表示する要素リストを取得する
            ClsChartViewDeviceInfo deviceInfo = this.mChartViewModel.GetSelectedDeviceInfo();
            // With no selected device the grid stays empty, and the remembered device key and
            // tripping relay are left unchanged.
            if (deviceInfo == null)
            {
                return;
            }

            // Rows are gathered in this collection and bound to grdChartParam only after the loop.
            ClsChartParamCollection chartParamCollection = new ClsChartParamCollection();

            //対象ルール詳細一覧
            this.mChartParameterList = deviceInfo.ChartParameterInfo.GetAllPropertyInfo();

            // mChartParameterList keeps every property info, including those that get no grid row.
            // Each info yields at most one row, captioned through its StringsID and given an
            // editor that matches its Type.
            foreach (ClsChartParameterPropertyInfo info in this.mChartParameterList)
            {
                RepositoryItem repositoryItem = null;
                OrderedDictionary stringsIDCandidateList = info.GetCandidateList();
                string capName = this.mController.GetStrings(info.StringsID);
                switch (info.Type)
                {
                    //一般コンボボックスタイプなし
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COLOREDITOR://色エディタ
                        // A color row is added only when the info is a ClsChartPropertyInfoColor
                        // whose Value really is a Color. The color is stored as an ARGB int, so
                        // opaque red becomes 0xFFFF0000, that is -65536.
                        if (info is ClsChartPropertyInfoColor && (info as ClsChartPropertyInfoColor).Value is Color)
                        {
                            Color c = (Color)info.Value;
                            repositoryItem = CreateColorEditForChartParam();
                            chartParamCollection.Add(repositoryItem, capName, c.ToArgb(), info.Type);
                        }
                        break;
                    // Line width and line style rows get combos built from the candidate list.
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_LINE_WEIGHT_IMAGE:
                        repositoryItem = CreateLineWidthComboForChartParam(stringsIDCandidateList);
                        chartParamCollection.Add(repositoryItem, capName, info.Value, info.Type);
                        break;
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_LINE_STYLE_IMAGE:
                        repositoryItem = CreateLineStyleComboForChartParam(stringsIDCandidateList);
                        chartParamCollection.Add(repositoryItem, capName, info.Value, info.Type);
                        break;
                    // Rows whose candidates are string IDs get a lookup edit.
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_STRINGSID_CANDIDATE:
                        repositoryItem = CreateLookUpEditForChartParam(stringsIDCandidateList);
                        chartParamCollection.Add(repositoryItem, capName, info.Value, info.Type);
                        break;
                    // Labels use a borderless read-only text editor, so the value is shown but
                    // cannot be typed over.
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_LABEL:
                        repositoryItem = new RepositoryItemTextEdit();
                        repositoryItem.AutoHeight = false;
                        repositoryItem.BorderStyle = BorderStyles.NoBorder;
                        repositoryItem.Appearance.Font = new Font("MS UI Gothic", 9f);
                        repositoryItem.ReadOnly = true;
                        chartParamCollection.Add(repositoryItem, capName, info.Value, info.Type);
                        break;
                    // Editable combos reuse the standard lookup combo with its text box turned
                    // back on.
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW://付近値ボタン付EditableComboBox
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_UP_DOWN://付近▲▼値ボタン付EditableComboBox
                        repositoryItem = CreateEditableComboboxForParamCombo(stringsIDCandidateList);
                        chartParamCollection.Add(repositoryItem, capName, info.Value, info.Type);
                        break;
                    case E_CHART_PROPERTY_CONTROL_TYPE.E_INVISIBLE:
                        //グリッドに追加しない
                        break;
                    // Every other type, including the stepping text-box and combo types, gets the
                    // pick-only lookup combo.
                    default:
                        //Combo入力項目
                        repositoryItem = CreateComboboxForParamCombo(stringsIDCandidateList);
                        chartParamCollection.Add(repositoryItem, capName, info.Value, info.Type);
                        break;
                }
            }
            this.grdChartParam.DataSource = chartParamCollection;

            //選択中の保護リレーキーを取得する
            string selectDeviceKey = this.mChartViewModel.SelectedDeviceKey;
            // Focus and top row are restored only when the same device key and tripping relay are
            // shown again and the old focused row is still inside the new list. Otherwise the grid
            // keeps its default position.
            if (
                this.mActiveChartPropertyDeviceKey == selectDeviceKey
                && this.mActiveChartPropertyTrippingRelay == deviceInfo.TrippingRelay
                && currentFocusedRowHandle < this.mChartParameterList.Count
            )
            {
                // 前に表示していたデバイスと対象のデバイスが同じかつ
                // チャート表示対象機器の個別保護リレー選択が変更されていない場合には、カーソルとスクロールバーを維持する
                this.grdViewChart.FocusedRowHandle = currentFocusedRowHandle;
                this.grdViewChart.TopRowIndex = currentTopRowIndex;
            }

            //チャートパラメータ表示機器キーをセットし再読み込み判定用にする
            this.mActiveChartPropertyDeviceKey = selectDeviceKey;
            //個別保護リレーキーをセットし再読み込み判定用にする
            this.mActiveChartPropertyTrippingRelay = deviceInfo.TrippingRelay;
        }

        /// <summary>
        /// 曲線描画用Seriesを生成する
        /// </summary>
        /// <param name="legendText">凡例タイトル</param>
        /// <param name="tag">機器キー</param>
        /// <param name="lineTensionPercent">特性曲線の曲率</param>
        /// <param name="style">線種</param>
        /// <param name="color">線色</param>
        /// <param name="lineThickness">線の太さ</param>
        /// <param name="points">描画対象線データ</param>
        /// <returns>曲線描画用Series</returns>
        private Series CreateSeriesForChart(string legendText, string tag, int lineTensionPercent, DashStyle style, Color color, int lineThickness, List<ClsPoint> points)
        {
            // The spline view lets LineTensionPercent bend the curve. The tag carries the device
            // key that LoadChartViewModelForChart compares with SelectedDeviceKey.
            var series = new Series(legendText, ViewType.Spline);
            series.Tag = tag;
            // An empty legend text hides the series from the legend; this is how the lower band
            // line stays out of it.
            if (string.IsNullOrEmpty(legendText))
            {
                series.ShowInLegend = false;
            }
            else
            {
                series.ShowInLegend = true;
            }
            var view = series.View as SplineSeriesView;
            view.LineTensionPercent = lineTensionPercent;

            view.LineStyle.DashStyle = style;
            view.Color = color;
            view.LineStyle.Thickness = lineThickness;
            // Each ClsPoint becomes one point with argument X and a single Y value, added in list
            // order.
            foreach (ClsPoint point in points)
            {
                series.Points.Add(new SeriesPoint(point.X, new double[] { point.Y }));
            }
            return series;
        }

        /// <summary>
        /// 設定に応じた軸表示を行います.
        /// </summary>
        private void DisplayEqualAxis()
        {
            // MARGIN_SIZE is the smallest gap kept on each side of the diagram, and it is also
            // taken off the usable plot size.
            const int MARGIN_SIZE = 5;

            //XY軸ボックスのサイズ
            XYDiagram diagram = this.chtCharacteristicCurve.Diagram as XYDiagram;
            if (diagram != null)
            {
                double scaleRatio = 0;

                //X軸の範囲
                double xMin = double.Parse(diagram.AxisX.VisualRange.MinValue.ToString());
                double xMax = double.Parse(diagram.AxisX.VisualRange.MaxValue.ToString());
                // The X decade count is log10 of max/min, so a range of 1..100000 gives 5. A zero
                // minimum uses the maximum alone as the ratio.
                if (xMin != 0)
                {
                    scaleRatio = xMax / xMin;
                }
                else
                {
                    scaleRatio = xMax;
                }
                double xDegree = Math.Log10(scaleRatio);
                //Y軸の範囲
                double yMin = double.Parse(diagram.AxisY.VisualRange.MinValue.ToString());
                double yMax = double.Parse(diagram.AxisY.VisualRange.MaxValue.ToString());
                // The Y decade count is worked out the same way from the Y visual range.
                if (yMin != 0)
                {
                    scaleRatio = yMax / yMin;
                }
                else
                {
                    scaleRatio = yMax;
                }
                double yDegree = Math.Log10(scaleRatio);
                //凡例ボックスのサイズ
                Type legendType = typeof(Legend);
                PropertyInfo property = null;
                // The legend width comes from a non-public Bounds property read by reflection. If
                // that property is not found, the margins are left as they are.
                property = legendType.GetProperty("Bounds", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
                
                if (property == null)
                {
                    return;
                }
                GRealRect2D legendBounds = (GRealRect2D)property.GetValue(this.chtCharacteristicCurve.Legend);
                //Chartエリアのサイズ(描画の原点)
                PropertyInfo mappingList = typeof(XYDiagramPaneBase).GetProperty("MappingList", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
                Rectangle bounds = new Rectangle();
                XYDiagramMappingList map = null;
                // The default pane's non-public MappingList gives the plot bounds, whose X and Y
                // mark where drawing starts. Without it the method stops.
                if (mappingList != null)
                {
                    map = (XYDiagramMappingList)mappingList.GetValue(((XYDiagram2D)diagram).DefaultPane);
                }
                if (map == null)
                {
                    return;
                }
                bounds = map.MappingBounds;
                // Usable width is the chart width minus the left offset, the margin and the legend
                // width. Usable height takes off the top offset and the margin.
                int width = this.chtCharacteristicCurve.Size.Width - bounds.X - MARGIN_SIZE - (int)legendBounds.Width;
                int height = this.chtCharacteristicCurve.Size.Height - bounds.Y - MARGIN_SIZE;

                //横方向に何単位？
                double xUnit = width / xDegree;
                //縦方向に何単位？
                double yUnit = height / yDegree;
                // Pixels per decade are compared and the roomier axis is shrunk by a larger
                // margin. For example, width 600, height 400, 5 X decades and 4 Y decades give
                // xUnit 120 and yUnit 100. The else branch then sets Right to 5 + 600 - 100*5 =
                // 105, leaving 100 pixels per decade on both axes.
                if (xUnit < yUnit)
                {
                    //イベント発生元が変わり発生して参照不能になる為、DiagramのMarginを使用している。
                    ((XYDiagram2D)diagram).Margins.Top = MARGIN_SIZE;
                    ((XYDiagram2D)diagram).Margins.Bottom = (int)(MARGIN_SIZE + height - (xUnit * yDegree));
                    ((XYDiagram2D)diagram).Margins.Left = MARGIN_SIZE;
                    ((XYDiagram2D)diagram).Margins.Right = MARGIN_SIZE; 
                }
                else
                {
                    ((XYDiagram2D)diagram).Margins.Top = MARGIN_SIZE;
                    ((XYDiagram2D)diagram).Margins.Bottom = MARGIN_SIZE;
                    ((XYDiagram2D)diagram).Margins.Left = MARGIN_SIZE;
                    ((XYDiagram2D)diagram).Margins.Right = (int)(MARGIN_SIZE + width - (yUnit * xDegree));
                }
            }
        }

        /// <summary>
        /// 遮断器種別に応じた特性曲線の曲率を取得します.
        /// </summary>
        /// <param name="type">遮断器種別</param>
        /// <returns>特性曲線の曲率</returns>
        private int GetLineTensionPercent(string type)
        {
            // Only "MCB" gets 80 percent tension. "ACB", "MCCB" and any other string, null
            // included, get 0, the lowest tension.
            int lineTensionPercent = 0;
            switch (type)
            {
                case "MCB":
                    lineTensionPercent = 80;
                    break;
                case "ACB":
                case "MCCB":
                default:
                    lineTensionPercent = 0;
                    break;
            }
            return lineTensionPercent;
        }

        /// <summary>
        /// チャート上の座標値をツールチップに表示します.
        /// </summary>
        /// <param name="axisX">横軸の値（電流）</param>
        /// <param name="axisY">縦軸の値（時間）</param>
        private void ShowToolTip(double axisX, double axisY)
        {
            // A controller is created on demand, so a hint can still appear after the chart's
            // controller has been set to null.
            if (this.chtCharacteristicCurve.ToolTipController == null)
            {
                this.chtCharacteristicCurve.ToolTipController = new ToolTipController();
            }
            ToolTipController controller = this.chtCharacteristicCurve.ToolTipController;
            // Nothing is shown unless the chart's diagram is an XY diagram.
            XYDiagram2D diagram = this.chtCharacteristicCurve.Diagram as XYDiagram;
            if (diagram != null)
            {
                //横軸の値を桁数に応じて整形
                string currentText = string.Empty;
                // Values under 1 use the two-decimal format constant and values under 100 the
                // one-decimal one. Larger values use "0", which rounds to a whole number, so
                // 1234.6 shows as 1235. The Y value follows the same rule.
                if (axisX < 1)
                {
                    currentText = axisX.ToString(C_CHART_TOOLTIP_FORMAT_2_DECIMAL_PLACES);
                }
                else if (axisX < 100)
                {
                    currentText = axisX.ToString(C_CHART_TOOLTIP_FORMAT_1_DECIMAL_PLACES);
                }
                else
                {
                    currentText = axisX.ToString("0");
                }
                //縦軸の値を桁数に応じて整形
                string timeText = string.Empty;
                if (axisY < 1)
                {
                    timeText = axisY.ToString(C_CHART_TOOLTIP_FORMAT_2_DECIMAL_PLACES);
                }
                else if (axisY < 100)
                {
                    timeText = axisY.ToString(C_CHART_TOOLTIP_FORMAT_1_DECIMAL_PLACES);
                }
                else
                {
                    timeText = axisY.ToString("0");
                }
                string hint = string.Format(C_CHART_TOOLTIP_FORMAT, currentText, timeText);
                // The hint appears at the mouse cursor's screen position, not at the data point.
                controller.ShowHint(hint, new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }

        /// <summary>
        /// チャートのツールチップを非表示にします.
        /// </summary>
        private void HideToolTip()
        {
            // When no controller exists there is nothing to hide.
            if (this.chtCharacteristicCurve.ToolTipController != null)
            {
                this.chtCharacteristicCurve.ToolTipController.HideHint();
            }
        }

        /// <summary>
        /// 対数軸の表示範囲を拡大・縮小します.
        /// </summary>
        /// <param name="axis">軸</param>
        /// <param name="oldRange">変更前の軸データ</param>
        /// <param name="isZoomin">拡大 or 縮小</param>
        private void ScalingChartAxis(AxisBase axis, RangeInfo oldRange,bool isZoomin)
        {
            // Log10 にして円弧の開始点から終状点を指定します
            double tmpOldMin = Math.Log10(oldRange.Min);
            // The current visual range is moved into log10 space, so each step is the same
            // fraction of a decade at any magnitude.
            double tmpOldMax = Math.Log10(oldRange.Max);

            //I Default min scale is 10^0=1
            double tmpWholeMin = Math.Log10(axis.WholeRange.MinValueInternal);
            //O Default max scale is 10^5=100000
            double tmpWholeMax = Math.Log10(axis.WholeRange.MaxValueInternal);

            // wholeLogMax is the number of decades in the whole range. A quarter of it is the
            // narrowest visual span allowed.
            double wholeLogMax = tmpWholeMax - tmpWholeMin;

            double activeMinDegree = wholeLogMax / 4;

            //ドラッグで変化する桁値
            double degree = wholeLogMax / 400 * 20 / 2;

            // Each call moves both ends by wholeLogMax/40 decades. For a whole range of 1..100000
            // that gives a step of 0.125 and a minimum span of 1.25. Zooming in from 10..10000,
            // which is 1..4 in log10, gives 1.125..3.875.
            if (isZoomin)
            {
                tmpOldMin = tmpOldMin + degree;
                tmpOldMax = tmpOldMax - degree;
            }
            else
            {
                tmpOldMin = tmpOldMin - degree;
                tmpOldMax = tmpOldMax + degree;
                // If zooming out passes the whole minimum, the overflow is added to the maximum,
                // so the span still grows. For example, 0..3 becomes -0.125..3.125 and is then
                // shifted to 0..3.25. Passing the whole maximum shifts the other way. Zooming in
                // has no such clamp.
                if (tmpOldMin < tmpWholeMin)
                {
                    tmpOldMax += tmpWholeMin - tmpOldMin;
                    tmpOldMin = tmpWholeMin;
                }
                else if (tmpWholeMax < tmpOldMax)
                {
                    tmpOldMin -= tmpOldMax - tmpWholeMax;
                    tmpOldMax = tmpWholeMax;
                }
            }

            double tmpUnit = tmpOldMax - tmpOldMin;
            // A span below the minimum is widened equally on both sides to exactly that minimum,
            // so 2..2.8 becomes 1.775..3.025. A span wider than the whole range is reset to the
            // whole range.
            if (tmpUnit < activeMinDegree)
            {
                tmpOldMin = tmpOldMin - ((activeMinDegree - tmpUnit) / 2);
                tmpOldMax = tmpOldMax + ((activeMinDegree - tmpUnit) / 2);
            }
            else if (wholeLogMax < tmpUnit)
            {
                tmpOldMin = Math.Log10((double)axis.WholeRange.MinValue);
                tmpOldMax = Math.Log10((double)axis.WholeRange.MaxValue);
            }

            // The log10 bounds are turned back into axis values before they are written to the
            // visual range.
            tmpOldMin = Math.Pow(10, tmpOldMin);
            tmpOldMax = Math.Pow(10, tmpOldMax);

            axis.VisualRange.MinValue = tmpOldMin;
            axis.VisualRange.MaxValue = tmpOldMax;
        }

        #region Controlの生成
        /// <summary>
        /// パラメータ設定用コンボボックス生成
        /// </summary>
        /// <param name="candidateList">候補リスト</param>
        /// <returns>パラメータ設定用コンボボックス</returns>
        private RepositoryItemLookUpEdit CreateComboboxForParamCombo(OrderedDictionary candidateList)
        {
            // The OrderedDictionary is bound directly, showing "Value" and storing the member
            // named by C_COMBO_VALUE_MEMBER_NAME. Because the text editor is hidden, the user can
            // only pick from the list.
            RepositoryItemLookUpEdit cbo = new RepositoryItemLookUpEdit();
            cbo.BorderStyle = BorderStyles.NoBorder;
            cbo.AutoHeight = false;
            cbo.TextEditStyle = TextEditStyles.HideTextEditor;
            cbo.Appearance.Font = new Font("MS UI Gothic", 9f);
            cbo.AppearanceDropDown.Font = new Font("MS UI Gothic", 9f);
            cbo.ShowHeader = false;
            cbo.ShowFooter = false;
            cbo.DataSource = candidateList;
            cbo.DisplayMember = "Value";
            cbo.ValueMember = C_COMBO_VALUE_MEMBER_NAME;
            // The dropdown has one row per candidate, so every choice shows at once.
            cbo.DropDownRows = candidateList.Count;
            return cbo;
        }

        /// <summary>
        /// パラメータ設定用EditableCombobox生成
        /// </summary>
        /// <param name="candidateList">候補リスト</param>
        /// <returns>パラメータ設定用コンボボックス</returns>
        private RepositoryItemLookUpEdit CreateEditableComboboxForParamCombo(OrderedDictionary candidateList)
        {
            // This is the same editor with the standard text box, so a value can be typed as well
            // as picked.
            RepositoryItemLookUpEdit cbo = this.CreateComboboxForParamCombo(candidateList);
            cbo.TextEditStyle = TextEditStyles.Standard;
            return cbo;
        }
        #endregion

        #endregion
    }
}
