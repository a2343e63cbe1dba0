/*
 * Sets up and drives the designer's diagram canvas: it configures the DevExpress diagram control
 * and replaces many built-in commands with handlers that do nothing and always report unavailable,
 * so editing goes through the form's own code. Loading the view model either restores saved
 * diagram data or shows a blank centred page, then applies the tool chosen in the toolbar and
 * refreshes all diagram info. Copy stores clones of the selected modules' info with their
 * positions in mClipboad. Paste clones them again under new keys, rewires connections between the
 * pasted modules, drops links to existing modules, then creates, registers and selects the shapes.
 * Deletion, hit testing and module lookup walk the canvas items and share the selection list
 * mSelectModuleList.
 */
#region using

using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

#endregion using

namespace TelroVia.Source.View
{
    /// <summary>
    /// FrmDiagramDesigner(Diagram Designer⽤画⾯)
    /// </summary>
    public partial class FrmDiagramDesigner : FrmRibbonBase
    {
        #region private method

        /// <summary>
        /// 描画キャンバスの初期化処理を行います。
        /// </summary>
        private void InitDrawCanvas()
        {
            // 表示状態の通知先イベント設定
            mDiagramViewModel.ViewProgressEvent += CallBackEventProgressForDiagram;

            // Diagramコントロールの初期設定
            dgmCanvas.OptionsView.MeasureUnit = MeasureUnits.Millimeters;
            // Grid snapping is off, so modules stay at the exact positions they are dropped or
            // pasted at.
            dgmCanvas.OptionsBehavior.SnapToGrid = false;
            // The pixel-per-millimetre calculation below divides the page height by 594, which is
            // the height of an A2 sheet in portrait; changing the paper kind or landscape setting
            // without changing that divisor would skew mPixcelPerMillimeter.
            dgmCanvas.OptionsView.PaperKind = PaperKind.A2;
            dgmCanvas.OptionsView.Landscape = false; // 横長ではなく縦長にする

            // ミリメートル1単位あたりのピクセル数を算出（A2縦の高さ594mm）
            mPixcelPerMillimeter = dgmCanvas.OptionsView.PageSize.Height / 594.0f;

            // RulerのフォントをMS UI Gothicにする
            dgmCanvas.Appearance.HRuler.Font = new Font("MS UI Gothic", 9.0f);
            // Both rulers get the same font so the horizontal and vertical scales match.
            dgmCanvas.Appearance.VRuler.Font = new Font("MS UI Gothic", 9.0f);

            // キャンバスの表示倍率を最小0.1倍（図全体が見えるように）・最大4倍に設定
            dgmCanvas.OptionsView.MinZoomFactor = C_MIN_ZOOM_FACTOR;
            // Zoom is clamped between C_MIN_ZOOM_FACTOR and 4, and later calls such as FitToPage
            // stay inside this range.
            dgmCanvas.OptionsView.MaxZoomFactor = 4.0f;

            // デフォルトで持っているコマンドを無効化する
            dgmCanvas.Commands.RegisterHandlers(y =>
            {
                // items
                y.RegisterHandlerCore(DiagramCommandsBase.CancelCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                // Each registration pairs an execute action that does nothing with a can-execute
                // predicate that returns false, so the control treats the command as unavailable
                // and its shortcuts and menu entries have no effect.
                y.RegisterHandlerCore(DiagramCommandsBase.CutCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.SelectAllCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);

                // file
                y.RegisterHandlerCore(DiagramCommandsBase.NewFileCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                // The control's own new, open, save and print-preview commands are blocked, so the
                // diagram data can only change through this form's load and save paths.
                y.RegisterHandlerCore(DiagramCommandsBase.OpenFileCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.SaveFileCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.ShowPrintPreviewCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);

                // others
                y.RegisterHandlerCore(DiagramCommandsBase.SelectToolCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.SetVerticalAlignmentCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.SaveFileAsCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                // The control's built-in undo and redo are disabled along with the other editing
                // commands.
                y.RegisterHandlerCore(DiagramCommandsBase.UndoCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.RedoCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.EditCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                // The control's commands that move the selection are blocked, so module positions
                // change only through the paths this form allows, such as dragging while CanMove
                // is true.
                y.RegisterHandlerCore(DiagramCommandsBase.MoveSelectionNoSnapCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.MoveSelectionCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.IncreaseFontSizeCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.DecreaseFontSizeCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.ToggleFontBoldCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.ToggleFontUnderlineCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.ToggleFontItalicCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.BringToFrontCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.SendToBackCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.FitToPageCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.FocusPrevControlCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.FocusNextControlCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.SelectPrevItemCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
                y.RegisterHandlerCore(DiagramCommandsBase.SelectNextItemCommand, (a, b, c, d) => { /* empty */ }, (a, b, c) => false);
            }, false);
        }

        /// <summary>
        /// ダイアグラム描画データを読み込む。
        /// </summary>
        /// See Also:
        ///     ClsDiagramViewModel.E_UPDATE_TYPE
        private void LoadDiagramViewModel(ClsDiagramViewModel.E_UPDATE_TYPE type)
        {
            // Only the two listed update types are handled; any other value leaves the canvas
            // unchanged.
            switch (type)
            {
                case ClsDiagramViewModel.E_UPDATE_TYPE.E_ALL:
                    // The shape templates are registered before the saved document is loaded, so
                    // shapes the saved data refers to are already known when it is read.
                    RegisterCustomShapes(mDiagramViewModel.ShapeTemplates);

                    // An empty array means no earlier state was kept, so a blank page is shown
                    // instead of loading.
                    if (0 < mDiagramViewModel.DiagramData.Length)
                    {
                        // 前回終了時に保持した状態がある場合、それを復元する。
                        dgmCanvas.LoadDocument(mDiagramViewModel.DiagramData);

                        // 初期状態では図枠が画面いっぱいに広がる
                        dgmCanvas.FitToPage();
                    }
                    else
                    {
                        // 前回終了時の状態がない場合、
                        // A2相当の描画キャンバスを等倍で中央に表示
                        dgmCanvas.OptionsView.ZoomFactor = 1;
                        // A new page is shown at actual size and centred, whereas restored data is
                        // fitted to the window.
                        dgmCanvas.AlignPage(HorzAlignment.Center, VertAlignment.Center);
                    }

                    // ツールバーの選択状態に合わせてツールを設定する
                    if (chkPantool.Checked)
                    {
                        // 手の平の場合はキャンバスドラッグ固定
                        SetCanvasToolMode(E_CANVAS_TOOL_MODE.E_HAND_MODE);
                    }
                    else
                    {
                        // 矢印の場合モジュールの移動を可能に
                        SetCanvasToolMode(E_CANVAS_TOOL_MODE.E_ARROW_MODE);
                    }

                    // ダイアグラムの情報をすべて更新する
                    RefreshAllDiagramInfo();
                    // The tool mode is applied after loading because SetCanvasToolMode sets
                    // CanMove on the modules already on the canvas, and those only exist once the
                    // document is loaded.
                    break;

                // 初期化の必要はない
                case ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO:
                    // A device-info update keeps the current layout, zoom and tool mode and only
                    // refreshes the displayed information.
                    RefreshAllDiagramInfo();
                    break;
            }
        }

        /// <summary>
        /// ダイアグラムキャンバス上のツール状態を変更する。
        /// </summary>
        /// <param name="mode">モード</param>
        private void SetCanvasToolMode(E_CANVAS_TOOL_MODE mode)
        {
            switch (mode)
            {
                // 矢印
                case E_CANVAS_TOOL_MODE.E_ARROW_MODE:
                    // Rubberband dragging draws a selection rectangle, and every module on the
                    // canvas is made movable.
                    dgmCanvas.OptionsBehavior.PointerToolDragMode = PointerToolDragMode.Rubberband;
                    foreach (ClsModuleDiagram module in GetAllModuleDiagramsOnCanvas())
                    {
                        module.CanMove = true;
                    }
                    break;

                // 手の平
                case E_CANVAS_TOOL_MODE.E_HAND_MODE:
                    // Pan dragging scrolls the canvas, and every module is locked so a drag cannot
                    // move it by accident.
                    dgmCanvas.OptionsBehavior.PointerToolDragMode = PointerToolDragMode.Pan;
                    foreach (ClsModuleDiagram module in GetAllModuleDiagramsOnCanvas())
                    {
                        module.CanMove = false;
                    }
                    break;
            }
            // The cursor is refreshed after the switch for every mode, so it always matches the
            // drag mode just set.
            dgmCanvas.CustomCursor = GetActiveCursorOnDiagram();
        }

        /// <summary>
        /// クリップボードへのコピーを行います。
        /// </summary>
        private void Copy()
        {
            // 選択なしの場合は処理をせずに終了
            if (0 < mSelectModuleList.Count)
            {
                // 選択済みのモジュールがコピー上限数を超える場合はメッセージを表示して終了
                if (C_MAX_COPY_COUNT < mSelectModuleList.Count)
                {
                    // Message and caption texts are looked up by ID through the controller.
                    string msg = mController.GetStrings("ID0102025");
                    string caption = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(msg, caption);
                    return;
                }

                // The clipboard is cleared only after the limit check passes, so a refused copy
                // keeps the previous clipboard contents.
                mClipboad.Clear();
                foreach (ClsModuleDiagram module in this.mSelectModuleList)
                {
                    // A module whose info cannot be found by key is left out of the clipboard but
                    // is still logged below.
                    ClsModuleInfo info = mDiagramViewModel.GetModuleInfo(module.ModuleKey);
                    if (info != null)
                    {
                        // The clipboard maps a cloned info object to the shape's position at the
                        // time of copying, so later edits to the original do not change what gets
                        // pasted.
                        mClipboad.Add(info.Clone(), new PointFloat(module.Position.X, module.Position.Y));
                    }

                    ClsLogger.WriteConsole("Copy module.{0}:{1}", module.ModuleName, module.ModuleKey);
                }

                // The paste button is only turned on here; an empty result does not change its
                // state.
                if (0 < mClipboad.Count)
                {
                    // クリップボードにアイテムがあった場合、貼り付けを有効化する
                    btnPaste.Enabled = true;
                }
            }
        }

        /// <summary>
        /// クリップボードからの貼り付けを行います。
        /// </summary>
        private void Paste()
        {
            // 貼り付け用の作業領域
            List<ClsModuleInfo> pasteModuleList = new List<ClsModuleInfo>();
            // pasteKeyMap maps each original module key to the key of its new clone, which the
            // connection rewrite below relies on.
            Dictionary<string, string> pasteKeyMap = new Dictionary<string, string>();
            Dictionary<string, PointFloat> pastePositionMap = new Dictionary<string, PointFloat>();

            // MODULE数件数制限確認
            if (!CheckMaxModuleCount(mClipboad.Count))
            {
                // The module limit is checked against the whole clipboard before anything is
                // created, so a paste is either attempted in full or not at all.
                return;
            }

            // 貼り付ける情報を作成
            foreach (ClsModuleInfo module in mClipboad.Keys)
            {
                ClsLogger.WriteConsole("Paste module.{0}:{1}", module.Name, module.ModuleKey);

                // 貼り付ける情報を作成
                PointFloat location = this.mClipboad[module];
                // NewClone gives the copy its own module key, which becomes the key for both the
                // position map and the key map.
                ClsModuleInfo pasteModule = module.NewClone();
                // C_MOVE_MOUSE_OFFSET_X is added to both coordinates; with an offset of 10, a
                // module copied at (100, 50) is pasted at (110, 60).
                PointFloat offset = new PointFloat(location.X + C_MOVE_MOUSE_OFFSET_X, location.Y + C_MOVE_MOUSE_OFFSET_X);

                // リストに貼り付けた情報を格納、キーのマッピングも記憶しておく
                pastePositionMap.Add(pasteModule.ModuleKey, offset);
                pasteKeyMap.Add(module.ModuleKey, pasteModule.ModuleKey);
                pasteModuleList.Add(pasteModule);
            }

            // 貼り付けた情報のモジュール間の接続情報を更新
            ClearSelectItem();
            // The order of the two passes matters: links between pasted originals are first
            // rewritten to the new keys, and any link still pointing at a module in the view model
            // is then blanked. The new keys are not in ModuleInfoList yet, so the second pass
            // leaves the rewritten links alone.
            foreach (ClsModuleInfo pasteModule in pasteModuleList)
            {
                // 貼り付けたモジュール同士の接続先は新しいキーに置き換え、既存モジュールへの接続は解除する
                foreach (KeyValuePair<string, string> keyPair in pasteKeyMap)
                {
                    pasteModule.ChangeConnectedModule(keyPair.Key, keyPair.Value);
                }
                foreach (ClsModuleInfo oldModule in mDiagramViewModel.ModuleInfoList)
                {
                    pasteModule.ChangeConnectedModule(oldModule.ModuleKey, string.Empty);
                }
            }

            // 貼り付け用リストの情報に従い、貼り付け作業を行う。
            foreach (ClsModuleInfo pasteModule in pasteModuleList)
            {
                // If no shape can be created, the module info is not registered either, so the
                // controller never holds info without a shape.
                ClsModuleDiagram diagram = CreateModuleDiagram(pasteModule);
                if (diagram != null)
                {
                    // 作成した図形の位置を設定し、モジュール情報を登録する
                    diagram.Position = pastePositionMap[diagram.ModuleKey];
                    // The info is added to the controller only after the shape exists and its
                    // position is set.
                    mController.AddModuleInfo(pasteModule);

                    RegisterItemOnDiagram(diagram);
                    // Marks the diagram as changed once at least one module has been pasted.
                    this.isUpdatedDiagram = true;

                    // ペーストした情報を選択状態に更新する
                    AddSelectModule(diagram);
                }
            }

            // モジュールの接続状態を確認する
            CheckModuleConnections();
            // Connections and overlaps are checked once, after all pasted shapes are on the
            // canvas, so links between pasted modules are seen together.
            CheckOverlap();

            // ダイアグラムの情報をすべて更新する
            RefreshAllDiagramInfo();
        }

        /// <summary>
        /// 選択中アイテムの削除を行います。
        /// </summary>
        private void RemoveSelectItem()
        {
            // 複数項目を選択している場合
            if (2 <= this.mSelectModuleList.Count ||
                // 選択したモジュールの中に高圧電源が含まれる場合
                this.mSelectModuleList.Exists(value => value.ModuleType == E_MODULE_TYPES.E_MV_SUPPLY))
            {
                // 削除確認メッセージを表示
                string caption = this.mController.GetStrings("ID0000001");
                // Confirmation is only asked for multiple items or a medium-voltage supply, and
                // the default button is No; any answer except Yes cancels the deletion. A single
                // other module is deleted without asking.
                if (ClsMessageBox.ShowExclamation(this.mController.GetStrings("ID0102001"),
                                                               caption,
                                                               MessageBoxButtons.YesNo,
                                                               MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
            }

            //  削除の場合
            foreach (ClsModuleDiagram module in this.mSelectModuleList)
            {
                // 接続を解除し、モジュール情報と図形を削除
                this.DisconnectModule(module);
                // The module is disconnected before its info is removed, so neighbouring modules
                // do not keep a link to a key that no longer exists.
                this.RemoveModuleInfo(module.ModuleKey);
                dgmCanvas.Items.Remove(module);

                // 削除したことにより、他のモジュールが断線しないか、重なっ
                // ていないかを確認。
                this.CheckOverlap();
                // Overlap and connection checks run after each removal, so every later step sees
                // the canvas without the modules already removed.
                this.CheckModuleConnections();
            }

            // 協調遮断の設定を更新
            mController.UpdateCombinationBreaking();
            // 選択を解除する
            ClearSelectItem();
            // デバイスの選択を解除する
            this.mController.SelectDevice(null);
        }

        /// <summary>
        /// 指定した座標の位置に何か図面コンポーネントが置かれている場合、その対象を返却します。
        /// </summary>
        /// <param name="selectPoint">確認対象座標</param>
        /// <returns>対象座標に何も置かれていない場合（NULL)</returns>
        private ClsDiagramBase GetSelectItemOnCanvas(PointF selectPoint)
        {
            ClsDiagramBase retVal = null;
            // Hit info is collected for every item under the point, and the loop stops at the
            // first one that resolves to a module or device.
            foreach (DiagramHitInfo hitInfo in dgmCanvas.CalcHitInfo(new PointF(selectPoint.X, selectPoint.Y)))
            {
                // Only the first callback, for diagram items, is supplied; the other hit
                // categories are passed null and are ignored.
                hitInfo.MatchHitInfo(item =>
                {
                    // モジュールまたはデバイスの場合はそのまま返却し、
                    // モジュール名称のシェイプの場合は親のモジュールを返却する
                    if (item is ClsModuleDiagram || item is ClsDeviceDiagram)
                    {
                        // A module or device shape hit directly is returned as it is.
                        retVal = item as ClsDiagramBase;
                    }
                    else if (item.ParentItem is ClsModuleDiagram)
                    {
                        ClsModuleDiagram parentModule = item.ParentItem as ClsModuleDiagram;

                        DiagramShape shape = item as DiagramShape;
                        // A child shape of a module counts as a hit on the module only when its
                        // text equals the module name; any other child, such as a port or
                        // decoration, returns nothing.
                        if (shape != null)
                        {
                            //モジュールの名称と同じものだったら
                            if (parentModule.ModuleName.Equals(shape.Content))
                            {
                                // 親を返却
                                retVal = item.ParentItem as ClsDiagramBase;
                            }
                        }
                    }

                }, null, null, null, null, null, null, null, null, null, null, null);
                if (retVal != null)
                {
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 選択解除を行います。
        /// </summary>
        private void CancelSelection()
        {
            // Clears the module selection and also tells the controller that no device is
            // selected, so both selection states are reset together.
            this.ClearModuleSelection();
            this.mController.SelectDevice(null);
        }

        /// <summary>
        /// 指定したアイテムの所属する存在するモジュールの情報を取得
        /// </summary>
        /// <param name="item">ダイアグラムアイテム</param>
        /// <returns>モジュールが存在する場合モジュールの情報。見つからない場合NULL。</returns>
        private ClsModuleDiagram GetParentModuleDiagram(DiagramItem item)
        {
            ClsModuleDiagram retVal = null;
            if(item is ClsModuleDiagram)
            {
                // A module matches directly; any other item is resolved by walking up its
                // ParentItem chain.
                retVal = item as ClsModuleDiagram;
            }
            else if(item != null)
            {
                // Recursion ends at the first module ancestor, or returns null when the chain runs
                // out, including when the item passed in is null.
                retVal = GetParentModuleDiagram(item.ParentItem);
            }

            return retVal;
        }

        /// <summary>
        /// 指定したモジュールキーを持つモジュールの情報がキャンバス上にあれば取得する。
        /// </summary>
        /// <param name="moduleKey">モジュールキー情報</param>
        /// <returns>見つからない場合、NULL</returns>
        private ClsModuleDiagram GetModuleDiagramOnCanvas(string moduleKey)
        {
            // Does a linear search over the canvas modules and returns the first one with an equal
            // key, or null if none has it.
            return this.GetAllModuleDiagramsOnCanvas().Find(value => value.ModuleKey == moduleKey);
        }
        #endregion private method
    }
}
