/*
 * Handles selection, connection, snapping, overlap marking and creation of module shapes on the
 * diagram canvas, and picks the editors for the property grid. Selection state is shared through
 * mSelectModuleList, mSelectDeviceList, mDraggingItem and each shape's Selected flag, and the
 * controller is told the device key only while exactly one device is selected. Connections are
 * held as module keys on each shape's terminals. ConnectModules links terminals that lie within 1
 * unit of each other, DisconnectModuleAtNonMember clears both ends of links that leave a member
 * set, and UpdateModuleInfo copies the terminal state back into ClsModuleInfo records sent to the
 * controller. GetAjustmentDistance finds the shortest snap offset to a nearby terminal and
 * AjustmentModules moves modules by it. CreateModule builds a shape from a view-model template,
 * registers it, centres it and leaves it in the dragging state.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Menu;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace TelroVia.Source.View
{
    public partial class FrmDiagramDesigner : FrmRibbonBase
    {
        /// <summary>
        /// ダイアグラム上の全モジュールを取得する
        /// </summary>
        /// <returns></returns>
        private List<ClsModuleDiagram> GetAllModuleDiagramsOnCanvas()
        {
            // Results follow the order of dgmCanvas.Items, and canvas items of any other
            // DiagramItem type are skipped.
            List<ClsModuleDiagram> result = new List<ClsModuleDiagram>();

            foreach (DiagramItem item in dgmCanvas.Items)
            {
                if (item is ClsModuleDiagram f)
                {
                    result.Add(f);
                }
            }
            return result;
        }

        /// <summary>
        /// 選択項目をクリアする
        /// </summary>
        private void ClearSelectItem()
        {
            // The steps run in this order: canvas selection, both selection lists, the Selected
            // flag of every module shape, and finally the controller's current device key, which
            // is reset to null.
            dgmCanvas.ClearSelection();

            mSelectModuleList.Clear();
            mSelectDeviceList.Clear();

            ClearModuleSelection();

            mController.SelectDevice(null);
        }

        /// <summary>
        /// Ctrlキーが押された状態でチェックを行う
        /// </summary>
        /// <param name="selectItem"></param>
        private bool CheckDragMode(ClsDiagramBase selectItem)
        {
            // While Ctrl is held this is never drag mode, so a Ctrl-click goes on to the curve
            // multi-select path in SelectDevice.
            if (CheckControlKeyDwon())
            {
                return false;
            }

            ClsModuleDiagram srcModule = GetParentModuleDiagram(selectItem);

            // Drag mode needs no selected devices, at least two selected modules (such as a
            // connected group), and the clicked item's module among them. For example, with three
            // grouped modules selected, a plain click on one of them returns true and keeps the
            // group.
            if (mSelectDeviceList.Count == 0 && 2 <= mSelectModuleList.Count && mSelectModuleList.Contains(srcModule))
            {
                // グループにより選択モジュールが複数存在する場合はドラッグモードとする
                return true;
            }

            return false;
        }

        /// <summary>
        /// 引数項目を選択する
        /// </summary>
        /// <param name="selectItem"></param>
        private void SelectItem(ClsDiagramBase selectItem)
        {
            // Set to true for a module click as well, because SelectModule returns true. It
            // decides whether mDraggingItem is set or the canvas selection is cleared below.
            bool selectedDevice = false;
            if (selectItem == null)
            {
                // A null item, for example a click on empty canvas, clears every kind of selection
                // and returns.
                ClearSelectItem();
                return;
            }
            else
            {
                if (this.CheckDragMode(selectItem))
                {
                    // Drag mode keeps mSelectModuleList and resyncs the canvas selection to
                    // exactly those modules. The clicked item's module becomes the drag target,
                    // and the early return skips the single-select path, which would clear the
                    // group.
                    mSelectDeviceList.Clear();
                    dgmCanvas.ClearSelection();
                    foreach (ClsModuleDiagram module in mSelectModuleList)
                    {
                        dgmCanvas.SelectItem(module, ModifySelectionMode.AddToSelection);
                    }
                    mDraggingItem = GetParentModuleDiagram(selectItem);

                    return;
                }
            }
            if (selectItem is ClsModuleDiagram)
            {
                // SelectModule clears everything first, so after a module click only this module
                // is in mSelectModuleList.
                bool selectModule = SelectModule(selectItem as ClsModuleDiagram);

                if (selectModule)
                {
                    ClsModuleDiagram target = selectItem as ClsModuleDiagram;
                    if (target != null)
                    {
                        // A module with exactly one device also selects that device. SelectDevice
                        // can clear the module selection just made and then add the parent module
                        // again through AddSelectDevice.
                        List<ClsDeviceDiagram> devices = target.GetDevices();
                        if (devices.Count == 1)
                        {
                            this.SelectDevice(devices.FirstOrDefault());
                        }
                    }
                }

                // This takes SelectModule's result, which is always true, and not the result of
                // the inner SelectDevice call.
                selectedDevice = selectModule;
            }
            else if (selectItem is ClsDeviceDiagram)
            {
                // Returns false when a Ctrl-click is refused: the device has no curve parameter,
                // it was toggled off, or the limit was reached.
                selectedDevice = SelectDevice(selectItem as ClsDeviceDiagram);
            }

            if (selectedDevice)
            {
                // The parent module becomes the drag target. It is added to the canvas selection
                // without dropping items already selected there.
                mDraggingItem = GetParentModuleDiagram(selectItem);

                if (!dgmCanvas.SelectedItems.Contains(mDraggingItem))
                {
                    dgmCanvas.SelectItem(mDraggingItem, ModifySelectionMode.AddToSelection);
                }
            }
            else
            {
                // When selection fails, dragging stops and the canvas selection is cleared. The
                // two lists keep their contents, so after a Ctrl-click toggle-off the remaining
                // curve devices stay selected.
                mDraggingItem = null;
                dgmCanvas.ClearSelection();
            }
        }

        /// <summary>
        /// モジュールを選択する
        /// </summary>
        /// <param name="module"></param>
        private bool SelectModule(ClsModuleDiagram module)
        {
            // Clearing before adding means exactly one module is in the list when this returns.
            ClearSelectItem();

            AddSelectModule(module);

            return true;
        }

        /// <summary>
        /// デバイスを選択する
        /// </summary>
        /// <param name="device"></param>
        private bool SelectDevice(ClsDeviceDiagram device)
        {
            // Without Ctrl this is a plain single selection: clear everything, then add this
            // device.
            if (CheckControlKeyDwon() == false)
            {
                ClearSelectItem();
            }
            else
            {
                // Ctrl multi-select accepts only devices that pass HasCurveParam. Any other device
                // is refused and the current selection is left as it is.
                if (HasCurveParam(device) == false)
                {
                    return false;
                }

                // 通常選択かカーブ選択で、片方しか選択できない仕様
                if (mSelectDeviceList.Count == 0 ||
                    0 < mSelectDeviceList.Where<ClsDeviceDiagram>((ClsDeviceDiagram value) => HasCurveParam(value) == false).Count<ClsDeviceDiagram>())
                {
                    // For example, if one normally selected device is in the list, a Ctrl-click on
                    // a curve device clears it and starts a new curve selection with this device.
                    // Clearing an empty list also resets the module flags and the controller key.
                    ClearSelectItem();
                }

                if (device.Selected)
                {
                    // 選択中
                    // 選択解除
                    RemoveSelectDevice(device);
                    // A Ctrl-click on a device that is already selected toggles it off. Returning
                    // false makes SelectItem clear mDraggingItem and the canvas selection.
                    return false;
                }


                // Up to 10 curve devices can be selected. With 10 already in the list the check 10
                // <= 10 holds, so the eleventh device is refused and mAlertFlag is set.
                if (10 <= mSelectDeviceList.Count)
                {
                    // 選択限界数警告
                    mAlertFlag = true;
                    return false;
                }
            }

            // 未選択
            // 選択
            AddSelectDevice(device);

            return true;
        }

        /// <summary>
        /// 指定モジュールを選択モジュールリストに登録する
        /// </summary>
        /// <param name="module"></param>
        private void AddSelectModule(ClsModuleDiagram module)
        {
            // A module that is already listed is not added again, and the duplicate is logged with
            // its name. Its selected state is still applied below.
            if (mSelectModuleList.Contains(module) == false)
            {
                mSelectModuleList.Add(module);
            }
            else
            {
                ClsLogger.WriteConsole("!!重複!!:" + module.ModuleName);
            }
            // A module selection always clears the controller's device key.
            ChangeSelectedState(module);
        }

        /// <summary>
        /// 指定デバイスを選択デバイスリストに登録する
        /// </summary>
        /// <param name="device"></param>
        private void AddSelectDevice(ClsDeviceDiagram device)
        {
            // The parent module is appended once for each selected device, so mSelectModuleList
            // can hold the same module more than once. RemoveSelectDevice removes one entry per
            // device, which keeps the two lists paired.
            mSelectDeviceList.Add(device);

            ClsModuleDiagram srcModule = GetParentModuleDiagram(device);
            mSelectModuleList.Add(srcModule);

            // Runs after the adds so that the count it checks includes this device.
            ChangeSelectedState(device);
        }

        /// <summary>
        /// 指定デバイスを選択デバイスリストから削除する
        /// </summary>
        /// <param name="device"></param>
        private void RemoveSelectDevice(ClsDeviceDiagram device)
        {
            // List.Remove removes only the first matching entry, matching the one entry
            // AddSelectDevice appended.
            mSelectDeviceList.Remove(device);

            ClsModuleDiagram srcModule = GetParentModuleDiagram(device);
            mSelectModuleList.Remove(srcModule);

            // Runs after removal so the count reflects the remaining devices. For example, with
            // two selected and one removed, the count is 1 and the remaining device's key is sent
            // to the controller.
            ChangeUnselectedState(device);
        }

        /// <summary>
        /// 指定モジュールの選択状態を変更する
        /// </summary>
        /// <param name="module"></param>
        private void ChangeSelectedState(ClsModuleDiagram module)
        {
            module.Selected = true;

            // ダイアグラム上のデバイスキーをクリア
            mController.SelectDevice(null);
        }

        /// <summary>
        /// 指定デバイスの選択状態を変更する
        /// </summary>
        /// <param name="device"></param>
        private void ChangeSelectedState(ClsDeviceDiagram device)
        {
            device.Selected = true;

            // Only a single-device selection is reported. A second Ctrl-selected curve device
            // makes the count 2, and the key is cleared.
            if (mSelectDeviceList.Count == 1)
            {
                // ダイアグラム上のデバイスキーを設定
                mController.SelectDevice(device.DeviceKey);
            }
            else
            {
                // ダイアグラム上のデバイスキーをクリア
                mController.SelectDevice(null);
            }
        }

        /// <summary>
        /// 指定デバイスの未選択状態を変更する
        /// </summary>
        /// <param name="device"></param>
        private void ChangeUnselectedState(ClsDeviceDiagram device)
        {
            device.Selected = false;

            // The surviving device is looked up from the list because the device just deselected
            // is no longer in it.
            if (mSelectDeviceList.Count == 1)
            {
                // ダイアグラム上のデバイスキーを設定
                ClsDeviceDiagram target = mSelectDeviceList.FirstOrDefault();
                if (target != null)
                {
                    mController.SelectDevice(target.DeviceKey);
                }
            }
            else
            {
                // ダイアグラム上のデバイスキーをクリア
                mController.SelectDevice(null);
            }
        }

        /// <summary>
        /// Diagram上の図形について、全て未選択状態に変更する
        /// </summary>
        private void ClearModuleSelection()
        {
            // Only the Selected flags on module shapes are reset here. The selection lists are
            // emptied by the caller.
            List<ClsModuleDiagram> moduleDiagrams = GetAllModuleDiagramsOnCanvas();

            foreach (ClsModuleDiagram moduleDiagram in moduleDiagrams)
            {
                moduleDiagram.Selected = false;
            }
        }

        /// <summary>
        /// 選択された図形の接続している図形をすべて検出し、それらをすべて選択する
        /// </summary>
        /// <param name="baseModuleKey"></param>
        /// <param name="srcModule"></param>
        private void SelectAllConnectedModule(string baseModuleKey, ClsModuleDiagram srcModule)
        {
            // This is a depth-first walk over connections, and mSelectModuleList doubles as the
            // visited set so that cycles end. baseModuleKey is the module the walk came from, so a
            // link is not followed straight back.
            if (srcModule == null)
            {
                return;
            }
            if (mSelectModuleList.Contains(srcModule))
            {
                // グループに選択済みの図形が存在する場合は次の図形を検査する
                return;
            }

            AddSelectModule(srcModule);

            // Terminals with an empty key are skipped, as are keys that have no shape on the
            // canvas.
            foreach (ClsConnectionTerminal terminal in srcModule.ConnectionTerminals)
            {
                if (string.IsNullOrEmpty(terminal.ConnectedModuleKey) == false && terminal.ConnectedModuleKey != baseModuleKey)
                {
                    ClsModuleDiagram connectedModule = GetModuleDiagramOnCanvas(terminal.ConnectedModuleKey);
                    if (connectedModule != null)
                    {
                        // The current module's key is passed as the new base, so the next call
                        // does not walk back along the same link.
                        SelectAllConnectedModule(srcModule.ModuleKey, connectedModule);
                    }
                }
            }
        }

        /// <summary>
        /// 接続をすべて解除する
        /// </summary>
        /// <param name="srcModule"></param>
        private void DisconnectModule(ClsModuleDiagram srcModule)
        {
            // With a one-member list every connected terminal counts as leading to a non-member,
            // so all links of this module are removed.
            this.DisconnectModuleAtNonMember(new List<ClsModuleDiagram> { srcModule });
        }

        /// <summary>
        /// メンバモジュール以外の１つでも図形に接続している接続端子をすべて解除する
        /// </summary>
        /// <param name="memberList"></param>
        private void DisconnectModuleAtNonMember(List<ClsModuleDiagram> memberList)
        {
            // Each changed module is collected once here, so that a single UpdateModuleInfo call
            // writes them all back.
            List<ClsModuleDiagram> updateModuleList = new List<ClsModuleDiagram>();
            foreach (ClsModuleDiagram srcModule in memberList)
            {
                // FindAll returns a new list, so clearing keys inside this loop does not disturb
                // the iteration.
                foreach (ClsConnectionTerminal srcTerminal in srcModule.ConnectionTerminals.FindAll(value => value.ConnectedModuleKey != string.Empty))
                {
                    // Links between two members are kept, so a group that is moved together stays
                    // connected internally.
                    if (memberList != null && memberList.Find(value => value.ModuleKey == srcTerminal.ConnectedModuleKey) != null)
                    {
                        continue;
                    }

                    ClsModuleDiagram connectedModule = GetModuleDiagramOnCanvas(srcTerminal.ConnectedModuleKey);
                    if (connectedModule != null)
                    {
                        // On the far side, only the first terminal of the connected module that
                        // points back to srcModule is cleared.
                        ClsConnectionTerminal destTerminal = connectedModule.ConnectionTerminals.Find(value => value.ConnectedModuleKey == srcModule.ModuleKey);
                        if (destTerminal != null)
                        {
                            destTerminal.ConnectedModuleKey = string.Empty;
                            if (updateModuleList.Contains(connectedModule) == false)
                            {
                                updateModuleList.Add(connectedModule);
                            }
                        }
                        // The source terminal is cleared only when the connected module was found
                        // on the canvas. A key with no matching shape stays set.
                        srcTerminal.ConnectedModuleKey = string.Empty;
                        if (updateModuleList.Contains(srcModule) == false)
                        {
                            updateModuleList.Add(srcModule);
                        }
                    }
                }
            }
            // Called even when nothing changed; the controller then receives an empty list.
            UpdateModuleInfo(updateModuleList);
        }

        /// <summary>
        /// 切断したモジュールの接続を行う
        /// </summary>
        /// <param name="srcModuleList"></param>
        private void ConnectModules(List<ClsModuleDiagram> srcModuleList)
        {
            // For every source module with a model record, each terminal is compared against the
            // candidate terminals of every other canvas module. Pairs within 1 unit are linked in
            // both directions. For example, a source at (100,50) with terminal offset (20,0) sits
            // at (120,50), and a candidate at (120.5,50) is 0.5 away, so the two are linked.
            List<ClsModuleDiagram> updateModuleList = new List<ClsModuleDiagram>();

            List<ClsModuleDiagram> moduleDiagrams = GetAllModuleDiagramsOnCanvas();
            foreach (ClsModuleDiagram srcModule in srcModuleList)
            {
                // Shapes whose key has no ClsModuleInfo in the view model are not connected.
                ClsModuleInfo moduleInfo = GetModuleInfo(srcModule.ModuleKey);
                if (moduleInfo != null)
                {
                    List<ClsModuleDiagram> orgModules = moduleDiagrams.FindAll(targetModule => !targetModule.Equals(srcModule));
                    foreach (ClsModuleDiagram orgModule in orgModules)
                    {
                        foreach (ClsConnectionTerminal srcTerminals in srcModule.ConnectionTerminals)
                        {
                            // A terminal's absolute position is its module's Position plus the
                            // terminal's offset.
                            PointFloat p1 = new PointFloat(srcModule.Position.X + srcTerminals.X, srcModule.Position.Y + srcTerminals.Y);
                            PointFloat p2;
                            List<ClsConnectionTerminal> connectableTerminals = orgModule.GetConnectableTerminals(srcModule.ModuleType, srcTerminals);

                            foreach (ClsConnectionTerminal orgTerminals in connectableTerminals)
                            {
                                p2 = new PointFloat(orgModule.Position.X + orgTerminals.X, orgModule.Position.Y + orgTerminals.Y);

                                if (CheckNearPoint(p1, p2, 1f))
                                {
                                    // This overwrites any key already on both terminals. The break
                                    // stops checking further candidates of this module, but a
                                    // later module in the loop can still overwrite the same source
                                    // terminal.
                                    srcTerminals.ConnectedModuleKey = orgModule.ModuleKey;
                                    orgTerminals.ConnectedModuleKey = srcModule.ModuleKey;

                                    // Modules are added without a Contains check, so one module
                                    // can appear several times in the list passed to
                                    // UpdateModuleInfo.
                                    updateModuleList.Add(srcModule);
                                    updateModuleList.Add(orgModule);
                                    ClsLogger.WriteConsole("HitModule:" + orgModule.ModuleName);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            UpdateModuleInfo(updateModuleList);
        }

        /// <summary>
        /// Computes the offset that would snap srcModule onto the closest connectable terminal of
        /// any other module it is not yet connected to. It returns (0,0) when the model record is
        /// missing or nothing lies within C_CONNECTION_MAGENT_RANGE.
        /// </summary>
        private PointFloat GetAjustmentDistance(ClsModuleDiagram srcModule)
        {
            PointFloat result = new PointFloat(0, 0);
            List<PointFloat> ajustmentDistanceList = new List<PointFloat>();

            ClsModuleInfo moduleInfo = GetModuleInfo(srcModule.ModuleKey);
            if (moduleInfo == null)
            {
                return result;
            }

            List<ClsModuleDiagram> moduleDiagrams = GetAllModuleDiagramsOnCanvas();
            foreach (ClsModuleDiagram orgModule in moduleDiagrams)
            {
                if (orgModule != null && orgModule.Equals(srcModule) == false && srcModule.IsConnected(orgModule) == false)
                {
                    foreach (ClsConnectionTerminal srcTerminal in srcModule.ConnectionTerminals)
                    {
                        PointFloat p1 = new PointFloat(srcModule.Position.X + srcTerminal.X, srcModule.Position.Y + srcTerminal.Y);
                        PointFloat p2;

                        List<ClsConnectionTerminal> connectableTerminals = orgModule.GetConnectableTerminals(srcModule.ModuleType, srcTerminal);

                        foreach (ClsConnectionTerminal destTerminal in connectableTerminals)
                        {
                            // Only candidates that pass both GetConnectableTerminals and
                            // IsConnectableTerminal are measured.
                            if (srcTerminal.IsConnectableTerminal(destTerminal))
                            {
                                p2 = new PointFloat(orgModule.Position.X + destTerminal.X, orgModule.Position.Y + destTerminal.Y);
                                if (CheckNearPoint(p1, p2, C_CONNECTION_MAGENT_RANGE))
                                {
                                    // The offset is the vector that would move this source
                                    // terminal exactly onto the target terminal. Only the first
                                    // in-range candidate of each module is kept for each terminal.
                                    ajustmentDistanceList.Add(new PointFloat(p2.X - p1.X, p2.Y - p1.Y));
                                    ClsLogger.WriteConsole("PreHitModule:" + orgModule.ModuleName);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // -1 marks that no candidate has been chosen yet; real distances are never negative.
            double distance = -1;

            foreach (PointFloat point in ajustmentDistanceList)
            {
                PointFloat p1 = new PointFloat(0f, 0f);
                double ajustmentDistance = CalcDistance(p1, point);
                // The shortest offset wins. For example, between candidates (3,4) of length 5 and
                // (-1,1) of length about 1.41, (-1,1) is chosen. On a tie the earlier candidate is
                // kept.
                if (distance < 0 || ajustmentDistance < distance)
                {
                    distance = ajustmentDistance;
                    result = point;
                }
            }

            return result;
        }

        /// <summary>
        /// Every module is moved by the same offset, so a group keeps its relative layout. Nothing
        /// moves when the offset equals PointFloat.Empty or the list is null.
        /// </summary>
        private void AjustmentModules(PointFloat ajusmentDistance, List<ClsModuleDiagram> modules)
        {

            if (ajusmentDistance == PointFloat.Empty || modules == null)
            {
                return;
            }
            foreach (ClsModuleDiagram module in modules)
            {
                module.Position = new PointFloat(module.Position.X + ajusmentDistance.X, module.Position.Y + ajusmentDistance.Y);
            }
        }

        private double CalcDistance(PointFloat pointA, PointFloat pointB)
        {
            // This is the Euclidean distance; for example, from (0,0) to (3,4) it is 5.
            return Math.Sqrt(Math.Pow(pointB.X - pointA.X, 2) + Math.Pow(pointB.Y - pointA.Y, 2));
        }

        private bool CheckNearPoint(PointFloat pointA, PointFloat pointB, float range)
        {
            bool result = false;

            // The boundary is inclusive: a distance exactly equal to range counts as near.
            if (CalcDistance(pointA, pointB) <= range)
                result = true;

            return result;
        }

        private Rect GetItemBounds(DiagramItem item)
        {
            // The bounds are built from the item's top-left Position and its size, for the overlap
            // test in CheckOverlap.
            return new Rect(item.Position.X, item.Position.Y, item.Width, item.Height);
        }

        /// <summary>
        /// モジュールの接続せず重なりがないかチェックする
        /// </summary>
        private void CheckOverlap()
        {
            // Marks modules whose bounds intersect another module they are not connected to, using
            // a warning icon and the IsOverlap flag, and reports only the modules whose state
            // changed.
            List<ClsModuleDiagram> moduleDiagrams = GetAllModuleDiagramsOnCanvas();
            List<ClsModuleDiagram> moduleDiagramsCopy = new List<ClsModuleDiagram>();
            List<ClsModuleDiagram> overlapModuleDiagrams = new List<ClsModuleDiagram>();
            List<ClsModuleInfo> updateModules = new List<ClsModuleInfo>();

            moduleDiagramsCopy.AddRange(moduleDiagrams);

            foreach (ClsModuleDiagram srcModule in moduleDiagrams)
            {
                if (!overlapModuleDiagrams.Contains(srcModule))
                {
                    // Modules already found to overlap skip their own pass; they stay in the copy
                    // so that later modules still test against them.
                    foreach (ClsModuleDiagram orgModule in moduleDiagramsCopy.FindAll(targetModule => !targetModule.Equals(srcModule)))
                    {
                        if (!srcModule.IsConnected(orgModule) && GetItemBounds(srcModule).IntersectsWith(GetItemBounds(orgModule)))
                        {
                            if (!overlapModuleDiagrams.Contains(srcModule))
                            {
                                overlapModuleDiagrams.Add(srcModule);
                            }
                            if (!overlapModuleDiagrams.Contains(orgModule))
                            {
                                overlapModuleDiagrams.Add(orgModule);
                            }
                        }
                    }
                    if (!overlapModuleDiagrams.Contains(srcModule))
                    {
                        // A module that overlaps nothing is dropped from the copy. The test is
                        // symmetric, so later modules need not test against it again.
                        moduleDiagramsCopy.Remove(srcModule);
                    }
                }
            }

            // Only modules whose icon state changes get IsOverlap updated and sent on. Modules
            // that already show the correct icon, or that have no model record, are not reported.
            foreach (ClsModuleDiagram module in moduleDiagrams)
            {
                ClsModuleInfo moduleInfo = GetModuleInfo(module.ModuleKey);
                if (moduleInfo != null)
                {
                    if (overlapModuleDiagrams.Contains(module))
                    {
                        if (module.IconState != ClsModuleDiagram.E_MODULE_ICON_STATE.E_EXCLAMATION)
                        {
                            module.IconState = ClsModuleDiagram.E_MODULE_ICON_STATE.E_EXCLAMATION;
                            moduleInfo.IsOverlap = true;
                            updateModules.Add(moduleInfo);
                        }
                    }
                    else
                    {
                        if (module.IconState != ClsModuleDiagram.E_MODULE_ICON_STATE.E_NONE)
                        {
                            module.IconState = ClsModuleDiagram.E_MODULE_ICON_STATE.E_NONE;
                            moduleInfo.IsOverlap = false;
                            updateModules.Add(moduleInfo);
                        }
                    }
                }
            }

            // Called even when no state changed; the controller then receives an empty list.
            mController.UpdateModuleInfo(updateModules);
        }

        /// <summary>
        /// 全モジュールの接続状態チェック
        /// </summary>
        private void CheckModuleConnections()
        {
            foreach (ClsModuleDiagram module in GetAllModuleDiagramsOnCanvas())
            {
                // The shape is drawn black when it has at least one connection and blue when it
                // has none.
                if (0 < module.GetConnectCount())
                {
                    module.ModuleColor = ClsModuleDiagram.E_MODULE_COLOR.E_BLACK;
                }
                else
                {
                    module.ModuleColor = ClsModuleDiagram.E_MODULE_COLOR.E_BLUE;
                }
            }
        }

        /// <summary>
        /// モジュール生成
        /// </summary>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        private void CreateModule(E_MODULE_TYPES type, string subType = "")
        {
            // Builds a fresh template model record for the requested type and subtype.
            ClsModuleInfo moduleInfo = mDiagramViewModel.GetModuleInfoStationery(type, subType);
            ClsModuleDiagram item = CreateModuleDiagram(moduleInfo);
            // Null when CreateModuleDiagram refuses: a drag is already in progress, there is no
            // template, or the module limit would be passed.
            if (item != null)
            {
                // The model record is registered with the controller before the shape is placed on
                // the canvas.
                mController.AddModuleInfo(moduleInfo);

                mDraggingItem = item;

                // While the new shape is held, it is flagged as new, the cursor becomes SizeAll,
                // and the toolbox is disabled.
                mDraggingItemIsNew = true;
                dgmCanvas.CustomCursor = DiagramCursors.SizeAll;
                accordionControlToolbox.Enabled = false;
                ClearSelectItem();

                RegisterItemOnDiagram(mDraggingItem);

                // 画面中央に表示する
                PointFloat position = dgmCanvas.PointToDocument(
                    new PointFloat(
                        dgmCanvas.Width / 2 - mDraggingItem.Width / 2,
                        dgmCanvas.Height / 2 - mDraggingItem.Height / 2)
                    );

                // The point is the control's pixel centre minus half the item size, converted to
                // document coordinates. For example, on an 800x600 canvas a 100x40 item gets
                // (350,280) before conversion.
                mDraggingItem.Position = position;
                // The new module becomes the only selected module.
                SelectModule(mDraggingItem);
            }
        }

        /// <summary>
        /// モジュール図形を生成
        /// </summary>
        /// <param name="moduleInfo"></param>
        private ClsModuleDiagram CreateModuleDiagram(ClsModuleInfo moduleInfo)
        {
            ClsModuleDiagram result = null;

            // Only one new item can be held at a time; returns null while mDraggingItem is set.
            if (mDraggingItem != null)
            {
                return result;
            }

            if (moduleInfo == null)
            {
                return result;
            }

            // Checks whether one more module still fits the limit, and shows the limit message
            // when it does not.
            if (CheckMaxModuleCount(1) == false)
            {
                return result;
            }

            List<ClsDeviceDiagram> diagramDevices = new List<ClsDeviceDiagram>();

            // Device types not listed in the switch produce no shape and are left out of the
            // module.
            foreach (ClsDeviceInfo device in moduleInfo.Devices)
            {
                ClsDeviceDiagram diagramDevice = null;

                switch (device.Type)
                {
                    case E_DEVICE_TYPES.E_BREAKER:
                        diagramDevice = new ClsBreakerDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_CAPACITOR_BANK:
                        diagramDevice = new ClsCapacitorBankDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_GENERAL_LOAD:
                        diagramDevice = new ClsGeneralLoadDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_GENERATOR:
                        diagramDevice = new ClsGeneratorDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_LV_CABLE:
                        diagramDevice = new ClsLvCableDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_MOTOR:
                        diagramDevice = new ClsMotorDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_MC:
                        diagramDevice = new ClsMcDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_MV_CABLE:
                        diagramDevice = new ClsMvCableDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_MV_COMPONENT:
                        diagramDevice = new ClsMvComponentDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_SOURCE:
                        diagramDevice = new ClsSourceDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_TRANSFORMER:
                        diagramDevice = new ClsTransformerDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    // ↓↓2019/09/18 ZERO IMPEDANCE CONDUCTOR対応追加 Start↓↓
                    case E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR:
                        // Conductor devices also take DispType for their shape.
                        diagramDevice = new ClsConductorDeviceDiagram(device.DeviceKey, device.ShapeID, device.DispType);
                        break;
                    // ↑↑2019/09/18 ZERO IMPEDANCE CONDUCTOR対応追加 End↑↑
                    case E_DEVICE_TYPES.E_COUPLING:
                        diagramDevice = new ClsCouplingDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_INV_CABLE:
                        diagramDevice = new ClsInvCableDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    case E_DEVICE_TYPES.E_INVERTER:
                        diagramDevice = new ClsInverterDeviceDiagram(device.DeviceKey, device.ShapeID);
                        break;
                    default:
                        break;
                }

                if (diagramDevice != null)
                {
                    diagramDevices.Add(diagramDevice);
                }
            }

            // Module types not listed get a plain ClsModuleDiagram typed E_NONE, and the built
            // devices are not passed to it.
            switch (moduleInfo.Type)
            {
                case E_MODULE_TYPES.E_CONDUCTOR:
                    result = new ClsConductorDiagram(moduleInfo.ModuleKey, diagramDevices);
                    break;
                case E_MODULE_TYPES.E_COUPLING:
                    result = new ClsCouplingDiagram(moduleInfo.ModuleKey, diagramDevices);
                    break;
                case E_MODULE_TYPES.E_MV_SUPPLY:
                    result = new ClsMvSupplyDiagram(moduleInfo.ModuleKey, diagramDevices);
                    break;
                case E_MODULE_TYPES.E_GENERATOR:
                    result = new ClsGeneratorDiagram(moduleInfo.ModuleKey, diagramDevices);
                    break;
                case E_MODULE_TYPES.E_CAPACITOR_BANK:
                    result = new ClsCapacitorBankDiagram(moduleInfo.ModuleKey, diagramDevices);
                    break;
                case E_MODULE_TYPES.E_LV_TRANSFORMER:
                    result = new ClsLVTransformerDiagram(moduleInfo.ModuleKey, diagramDevices);
                    break;
                case E_MODULE_TYPES.E_FEEDER:
                    result = new ClsFeederDiagram(moduleInfo.ModuleKey, diagramDevices);
                    break;
                case E_MODULE_TYPES.E_MOTOR:
                    result = new ClsMoterDiagram(moduleInfo.ModuleKey, diagramDevices);
                    break;
                case E_MODULE_TYPES.E_GENERAL_LOAD:
                    result = new ClsGeneralLoadDiagram(moduleInfo.ModuleKey, diagramDevices);
                    break;
                default:
                    result = new ClsModuleDiagram(moduleInfo.ModuleKey, E_MODULE_TYPES.E_NONE);
                    break;
            }

            if (result == null)
            {
                return result;
            }

            result.ModuleKey = moduleInfo.ModuleKey;
            // Saved connections are copied into terminals by index. Extra connection entries are
            // ignored, so with 3 connections and 2 terminals the third is dropped, and terminals
            // beyond the connection count keep their defaults.
            for (int i = 0; i < moduleInfo.Connections.Count; i++)
            {
                if (i < result.ConnectionTerminals.Count)
                {
                    result.ConnectionTerminals[i].ConnectedModuleKey = moduleInfo.Connections[i].ConnectedModuleKey;
                }
            }

            //選択モードで移動可能にする
            if (chkPantool.Checked)
            {
                // When the pan tool is checked the new shape cannot be moved; otherwise it can.
                result.CanMove = false;
            }
            else
            {
                result.CanMove = true;
            }

            return result;
        }

        /// <summary>
        /// ダイアグラム上へのモジュール登録を行う
        /// </summary>
        private void RegisterItemOnDiagram(DiagramItem item)
        {
            if (item == null)
            {
                return;
            }

            // The item is added under the canvas root item inside a transaction opened with
            // ExecuteWithSelectionRestore.
            dgmCanvas.ExecuteWithSelectionRestore(transaction =>
            {
                transaction.AddItem(item, dgmCanvas.RootItem());
            });
        }

        /// <summary>
        /// 指定キーのモジュールを検索する
        /// </summary>
        /// <param name="key"></param>
        private ClsModuleInfo GetModuleInfo(string key)
        {
            // Returns whatever the view model gives for this key; callers in this file check the
            // result for null.
            return mDiagramViewModel.GetModuleInfo(key);
        }

        /// <summary>
        /// DiagramModuleの接続情報をModuleInfoに書き戻す
        /// </summary>
        /// <param name="moduleDiagrams"></param>
        private void UpdateModuleInfo(List<ClsModuleDiagram> moduleDiagrams)
        {
            // Rebuilds every connection from the terminals in terminal order, empty keys included,
            // so Connections[i] lines up with terminal i as CreateModuleDiagram expects when it
            // copies them back by index.
            List<ClsModuleInfo> updateModules = new List<ClsModuleInfo>();

            foreach (ClsModuleDiagram module in moduleDiagrams)
            {
                ClsModuleInfo moduleInfo = GetModuleInfo(module.ModuleKey);
                if (moduleInfo != null)
                {
                    moduleInfo.ClearConnections();

                    foreach (ClsConnectionTerminal terminal in module.ConnectionTerminals)
                    {
                        ClsConnectionInfo connection = new ClsConnectionInfo();
                        // A terminal type outside these four leaves connection.Type at the
                        // ClsConnectionInfo default.
                        switch (terminal.Type)
                        {
                            case ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_IN:
                                connection.Type = E_CONNECTION_TYPES.E_S_IN;
                                break;
                            case ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_OUT:
                                connection.Type = E_CONNECTION_TYPES.E_S_OUT;
                                break;
                            case ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_IN:
                                connection.Type = E_CONNECTION_TYPES.E_C_IN;
                                break;
                            case ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_OUT:
                                connection.Type = E_CONNECTION_TYPES.E_C_OUT;
                                break;
                        }
                        connection.ConnectedModuleKey = terminal.ConnectedModuleKey;

                        moduleInfo.AddConnection(connection);
                    }
                    updateModules.Add(moduleInfo);
                }
            }
            // All rebuilt records go to the controller in one call.
            mController.UpdateModuleInfo(updateModules);
        }

        /// <summary>
        /// モジュール情報をテーブルから削除する
        /// </summary>
        /// <param name="key"></param>
        private bool RemoveModuleInfo(string key)
        {
            bool result = false;

            mController.RemoveModuleInfo(key);

            return result;
        }

        /// <summary>
        /// モジュールの作成効能を実施する前に、モジュール作成可能かをチェックする
        /// </summary>
        /// <param name="AdditionalNumber"></param>
        /// <returns></returns>
        private bool CheckMaxModuleCount(int AdditionalNumber)
        {
            bool result = true;

            // Creation is refused when the total would exceed 400. For example, 399 existing plus
            // 1 gives 400 and is allowed; 400 plus 1 gives 401 and is refused.
            if (400 < mDiagramViewModel.GetModuleCount() + AdditionalNumber)
            {
                //400を超える個数のモジュールを生成しようとした場合
                string message = mController.GetStrings("ID0102006");
                // The message body and the dialog title are both read from the controller's string
                // table by ID.
                string strFormName = mController.GetStrings("ID0000001");

                ClsMessageBox.ShowCritical(message, strFormName);

                result = false;
            }

            return result;
        }

        #region "GridViewイベント"
        /// <summary>
        /// Empties the items of the grid's popup menu so it shows no entries; any exception is
        /// logged rather than raised.
        /// </summary>
        private void grdView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                //ポップアップメニューの表示Lock設定
                if (ReferenceEquals(e.Menu, null) == false)
                {
                    ((DXSubMenuItem)e.Menu).Items.Clear();
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }

        private void grdViewPro_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // The value column uses the editor carried by the row's own record when it has one.
            if (e.Column.Equals(grdColNameOfPropertieValue))
            {
                ClsPropertyGridRecord record = grdViewPro.GetRow(e.RowHandle) as ClsPropertyGridRecord;
                if (record != null && record.RepositoryItem != null)
                {
                    e.RepositoryItem = record.RepositoryItem;
                }
            }
            else if (e.Column.Equals(grdColumnProLock))
            {
                ClsPropertyGridRecord record = grdViewPro.GetRow(e.RowHandle) as ClsPropertyGridRecord;
                if (record != null)
                {
                    // A clone is used so that setting ReadOnly for one row does not change the
                    // shared lock editor for every other row.
                    e.RepositoryItem = (RepositoryItem)repositoryItemCheckEditLock.Clone();
                    e.RepositoryItem.ReadOnly = !record.Lockabled;
                }
            }
            else if (e.Column.Equals(grdColNameOfPropertieUnit))
            {
                ClsPropertyGridRecord record = grdViewPro.GetRow(e.RowHandle) as ClsPropertyGridRecord;
                // The picture editor is used only when Unit holds an Image and the record has an
                // editor.
                if (record != null && record.Unit is Image && record.RepositoryItem != null)
                {
                    e.RepositoryItem = repositoryItemPictureEdit;
                }
            }
        }

        private void grdViewPro_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // mPartsParameterList is indexed by RowHandle, so row handles must equal list
            // positions. Text-type rows apply their value only once the edit is committed.
            if (mPartsParameterList[e.RowHandle].Type == E_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE ||
                mPartsParameterList[e.RowHandle].Type == E_PROPERTY_CONTROL_TYPE.E_ALLOWBLANK_TEXTBOX_FOR_NUMBER_TYPE)
            {
                ChangePropertyValue(e.RowHandle, e.Column.FieldName, e.Value);
            }
        }

        private void grdViewPro_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Lock checkbox edits and combobox value edits are applied in the Changing event, so
            // they take effect without waiting for the edit to be committed.
            if (e.Column.FieldName.Equals(C_COLMN_NAME_OF_PARAM_LOCK) ||
                (e.Column.FieldName.Equals("Value") && mPartsParameterList[e.RowHandle].Type == E_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE))
            {
                ChangePropertyValue(e.RowHandle, e.Column.FieldName, e.Value);
            }
        }
        #endregion
    }
}
