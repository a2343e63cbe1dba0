/*
 * Registers the custom diagram item types and a toolbox stencil for this designer, restores the
 * canvas state when a new module drag is cancelled, and handles the ribbon buttons that set or
 * clear selective and cascade breaking. Each of the four button handlers builds its device list
 * through GetSelectBreakerDeviceKeys, which filters mSelectDeviceList down to breakers and
 * couplings. The two set handlers then check that a model is selected, clear both alert types and
 * show a progress dialog. They call mController, update the alert view and redraw through
 * RefreshAllDiagramInfo before the dialog closes. The result is shown last by
 * ShowSelectiveBreakingResult or ShowCascadeBreakingResult. State shared with the rest of the form
 * includes mController, mAlertViewModel, mSelectDeviceList, mDraggingItem and mDraggingItemIsNew.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Shapes;
using System.IO;
using System.Xml.Serialization;
using System.Windows;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using System.Xml.Linq;
using System.Drawing.Printing;
using DevExpress.XtraBars.Navigation;

namespace TelroVia.Source.View
{
    /// <summary>
    /// システムエディタ画面
    /// </summary>
    public partial class FrmDiagramDesigner: FrmRibbonBase
    {
        #region メソッド

        /// <summary>
        /// 独自シェイプの登録
        /// </summary>
        /// <param name="templates">独自シェイプテンプレート</param>
        private void RegisterCustomShapes(ShapeTemplates templates)
        {
            // モジュール表示クラス
            ItemTypeRegistrator.Register(typeof(ClsModuleDiagram));

            // デバイス表示クラス
            ItemTypeRegistrator.Register(typeof(ClsDeviceDiagram));

            // コンデンサバンク表示クラス
            ItemTypeRegistrator.Register(typeof(ClsCapacitorBankDiagram));

            // 配線表示クラス
            ItemTypeRegistrator.Register(typeof(ClsConductorDiagram));

            // 図表示基底表示クラス
            ItemTypeRegistrator.Register(typeof(ClsDiagramBase));

            // カップリング表示クラス
            ItemTypeRegistrator.Register(typeof(ClsCouplingDiagram));

            // 引出線表示クラス
            ItemTypeRegistrator.Register(typeof(ClsFeederDiagram));

            // 一般負荷表示クラス
            ItemTypeRegistrator.Register(typeof(ClsGeneralLoadDiagram));

            // 発電機表示クラス
            ItemTypeRegistrator.Register(typeof(ClsGeneratorDiagram));

            // 変圧器表示クラス
            ItemTypeRegistrator.Register(typeof(ClsLVTransformerDiagram));

            // 電動機表示クラス
            ItemTypeRegistrator.Register(typeof(ClsMoterDiagram));

            // 電源供給設備表示クラス
            ItemTypeRegistrator.Register(typeof(ClsMvSupplyDiagram));

            // 遮断器表示クラス
            ItemTypeRegistrator.Register(typeof(ClsBreakerDeviceDiagram));

            // コンデンサバンク表示クラス
            ItemTypeRegistrator.Register(typeof(ClsCapacitorBankDeviceDiagram));

            // 配線表示クラス
            ItemTypeRegistrator.Register(typeof(ClsConductorDeviceDiagram));

            // カップリング表示クラス
            ItemTypeRegistrator.Register(typeof(ClsCouplingDeviceDiagram));

            // 一般負荷表示クラス
            ItemTypeRegistrator.Register(typeof(ClsGeneralLoadDeviceDiagram));

            // 発電機表示クラス
            ItemTypeRegistrator.Register(typeof(ClsGeneratorDeviceDiagram));

            // LVケーブル表示クラス
            ItemTypeRegistrator.Register(typeof(ClsLvCableDeviceDiagram));

            // MCC表示クラス
            ItemTypeRegistrator.Register(typeof(ClsMcDeviceDiagram));

            // 電動機表示クラス
            ItemTypeRegistrator.Register(typeof(ClsMotorDeviceDiagram));

            // MVケーブル表示クラス
            ItemTypeRegistrator.Register(typeof(ClsMvCableDeviceDiagram));

            // MV機器表示クラス
            ItemTypeRegistrator.Register(typeof(ClsMvComponentDeviceDiagram));

            // 電源供給設備表示クラス
            ItemTypeRegistrator.Register(typeof(ClsSourceDeviceDiagram));

            // 変圧器表示クラス
            ItemTypeRegistrator.Register(typeof(ClsTransformerDeviceDiagram));

            // インバーター表示クラス
            ItemTypeRegistrator.Register(typeof(ClsInverterDeviceDiagram));


            // インバーターケーブル表示クラス
            ItemTypeRegistrator.Register(typeof(ClsInvCableDeviceDiagram));
            // シェイプテンプレートからステンシルを作成する
            try
            {
                // The templates object is serialized to XML in memory because
                // DiagramStencil.Create below reads its shape definitions from a stream; the
                // serializer type must match the ShapeTemplates type the caller passes.
                var xmlSerializer = new XmlSerializer(typeof(ShapeTemplates));
                var stream = new MemoryStream();
                xmlSerializer.Serialize(stream, templates);
                // Serialize leaves the MemoryStream positioned at its end, so rewinding to 0 is
                // required; without it Create would start reading past the written XML and find no
                // shapes.
                stream.Position = 0;
                // シェイプをstencilとして読み込む
                DiagramStencil customStencil = DiagramStencil.Create("CustomShapes", "Custom Shapes", stream, shapeName => shapeName, true);
                // Each tool is a factory: when it is used, the lambda builds a new display object
                // of one class with Width and Height 50, and the last argument gives the tool a 50
                // by 50 size. The 27 tools here cover the same 27 classes registered with
                // ItemTypeRegistrator above, in a different order.
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsModuleDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsCapacitorBankDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsConductorDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                // This factory sets no Width or Height on the new ClsDiagramBase, so the object
                // keeps that class's own defaults; only the tool's size argument is 50 by 50.
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsDiagramBase(), new System.Windows.Size(50, 50)));
                customStencil.RegisterTool( new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsCouplingDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsFeederDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsGeneralLoadDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsGeneratorDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsLVTransformerDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsMoterDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsMvSupplyDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsBreakerDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsCapacitorBankDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsConductorDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsCouplingDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsGeneralLoadDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsGeneratorDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsLvCableDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsMcDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsMotorDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsMvCableDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsMvComponentDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsSourceDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsTransformerDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsInverterDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                customStencil.RegisterTool(new FactoryItemTool("CustomShape", () => "Custom Shape", diagram => new ClsInvCableDeviceDiagram() { Width = 50, Height = 50 }, new System.Windows.Size(50, 50)));
                // The stencil is handed to the toolbox registry only after all 27 tools have been
                // attached to it.
                DiagramToolboxRegistrator.RegisterStencil(customStencil);
            }
            catch (Exception e)
            {
                // Any exception from serialization, stencil creation or tool registration is
                // logged and not rethrown. If it is raised before RegisterStencil, the form runs
                // without this stencil, while the 27 item types registered before the try remain
                // registered.
                ClsLogger.Error(e);
            }
        }

        /// <summary>
        /// キャンバス上のカーソルを取得
        /// </summary>
        /// <returns></returns>
        private Cursor GetActiveCursorOnDiagram()
        {
            // The cursor depends only on IsHandMode: hand mode gives the hand preview cursor and
            // any other mode the arrow, so callers such as CancelNewModuleDragging can restore the
            // right cursor without tracking the mode themselves.
            Cursor activeCursor = null;
            if (IsHandMode)
            {
                activeCursor = DiagramCursors.HandPreview;
            }
            else
            {
                activeCursor = DiagramCursors.Arrow;
            }
            return activeCursor;
        }

        /// <summary>
        /// 新規モジュールドラッグ中のを取消
        /// </summary>
        private void CancelNewModuleDragging()
        {
            // When mDraggingItemIsNew is false the method does nothing, so it can be called
            // whether or not a newly placed module is being dragged.
            if (mDraggingItemIsNew)
            {
                // 新規配置モジュール削除
                dgmCanvas.Items.Remove(mDraggingItem);

                // コントローラのモジュール情報削除
                mController.RemoveModuleInfo(mDraggingItem.ModuleKey);

                // The flag and reference are cleared only after both removals, because the
                // controller call above still reads mDraggingItem.ModuleKey; clearing them first
                // would make that line dereference null.
                mDraggingItemIsNew = false;
                mDraggingItem = null;

                // ツールボックスを有効にしてカーソルを変更
                accordionControlToolbox.Enabled = true;
                // With the toolbox re-enabled and the cursor taken from GetActiveCursorOnDiagram,
                // the canvas matches the current hand or arrow mode again.
                dgmCanvas.CustomCursor = GetActiveCursorOnDiagram();
            }
        }

        /// <summary>
        /// Controlキー くちてるかどうか
        /// </summary>
        /// <returns>false:Controlキーくちてるかどうか true:Controlキーくちてる</returns>
        private bool CheckControlKeyDwon()
        {
            //Controlキーくち
            bool isControlKey = false;

            // Control.ModifierKeys reads the keyboard state at the moment of the call, not from an
            // event's arguments. Masking with Keys.Control ignores other modifiers, so
            // Control+Shift held together still gives true.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                isControlKey = true;
            }
            return isControlKey;
        }
        #endregion

        #region イベント

        #region 保護協調
        /// <summary>
        /// [範囲選択・設定]ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void barSelectiveSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The initial ClsResult is replaced by the controller's result before it is read; both
            // early returns leave it unused.
            ClsResult res = new ClsResult();
            string msg = string.Empty;
            string caption = string.Empty;
            //システムモデルが未選択
            if (!mRibbonViewModel.IsModelSelected())
            {
                // With no system model selected, the handler stops here, before any alert is
                // cleared or the controller is called; message and caption texts come from
                // mController's string lookup by key.
                msg = mController.GetStrings("ID0102011");
                caption = mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(msg, caption);
                return;
            }

            // Only breakers and couplings among the selected devices are kept, so a selection
            // holding only other device types gives an empty list and the same warning as
            // selecting nothing.
            List<string> deviceKeys = GetSelectBreakerDeviceKeys();

            //未選択はダイヤログを出す
            if (deviceKeys.Count == 0)
            {
                msg = mController.GetStrings("ID0102012");
                caption = mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(msg, caption);
                return;
            }
            // クリアする
            mAlertViewModel.ClearAlert(TelroVia.Source.Models.ViewModel.ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTIVE_ALERT);
            // Alerts of both the selective and the cascade type are removed before the run, so
            // running selective breaking also clears any cascade alerts still listed.
            mAlertViewModel.ClearAlert(TelroVia.Source.Models.ViewModel.ClsAlertViewRecord.E_ALERT_TYPE.E_CASCADE_ALERT);
            // The dialog title and message keys are what distinguish this handler's progress
            // dialog from the cascade one; the rest of the flow matches.
            string windowTitle = mController.GetStrings("ID2201009");
            string windowMessage = mController.GetStrings("ID2201010");
            // 処理中ダイアログを表示
            ClsViewCommon.ShowProgressDialog(this, windowMessage, windowTitle);
           
            // 範囲選択を実施
            res = mController.SetSelectiveBreaking(deviceKeys);
            // The alert view is updated and the whole diagram redrawn while the progress dialog is
            // still open, so the dialog stays up through the recalculation and redraw.
            mAlertViewModel.UpdateProgress();
            RefreshAllDiagramInfo();
            
            // 処理中ダイアログを閉じる
            ClsViewCommon.CloseProgressDialog(0);
            // The result is shown only after the dialog has been closed; on success nothing is
            // displayed, otherwise one error box appears.
            ShowSelectiveBreakingResult(res);
        }

        /// <summary>
        /// [範囲選択・解除]ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void barSelectiveClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Clearing checks only the breaker and coupling selection: there is no model check, no
            // alert clearing and no progress dialog in this handler.
            List<string> deviceKeys = GetSelectBreakerDeviceKeys();

            //未選択はダイヤログを出す
            if (deviceKeys.Count == 0)
            {
                string msg = mController.GetStrings("ID0102012");
                string caption = mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(msg, caption);
                return;
            }
            // 範囲選択を解除してシステム更新
            ClsResult res =  mController.ClearSelectiveBreaking(deviceKeys);
            // The refresh runs whatever the result, so the canvas is redrawn even when the
            // controller reports a failure.
            RefreshAllDiagramInfo();
            // 更新結果を表示
            ShowSelectiveBreakingResult(res);
        }

        /// <summary>
        /// [後備選択・設定]ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void barCascadeSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This handler follows the same steps as barSelectiveSetting_ItemClick, differing in
            // the dialog text keys, the controller call and the result display.
            ClsResult res = new ClsResult();
            string msg = string.Empty;
            string caption = string.Empty;
            //システムモデルが未選択
            if (!mRibbonViewModel.IsModelSelected())
            {
                msg = mController.GetStrings("ID0102011");
                caption = mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(msg, caption);
                return;
            }

            // The same breaker and coupling filter as the selective handlers is applied to the
            // current selection.
            List<string> deviceKeys = GetSelectBreakerDeviceKeys();

            //未選択はダイヤログを出す
            if (deviceKeys.Count == 0)
            {
                // An empty filtered list stops the handler here with the same message key as the
                // selective handlers use.
                msg = mController.GetStrings("ID0102012");
                caption = mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(msg, caption);
                return;
            }
            // クリアする
            mAlertViewModel.ClearAlert(TelroVia.Source.Models.ViewModel.ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTIVE_ALERT);
            // As in the selective handler, both alert types are cleared, so running cascade
            // breaking also removes selective alerts.
            mAlertViewModel.ClearAlert(TelroVia.Source.Models.ViewModel.ClsAlertViewRecord.E_ALERT_TYPE.E_CASCADE_ALERT);
            string windowTitle = mController.GetStrings("ID2201011");
            string windowMessage = mController.GetStrings("ID2201012");
            // 処理中ダイアログを表示
            ClsViewCommon.ShowProgressDialog(this, windowMessage, windowTitle);

            // 後備選択を実施
            res = mController.SetCascadeBreaking(deviceKeys);
            // Alert view and diagram are updated before the dialog closes, in the same order as
            // the selective handler.
            mAlertViewModel.UpdateProgress();
            RefreshAllDiagramInfo();

            // 処理中ダイアログを閉じる
            ClsViewCommon.CloseProgressDialog(0);
            
            // 結果表示を表示
            ShowCascadeBreakingResult(res);
        }

        /// <summary>
        /// [後備選択・解除]ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void barCascadeClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Like the selective clear, this handler has no model check, no alert clearing and no
            // progress dialog.
            List<string> deviceKeys = GetSelectBreakerDeviceKeys();

            //未選択はダイヤログを出す
            if (deviceKeys.Count == 0)
            {
                string msg = mController.GetStrings("ID0102012");
                string caption = mController.GetStrings("ID0000001");
                ClsMessageBox.ShowCritical(msg, caption);
                return;
            }
            // 後備選択を解除してシステム更新
            ClsResult res = mController.ClearCascadeBreaking(deviceKeys);
            // The diagram is redrawn before the result is reported, regardless of whether the
            // clear succeeded.
            RefreshAllDiagramInfo();
            // 更新結果を表示
            ShowCascadeBreakingResult(res);
        }

        #endregion
        /// <summary>
        /// 選択中の遮断器・カップリングのデバイスキーを取得
        /// </summary>
        /// <returns>デバイスキー</returns>
        private List<string> GetSelectBreakerDeviceKeys()
        {
            // A new list is built on each call, keeping the order of mSelectDeviceList; for
            // example a selection of breaker A, a motor and coupling C gives the keys of A and C
            // in that order.
            List<string> deviceKeys = new List<string>();
            // The foreach casts each element to ClsDeviceDiagram, so every entry of
            // mSelectDeviceList is handled as a device diagram here.
            foreach (ClsDeviceDiagram sel in mSelectDeviceList)
            {
                // Every other device type is skipped, which is why an all-motor selection yields
                // an empty list.
                if (sel.DeviceType == E_DEVICE_TYPES.E_BREAKER || sel.DeviceType == E_DEVICE_TYPES.E_COUPLING)
                {
                    // A device appearing twice in mSelectDeviceList would have its key added
                    // twice, since no duplicate check is made.
                    deviceKeys.Add(sel.DeviceKey);
                }
            }
            // An empty list is returned rather than null, so callers can test Count directly.
            return deviceKeys;
        }

        /// <summary>
        /// 範囲選択設定結果表示
        /// </summary>
        /// <param name="result">処理結果</param>
        private void ShowSelectiveBreakingResult(ClsResult result)
        {
            //デフォルトの表示メッセージは空
            string msg = string.Empty;
            // The caption is looked up even on success, though it is used only when an error box
            // is shown.
            string caption = mController.GetStrings("ID0000001");
            //処理成功以外はエラーになります
            if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // Any code other than E_RESULT_SUCCESS, including a partial result, is reported as
                // the same single error message.
                msg = mController.GetStrings("ID1902052");
            }

            // Because msg stays empty on success, this check is what keeps a successful run
            // silent.
            if (!string.IsNullOrEmpty(msg))
            {
                // A single critical box is shown for any non-success code.
                ClsMessageBox.ShowCritical(msg, caption);
            }
        }

        /// <summary>
        /// 後備選択設定結果表示
        /// </summary>
        /// <param name="result">処理結果</param>
        private void ShowCascadeBreakingResult(ClsResult result)
        {
            //デフォルトの表示メッセージは空
            string msg = string.Empty;
            // The caption lookup here is the same as in the selective result method.
            string caption = mController.GetStrings("ID0000001");
            //処理成功以外はエラーになります
            if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // The cascade result uses its own message key but the same rule: any code other
                // than E_RESULT_SUCCESS, including a partial result, gives this one message.
                msg = mController.GetStrings("ID1902055");
            }

            // An empty msg, meaning success, shows nothing.
            if (!string.IsNullOrEmpty(msg))
            {
                // One critical box reports the failure.
                ClsMessageBox.ShowCritical(msg, caption);
            }
        }

        #endregion

        /// <summary>
        /// Dispose releases the designer's component container only when disposing is true, that is
        /// on an explicit Dispose call and not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in both cases, so the base form's own cleanup happens whether or
            // not components existed.
            base.Dispose(disposing);
        }
    }
}
