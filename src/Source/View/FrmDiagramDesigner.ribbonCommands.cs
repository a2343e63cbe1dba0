/*
 * Ribbon, toolbox and canvas handlers for the diagram designer: they switch which values the
 * module diagrams show, create charts, reports and print previews, load the saved ribbon settings
 * onto the canvas, and run a hand-made drag and drop for modules. Display changes, drops and moves
 * all go through RefreshDiagramInfo or the alignment, connection and overlap helpers, which keep
 * the canvas in step with the module info held by the controller. The shared drag state is
 * mDraggingItem plus mDraggingItemIsNew, and the shared selection is mSelectModuleList and
 * mSelectDeviceList. A new module follows the mouse until a mouse-down drops it; an existing
 * module is handled in CustomItemDragResult after DiagramControl moves it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TelroVia.Source.Controller;
using DevExpress.Diagram.Core;
using DevExpress.DiagramControl;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;

using System.Drawing.Printing;
using System.Linq;
using System.IO;
using System.Drawing.Imaging;
using TelroVia.Source.Models.ViewModel;

namespace TelroVia.Source.View
{
    public partial class FrmDiagramDesigner : FrmRibbonBase
    {
        /// <summary>
        /// Runs when the calculation-result display item changes state; nothing happens when it is
        /// being unchecked or while mIsLoading is true, so loading saved settings does not trigger
        /// checks or redraws.
        /// </summary>
        private void chkDisplayCalculationResult_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.mIsLoading == true) return;

            if (chkDisplayCalculationResult.Checked == true)
            {
                // Without calculation data the user is warned and the ribbon falls back to the
                // setting-value display; ChangeDispType is not called in that case.
                if (mRibbonViewModel.IsCalculated() == false)
                {
                    // 計算実行確認
                    String mdsg = mController.GetStrings("ID0102011"); // データ未作成
                    String ttl = mController.GetStrings("ID0000001"); // 選定計算書
                    ClsMessageBox.ShowCritical(mdsg, ttl);
                    chkDisplayValue.Checked = true;
                    return;
                }
                mController.ChangeDispType(E_DIAGRAM_DISP_TYPES.E_CALC_RESULT);
            }
        }

        /// <summary>
        /// Same pattern as the calculation-result handler, but the guard is model selection instead
        /// of a finished calculation.
        /// </summary>
        private void chkDisplayVoltageDropResult_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.mIsLoading == true) return;

            if (chkDisplayVoltageDropResult.Checked == true)
            {
                if (mRibbonViewModel.IsModelSelected() == false)
                {
                    // モデル選択確認
                    String mdsg = mController.GetStrings("ID0102011"); // データ未作成
                    String ttl = mController.GetStrings("ID0000001"); // 選定計算書
                    ClsMessageBox.ShowCritical(mdsg, ttl);
                    // On failure the display item that matches the current DiagramDispType is
                    // rechecked, so the ribbon keeps showing the mode that is actually on the
                    // canvas instead of falling back to a fixed one.
                    switch (mRibbonViewModel.DiagramDispType)
                    {
                        case E_DIAGRAM_DISP_TYPES.E_SELECTION_RESULT:
                            chkDisplaySelectionResult.Checked = true;
                            break;
                        case E_DIAGRAM_DISP_TYPES.E_CALC_RESULT:
                            chkDisplayCalculationResult.Checked = true;
                            break;
                        default:
                            chkDisplayValue.Checked = true;
                            break;
                    }
                    return;
                }
                mController.ChangeDispType(E_DIAGRAM_DISP_TYPES.E_CALC_VOLTAGE_DROP_RESULT);
            }
        }

        /// <summary>
        /// Refreshes every module diagram on the canvas against its module info, for example after
        /// the display type changes.
        /// </summary>
        private void RefreshAllDiagramInfo()
        {
            foreach (ClsModuleDiagram module in GetAllModuleDiagramsOnCanvas())
            {
                RefreshDiagramInfo(module);
            }
        }

        /// <summary>
        /// Brings one module diagram in line with its module info: the device layout is rebuilt if
        /// it no longer matches, then names, shapes, breaker flags and the displayed text are
        /// copied device by device. A module whose key has no info is left unchanged.
        /// </summary>
        private void RefreshDiagramInfo(ClsModuleDiagram module)
        {
            ClsModuleInfo moduleInfo = GetModuleInfo(module.ModuleKey);
            if (moduleInfo == null) return;

            // Set only when the diagram was replaced, so overlaps are rechecked just for a changed
            // layout.
            Boolean reconnectFlag = false;

            // チェンジ機器追加対応
            if (!IsSameModule(module, moduleInfo))
            {
                // If CreateModuleDiagram returns null, the old layout stays and only names and
                // contents below are refreshed.
                ClsModuleDiagram moduleIcu = CreateModuleDiagram(moduleInfo);
                if (moduleIcu != null)
                {
                    module.ReplaceModule(moduleIcu);
                    reconnectFlag = true;
                }
            }

            module.ModuleName = moduleInfo.DispName;

            // Items that are not device diagrams, and devices whose key is not found in the module
            // info, are skipped.
            foreach (var item in module.Items)
            {
                ClsDeviceDiagram device = item as ClsDeviceDiagram;
                if (device != null)
                {
                    ClsDeviceInfo info = moduleInfo.GetDevice(device.DeviceKey);
                    if (info != null)
                    {
                        // 保護装置の遮断状態をコネクタ上で表示制御
                        ClsBreakerInfo breaker = info as ClsBreakerInfo;
                        // Breaker info can be drawn as either a breaker or a coupling diagram;
                        // both get the same selective and cascade flags, and any other diagram
                        // type gets neither.
                        if (breaker != null)
                        {
                            ClsBreakerDeviceDiagram breakerTemp = device as ClsBreakerDeviceDiagram;
                            if (breakerTemp != null)
                            {
                                breakerTemp.Selectived = breaker.IsSelectiveBreaking;
                                breakerTemp.Cascaded = breaker.IsCascadeBreaking;
                            }
                            else
                            {
                                ClsCouplingDeviceDiagram couplilngTemp = device as ClsCouplingDeviceDiagram;
                                if (couplilngTemp != null)
                                {
                                    couplilngTemp.Selectived = breaker.IsSelectiveBreaking;
                                    couplilngTemp.Cascaded = breaker.IsCascadeBreaking;
                                }
                            }
                        }
                        // チェンジ機器追加対応
                        device.DeviceName = info.DispName;
                        // チェンジ機器追加対応
                        device.ShapeID = info.ShapeID;
                        // 表示値設定
                        switch (mRibbonViewModel.DiagramDispType)
                        {
                            case E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE:
                                device.DeviceContent = info.DispValue;
                                break;
                            case E_DIAGRAM_DISP_TYPES.E_SELECTION_RESULT:
                                device.DeviceContent = info.DispSelectResult;
                                break;
                            case E_DIAGRAM_DISP_TYPES.E_CALC_RESULT:
                                device.DeviceContent = info.DispCalcResult;
                                break;
                            case E_DIAGRAM_DISP_TYPES.E_CALC_VOLTAGE_DROP_RESULT:
                                device.DeviceContent = info.DispVoltageDropResult;
                                break;
                            default:
                                device.DeviceContent = String.Empty;
                                break;
                        }
                    }
                }
            }

            if (reconnectFlag)
            {
                // A rebuilt module can change its size, so overlaps with neighbours are checked
                // again.
                CheckOverlap();
            }
        }

        /// <summary>
        /// Compares device lists by position: the counts must be equal, and each index must have
        /// the same key and type. For example, info with devices A and B against a diagram holding
        /// B and A returns false even though the sets are the same.
        /// </summary>
        private Boolean IsSameModule(ClsModuleDiagram moduleDiagram, ClsModuleInfo moduleInfo)
        {
            List<ClsDeviceDiagram> devices = moduleDiagram.GetDevices();
            List<ClsDeviceInfo> infos = moduleInfo.Devices;
            if (devices.Count != infos.Count) return false;
            for (Int32 i = 0; i < devices.Count; i++)
            {
                if ((devices[i].DeviceKey != infos[i].DeviceKey) ||
                    (devices[i].DeviceType != infos[i].Type))
                {
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Builds characteristic-curve charts for the selected devices. A model must be selected,
        /// and only selected devices for which HasCurveParam is true are passed to the controller.
        /// </summary>
        private void btnDisplayChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ClsResult ret = new ClsResult();
            String mdsg = string.Empty;
            String ttl = string.Empty;
            List<String> givenKeyList;

            if (mRibbonViewModel.IsModelSelected() == false)
            {
                mdsg = mController.GetStrings("ID0102011"); // モデルが選定されていません。
                ttl = mController.GetStrings("ID0000001"); // 選定計算書
                ClsMessageBox.ShowCritical(mdsg, ttl);
                return;
            }

            givenKeyList = new List<string>();
            foreach (ClsDeviceDiagram d in mSelectDeviceList)
            {
                if (HasCurveParam(d))
                {
                    givenKeyList.Add(d.DeviceKey);
                }
            }

            // If nothing selected has curve parameters (including an empty selection), the user is
            // told no protective device is selected and no chart is made.
            if (givenKeyList.Count == 0)
            {
                // メッセージ「保護装置が選択されていません。」
                mdsg = mController.GetStrings("ID0102012");
                ttl = mController.GetStrings("ID0000001"); // 選定計算書
                ClsMessageBox.ShowCritical(mdsg, ttl);
                return;
            }
            ttl = mController.GetStrings("ID2201007");
            mdsg = mController.GetStrings("ID2201008");
            ClsViewCommon.ShowProgressDialog(this, mdsg, ttl);

            ret = mController.CreateChart(givenKeyList);

            // The progress dialog is closed before any error box, so the message is not hidden
            // behind it.
            ClsViewCommon.CloseProgressDialog();
            if (ret.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                ShowLoadChartError(ret);
                return;
            }
        }

        /// <summary>
        /// Generates the full or short-circuit report, or both, depending on the two check items.
        /// The full report needs a selected model and the short-circuit report needs calculation
        /// results; if either checked report lacks its data, nothing is generated.
        /// </summary>
        private void btnReportGenerate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            String ttl = string.Empty;
            String mdsg = string.Empty;
            if ((chkFullReport.Checked == true && mRibbonViewModel.IsModelSelected() == false) ||
                (chkReportShortCircuit.Checked == true && mRibbonViewModel.IsCalculated() == false))
            {
                mdsg = mController.GetStrings("ID0102011"); // データ未作成
                ttl = mController.GetStrings("ID0000001"); // 選定計算書
                ClsMessageBox.ShowCritical(mdsg, ttl);
                return;
            }
            // The user may save unsaved changes first; the report is generated whatever they
            // answer.
            CheckAndSaveProject();

            ClsResult ret = new ClsResult();
            ttl = mController.GetStrings("ID2201003");
            mdsg = mController.GetStrings("ID2201008");
            ClsViewCommon.ShowProgressDialog(this, mdsg, ttl);
            if (chkFullReport.Checked == true)
            {
                ret = mController.CreateReport(ClsDiagramController.E_REPORT_TYPES.E_FULL);
            }
            // When both items are checked the second call replaces ret, so the error check below
            // looks at the short-circuit result.
            if (chkReportShortCircuit.Checked == true)
            {
                ret = mController.CreateReport(ClsDiagramController.E_REPORT_TYPES.E_SHORT_CIRCUIT);
            }
            ClsViewCommon.CloseProgressDialog();
            if (ret.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                ShowCreateReportError(ret);
                return;
            }
        }

        /// <summary>
        /// Prints the characteristic-curve chart as a report. It needs a selected model and at
        /// least one record in the chart view model before it asks about saving and renders the
        /// chart to an image.
        /// </summary>
        private void barChartPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            String ttl = string.Empty;
            String mdsg = string.Empty;

            if (mRibbonViewModel.IsModelSelected() == false)
            {
                mdsg = mController.GetStrings("ID0102011"); // データ未作成
                ttl = mController.GetStrings("ID0000001"); // 選定計算書
                ClsMessageBox.ShowCritical(mdsg, ttl);
                return;
            }
            if (mChartViewModel.GetViewRecords().Count == 0)
            {
                // グラフデータ未作成
                mdsg = mController.GetStrings("ID0102015"); // 特性曲線が存在しません。
                ttl = mController.GetStrings("ID0000001"); // 選定計算書
                ClsMessageBox.ShowCritical(mdsg, ttl);
                return;
            }

            CheckAndSaveProject();
            ttl = mController.GetStrings("ID2201003");
            mdsg = mController.GetStrings("ID2201008");
            ClsViewCommon.ShowProgressDialog(this, mdsg, ttl);

            ClsResult ret = new ClsResult();
            // The chart image is disposed as soon as the controller has built the report from it.
            using (Image image = GetCharacteristicCurveImage())
            {
                ret = mController.CreateCharacteristicCurveReport(image);
            }

            ClsViewCommon.CloseProgressDialog();
            if (ret.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                ShowCreateReportError(ret);
                return;
            }
        }

        /// <summary>
        /// Asks to save only when CheckUpdate reports unsaved changes; Yes is the default button
        /// and calls SaveProject, No continues without saving.
        /// </summary>
        private void CheckAndSaveProject()
        {
            if (CheckUpdate() == false)
            {
                return;
            }

            // 未保存の選定データがあります。
            String msg = mController.GetStrings("ID0102029");
            String ttl = mController.GetStrings("ID0000001"); // 選定計算書
            DialogResult result = ClsMessageBox.ShowExclamation(msg,
                                                                ttl,
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxDefaultButton.Button1);
            if (DialogResult.Yes == result)
            {
                SaveProject();
            }
        }

        /// <summary>
        /// Maps a report result code to a message box. Success shows nothing, a missing template
        /// file has its own message, and every other code, curve calculation failure included,
        /// shows a message with result.Message inserted into the localized format string.
        /// </summary>
        private void ShowCreateReportError(ClsResult result)
        {
            String ttl = string.Empty;
            String mdsg = string.Empty;

            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    return;
                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_REPORT_TEMPLATE_FILE:
                    // メッセージ「帳票テンプレートファイルが見つかりません。」
                    mdsg = mController.GetStrings("ID0102026");
                    ttl = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(mdsg, ttl);
                    return;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CURVE_CALC:
                default:
                    // 特性曲線を作成できません。
                    mdsg = String.Format(mController.GetStrings("ID0102028"), result.Message);
                    ttl = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(mdsg, ttl);
                    break;
            }
        }

        /// <summary>
        /// 特性曲線チャートのイメージをビットマップで取得する
        /// </summary>
        private Image GetCharacteristicCurveImage()
        {
            // The chart is exported at a fixed 700 by 700 size so the image does not depend on the
            // window size, then the original size is restored.
            Image bmp = null;
            using (MemoryStream stream = new MemoryStream())
            {
                Size size = new Size(this.chtCharacteristicCurve.Width, this.chtCharacteristicCurve.Height);
                Size newSize = new Size(700, 700);
                this.chtCharacteristicCurve.Size = newSize;
                this.chtCharacteristicCurve.ExportToImage(stream, ImageFormat.Png);
                // GDI+ needs the source stream for the life of an image made by Image.FromStream,
                // so the pixels are copied into a new Bitmap before the stream is disposed; the
                // caller owns and must dispose the returned image.
                using (Image tmp = Image.FromStream(stream))
                {
                    bmp = new Bitmap(tmp);
                }
                this.chtCharacteristicCurve.Size = size;
            }
            return bmp;
        }

        /// <summary>
        /// Opens a print preview of the whole diagram, named after the project and using the canvas
        /// page margins.
        /// </summary>
        private void btnDiagramPring_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmPrintPreview printPreview = null;
            try
            {
                String ttl = mController.GetStrings("ID2201001");
                String mdsg = mController.GetStrings("ID2201004");
                ClsViewCommon.ShowProgressDialog(this, mdsg, ttl);

                PrintDocument doc = dgmCanvas.CreatePrintDocument();

                doc.DocumentName = mProjectName;

                doc.DefaultPageSettings.Margins.Left = dgmCanvas.OptionsView.PageMargin.Left;
                doc.DefaultPageSettings.Margins.Top = dgmCanvas.OptionsView.PageMargin.Top;
                doc.DefaultPageSettings.Margins.Right = dgmCanvas.OptionsView.PageMargin.Right;
                doc.DefaultPageSettings.Margins.Bottom = dgmCanvas.OptionsView.PageMargin.Bottom;

                // The preview is modal; whatever happens, the finally block disposes it once it
                // has been created.
                printPreview = new FrmPrintPreview(doc, mController);
                printPreview.ShowDialog(this);
                
            }
            catch (Exception ex)
            {
                // Errors are logged, the progress dialog is closed and the error is shown to the user.
                ClsLogger.Error(ex);
                // The progress dialog opened at the start is closed here, because an exception
                // means the preview may never have been shown.
                ClsViewCommon.CloseProgressDialog();
                ClsMessageBox.ShowCritical(ex.Message, mController.GetStrings("ID0000001"));
            }
            finally
            {
                if (printPreview != null)
                {
                    printPreview.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies the saved ribbon settings onto the ribbon items and the canvas options: paper
        /// size and orientation, grid, rulers, page breaks, tool mode, model selection type,
        /// display type and report choices.
        /// </summary>
        private void LoadRibbonViewModel()
        {
            switch (mRibbonViewModel.PaperKind)
            {
                case E_PAPERKIND.E_A1:
                    chkA1Size.Checked = true;
                    dgmCanvas.OptionsView.PaperKind = PaperKind.Custom;
                    // A1 is not set as a predefined paper kind; like the custom size, its page
                    // size is built from millimetres times mPixcelPerMillimeter. For example a
                    // PaperWidth of 500 at 3 pixels per millimetre gives a width of 1500.
                    dgmCanvas.OptionsView.PageSize = new SizeF(mRibbonViewModel.PaperWidth * mPixcelPerMillimeter, mRibbonViewModel.PaperHeight * mPixcelPerMillimeter);
                    break;
                case E_PAPERKIND.E_A2:
                    chkA2Size.Checked = true;
                    dgmCanvas.OptionsView.PaperKind = PaperKind.A2;
                    break;
                case E_PAPERKIND.E_A3:
                    chkA3Size.Checked = true;
                    dgmCanvas.OptionsView.PaperKind = PaperKind.A3;
                    break;
                case E_PAPERKIND.E_A4:
                    chkA4Size.Checked = true;
                    dgmCanvas.OptionsView.PaperKind = PaperKind.A4;
                    break;
                case E_PAPERKIND.E_Custom:
                default:
                    chkUserSettingSize.Checked = true;
                    dgmCanvas.OptionsView.PaperKind = PaperKind.Custom;
                    dgmCanvas.OptionsView.PageSize = new SizeF(mRibbonViewModel.PaperWidth * mPixcelPerMillimeter, mRibbonViewModel.PaperHeight * mPixcelPerMillimeter);
                    break;
            }

            if (mRibbonViewModel.Landscape == true)
            {
                chkLandscape.Checked = true;
                dgmCanvas.OptionsView.Landscape = true;
            }
            else
            {
                chkPortrait.Checked = true;
                dgmCanvas.OptionsView.Landscape = false;
            }

            chkShowGrid.Checked = mRibbonViewModel.IsShowGrid;
            dgmCanvas.OptionsView.ShowGrid = chkShowGrid.Checked;

            chkShowRuler.Checked = mRibbonViewModel.IsShowRulers;
            dgmCanvas.OptionsView.ShowRulers = chkShowRuler.Checked;

            chkShowPagebreak.Checked = mRibbonViewModel.IsShowPageBreaks;
            dgmCanvas.OptionsView.ShowPageBreaks = chkShowPagebreak.Checked;

            // The pan tool setting picks the canvas tool mode: hand mode for panning, arrow mode
            // otherwise.
            chkPantool.Checked = mRibbonViewModel.IsPanTool;
            if (chkPantool.Checked == true)
            {
                SetCanvasToolMode(E_CANVAS_TOOL_MODE.E_HAND_MODE);
            }
            else
            {
                SetCanvasToolMode(E_CANVAS_TOOL_MODE.E_ARROW_MODE);
            }


            chkIcs.Enabled = false;
            chkIcu.Enabled = false;
            switch (mRibbonViewModel.ModelSelectionType)
            {
                case E_MODEL_SELCTION_CALC_TYPES.E_ICS:
                    chkIcs.Checked = true;
                    chkIcu.Checked = false;
                    break;
                case E_MODEL_SELCTION_CALC_TYPES.E_ICU:
                    chkIcs.Checked = false;
                    chkIcu.Checked = true;
                    break;
                default:
                    chkIcs.Checked = false;
                    chkIcu.Checked = false;
                    break;
            }
            chkIcs.Enabled = true;
            chkIcu.Enabled = true;

            // Checking a display item raises its CheckedChanged handler, and the handlers shown
            // above only skip their checks while mIsLoading is true.
            switch (mRibbonViewModel.DiagramDispType)
            {
                case E_DIAGRAM_DISP_TYPES.E_SELECTION_RESULT:
                    chkDisplaySelectionResult.Checked = true;
                    break;
                case E_DIAGRAM_DISP_TYPES.E_CALC_RESULT:
                    chkDisplayCalculationResult.Checked = true;
                    break;
                case E_DIAGRAM_DISP_TYPES.E_CALC_VOLTAGE_DROP_RESULT:
                    chkDisplayVoltageDropResult.Checked = true;
                    break;
                case E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE:
                default:
                    chkDisplayValue.Checked = true;
                    break;
            }

            chkFullReport.Checked = mRibbonViewModel.IsFullReport;

            chkReportShortCircuit.Checked = mRibbonViewModel.IsReportShortCircuit;
        }

        /// <summary>
        /// Hooks the ribbon view model's progress event to the report-setting callback and opens
        /// the design page.
        /// </summary>
        private void InitRibbonMenu()
        {
            mRibbonViewModel.ViewProgressEvent += new ClsRibbonViewModel.ViewEventHandler(CallBackEventProgressForReportSetting);

            //// ダイアグラム画面を表示する.
            rbnPageDesign.Visible = true;
            this.Ribbon.SelectedPage = rbnPageDesign;
        }

        /// <summary>
        /// Each toolbox button starts creating one module type; the second argument is an empty
        /// string for the default shape.
        /// </summary>
        private void acElementModuleConductor_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_CONDUCTOR, "");
        }

        private void acElementModuleCoupling_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_COUPLING, "");
        }

        private void acElementModuleMVSupply_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_MV_SUPPLY, "");
        }

        private void acElementModuleGenerator_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_GENERATOR, "");
        }

        private void acElementModuleCapacitorBank_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_CAPACITOR_BANK, "");
        }

        private void acElementModuleLVTransformer_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_LV_TRANSFORMER, "");
        }

        private void acElementModuleFeeder_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_FEEDER, "");
        }

        /// <summary>
        /// The vertical conductor, vertical feeder and long feeder buttons all create E_FEEDER
        /// modules and differ only in the shape string passed to CreateModule.
        /// </summary>
        private void acElementModuleConductorV_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_FEEDER, "VERTICAL_CONDUCTOR");
        }

        private void acElementModuleFeederV_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_FEEDER, "VERTICAL");
        }

        private void acElementModuleFeederL_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_FEEDER, "LONG");
        }

        private void acElementModuleMotor_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_MOTOR, "");
        }

        private void acElementModuleGeneralLoad_Click(object sender, EventArgs e)
        {
            CreateModule(E_MODULE_TYPES.E_GENERAL_LOAD, "");
        }

        /// <summary>
        /// Docks the toolbox at its default width; it cannot be closed, and a double-click does not
        /// float it.
        /// </summary>
        private void InitToolboxPanel()
        {
            dockPanelToolbox.Visibility = DockVisibility.Visible;
            dockPanelToolbox.Options.ShowAutoHideButton = true;
            dockPanelToolbox.Options.ShowMaximizeButton = true;
            dockPanelToolbox.Options.ShowCloseButton = false;
            dockPanelToolbox.Options.ResizeDirection = ResizeDirection.All;
            dockPanelToolbox.Options.FloatOnDblClick = false;
            dockPanelToolbox.Width = C_SIZE_TOOLBOX_DEFAULT_WIDTH;
        }

        /// <summary>
        /// Floats the toolbox 5 pixels in from the screen's left edge and near the top of the
        /// canvas.
        /// </summary>
        private void InitToolboxPanel_Floating()
        {
            dockPanelToolbox.Dock = DockingStyle.Float;
            Screen screen = Screen.FromControl(this);
            dockPanelToolbox.FloatLocation = new Point(screen.Bounds.X + 5, screen.Bounds.Y + dgmCanvas.Location.Y + 5);
            // With KeyPreview set, key presses in the floating window reach FrmMain_KeyDown before
            // the focused control, so shortcuts keep working there.
            dockPanelToolbox.FloatForm.KeyPreview = true;
            dockPanelToolbox.FloatForm.KeyDown += FrmMain_KeyDown;
        }

        /// <summary>
        /// When a dragged module enters the canvas and is not yet one of its items, the current
        /// selection is cleared and the module is added to the canvas and selected.
        /// </summary>
        private void dgmCanvas_MouseEnter(object sender, EventArgs e)
        {
            DiagramControl diagramControl = sender as DiagramControl;
            if (diagramControl == null) return;

            if (mDraggingItem != null)
            {
                if (!diagramControl.Items.Contains(mDraggingItem))
                {
                    ClearSelectItem();
                    RegisterItemOnDiagram(mDraggingItem);
                    SelectModule(mDraggingItem);
                }
            }
        }

        /// <summary>
        /// A new module being dragged follows the mouse; otherwise, outside hand mode, the cursor
        /// shows Move over any part of a module and the active tool's cursor elsewhere.
        /// </summary>
        private void dgmCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            DiagramControl diagramControl = sender as DiagramControl;
            if (diagramControl == null) return;

            if ((mDraggingItem != null) && mDraggingItemIsNew)
            {
                // The mouse point is changed into document coordinates and the module is placed
                // left of and above it. For example a module 100 wide and 60 high is moved 50 plus
                // C_MOVE_MOUSE_OFFSET_X to the left and 38 up.
                DevExpress.Utils.PointFloat point = diagramControl.PointToDocument(new DevExpress.Utils.PointFloat(e.X, e.Y));
                point.X -= mDraggingItem.Width / 2 + C_MOVE_MOUSE_OFFSET_X;
                point.Y -= mDraggingItem.Height / 2 + 8;
                mDraggingItem.Position = point;
            }
            else
            {
                if (!IsHandMode)
                {
                    ClsDiagramBase diagramItem = GetSelectItemOnCanvas(new DevExpress.Utils.PointFloat(e.X, e.Y));
                    ClsModuleDiagram module = GetParentModuleDiagram(diagramItem);
                    if (module != null)
                    {
                        dgmCanvas.CustomCursor = DiagramCursors.Move;
                    }
                    else
                    {
                        dgmCanvas.CustomCursor = GetActiveCursorOnDiagram();
                    }
                }
            }
        }

        /// <summary>
        /// A mouse-down either drops a new dragged module or, for a single click, selects the item
        /// under the cursor and brings it to the front.
        /// </summary>
        private void dgmCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            DiagramControl diagramControl = sender as DiagramControl;
            if (diagramControl == null) return;

            if ((mDraggingItem != null) && mDraggingItemIsNew)
            {
                // The drop runs in a set order: align the module to its neighbours, connect it,
                // check overlaps, then refresh its displayed info and recheck connections on the
                // final layout.
                List<ClsModuleDiagram> addList = new List<ClsModuleDiagram>();
                addList.Add(mDraggingItem);
                DevExpress.Utils.PointFloat p = GetAjustmentDistance(mDraggingItem);
                AjustmentModules(p, addList);
                ConnectModules(addList);
                CheckOverlap();

                RefreshDiagramInfo(mDraggingItem);
                CheckModuleConnections();

                // Clearing the drag state and re-enabling the toolbox ends the placement, so later
                // mouse moves no longer carry the module.
                mDraggingItemIsNew = false;
                mDraggingItem = null;
                this.dgmCanvas.CustomCursor = GetActiveCursorOnDiagram();
                accordionControlToolbox.Enabled = true;
                isUpdatedDiagram = true;
            }
            else
            {
                if (e.Clicks == 1)
                {
                    // In hand mode a click only changes the cursor to the drag preview; selection
                    // is left unchanged.
                    if (IsHandMode)
                    {
                        this.dgmCanvas.CustomCursor = DiagramCursors.HandDragPreview;
                        return;
                    }
                    else
                    {
                        ClsDiagramBase diagramItem = GetSelectItemOnCanvas(new System.Drawing.PointF(e.X, e.Y));

                        SelectItem(diagramItem);

                        dgmCanvas.BringSelectedItemsToFront();
                    }
                }
            }
        }

        /// <summary>
        /// Ends a pan by restoring the tool cursor, or outside hand mode clears any drag of an
        /// existing module.
        /// </summary>
        private void dgmCanvas_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsHandMode)
            {
                this.dgmCanvas.CustomCursor = GetActiveCursorOnDiagram();
            }
            else
            {
                mDraggingItem = null;
            }
        }

        /// <summary>
        /// Without an active module drag the built-in drag is cancelled, so only modules taken up
        /// by this form's own drag logic can be moved.
        /// </summary>
        private void dgmCanvas_CustomItemDrag(object sender, DiagramCustomItemDragEventArgs e)
        {
            // 自作ドラッグ&ドロップで独自処理をするため
            // DiagramControl標準のドラッグ動作がかからないように設定
            if (mDraggingItem == null)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// After DiagramControl finishes moving items, the moved modules are re-aligned and
        /// reconnected. Nothing happens unless the module that started the drag is among them.
        /// </summary>
        private void dgmCanvas_CustomItemDragResult(object sender, DiagramCustomItemDragResultEventArgs e)
        {
            List<ClsModuleDiagram> moveList = new List<ClsModuleDiagram>();

            DiagramControl diagramControl = sender as DiagramControl;
            if (diagramControl == null) return;

            if (mDraggingItem == null)
            {
                return;
            }

            foreach (DiagramItem item in e.Items)
            {
                ClsModuleDiagram module = item as ClsModuleDiagram;
                if (module != null)
                {
                    moveList.Add(module);
                }
            }
            if (moveList.Count == 0) return;
            if (!moveList.Contains(mDraggingItem)) return;

            // Connections to modules that were not moved are removed before alignment so the moved
            // group can connect again at its new place.
            DisconnectModuleAtNonMember(moveList);
            DevExpress.Utils.PointFloat p = GetAjustmentDistance(mDraggingItem);
            AjustmentModules(p, moveList);
            ConnectModules(moveList);
            CheckOverlap();
            // Selective and cascade breaking depends on the connections, so it is updated before
            // the connection check.
            mController.UpdateCombinationBreaking();
            CheckModuleConnections();
            // The selection is rebuilt from the moved modules only, and any device selection is
            // dropped.
            mSelectModuleList.Clear();
            mSelectDeviceList.Clear();
            foreach (ClsModuleDiagram dragModule in moveList)
            {
                AddSelectModule(dragModule);
            }
            mDraggingItem = null;
            isUpdatedDiagram = true;
        }

        /// <summary>
        /// A pending alert is shown once at the next canvas click and then cleared; Copy is enabled
        /// only while at least one module is selected.
        /// </summary>
        private void dgmCanvas_Click(object sender, EventArgs e)
        {
            if (mAlertFlag == true)
            {
                String mdsg = mController.GetStrings("ID0102007");
                String ttl = mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(mdsg, ttl);
                mAlertFlag = false;
            }

            if (0 < mSelectModuleList.Count)
            {
                btnCopy.Enabled = true;
            }
            else
            {
                btnCopy.Enabled = false;
            }
        }

        /// <summary>
        /// The design page groups stay enabled only while the canvas has focus.
        /// </summary>
        private void dgmCanvas_Enter(object sender, EventArgs e)
        {
            ribbonPageGroupDesignPage.Enabled = true;
            ribbonPageGroupDesignNavi.Enabled = true;
            ribbonPageGroupDesignEdit.Enabled = true;
        }

        private void dgmCanvas_Leave(object sender, EventArgs e)
        {
            ribbonPageGroupDesignPage.Enabled = false;
            ribbonPageGroupDesignNavi.Enabled = false;
            ribbonPageGroupDesignEdit.Enabled = false;
        }

        /// <summary>
        /// A double-click outside a held Ctrl selects one module; a conductor instead selects every
        /// module connected to it. Clicking empty space just clears the selection.
        /// </summary>
        private void dgmCanvas_DoubleClick(object sender, EventArgs e)
        {
            MouseEventArgs mouse = e as MouseEventArgs;
            if (mouse == null) { return; }
            DiagramControl diagramControl = sender as DiagramControl;
            if (diagramControl == null) return;
            if (CheckControlKeyDwon())
            {
                return;
            }

            ClearSelectItem();
            ClsDiagramBase diagramItem = GetSelectItemOnCanvas(new System.Drawing.PointF(mouse.X, mouse.Y));
            ClsModuleDiagram module = GetParentModuleDiagram(diagramItem);
            if (module != null)
            {
                if (module.ModuleType == E_MODULE_TYPES.E_CONDUCTOR)
                {
                    SelectAllConnectedModule(null, module);
                }
                else
                {
                    AddSelectModule(module);
                }
            }
        }

        /// <summary>
        /// Ctrl+C copies and Ctrl+V pastes only when Ctrl is the sole modifier, so Ctrl+Shift+C
        /// does nothing here; Delete removes the selected items.
        /// </summary>
        private void dgmCanvas_KeyDown(object sender, KeyEventArgs e)
        {
            DiagramControl diagramControl = sender as DiagramControl;
            if (diagramControl == null) return;

            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode.ToString() == "C")
                {
                    Copy();
                }
                else if (e.KeyCode.ToString() == "V")
                {
                    Paste();
                }
            }
            else
            {
                if (e.KeyCode == Keys.Delete)
                {
                    RemoveSelectItem();
                }
            }
        }
    }
}
