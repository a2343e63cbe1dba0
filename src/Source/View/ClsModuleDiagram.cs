/*
 * Provides the shared behaviour of the module drawings: a container item that stacks device
 * drawings vertically, keeps a list of connection terminals and exposes serialised properties
 * whose setters update child items. Child items are found again by type or by the title and icon
 * tags. So ModuleName, IconState, ModuleColor and Selected act on whatever labels, images and
 * devices are in Items when they are set. Subclasses add devices, then their own label, icon and
 * terminals; because AddDevice rewrites Width and Height, terminals placed afterwards follow the
 * device stack. ReplaceModule swaps in another module's devices and terminals while keeping the
 * selected device and the display colour.
 */
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.XtraDiagram;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TelroVia.Source.View
{
    // <summary>
    // モジュール基底描画クラス
    // </summary>
    public class ClsModuleDiagram : ClsDiagramBase
    {
        // モジュールタイトル文字列識別タグ
        public const string C_MODULE_TITLE_TAG = "MODULE_TITLE";
        // モジュールアイコン識別タグ
        public const string C_MODULE_ICON_TAG = "MODULE_ICON";

        // 定数定義
        private const float C_START_POSITION_Y = -3.5f;
        /// <summary>
        /// ChangeShapeColor writes this value, or the one below, to every device's ShapeSubID for
        /// E_BLACK and E_BLUE respectively.
        /// </summary>
        private const string C_SHAPE_EXTENSION_BLACK = "";
        private const string C_SHAPE_EXTENSION_BLUE = "-B";

        // <summary>
        // モジュール名称
        // </summary>
        [XtraSerializableProperty]
        public string ModuleName
        {
            get { return mModuleName; }
            set 
            { 
                mModuleName = value;
                // The label is found by tag, so setting the name before a subclass has added its
                // title label stores only the field.
                UpdateTitleLabel();
            }
        }
        private string mModuleName = string.Empty;

        // <summary>
        // モジュールの種類
        // </summary>
        [XtraSerializableProperty]
        public E_MODULE_TYPES ModuleType { get; set; }
        
        // <summary>
        // モジュールキー
        // </summary>
        [XtraSerializableProperty]
        public string ModuleKey { get; set; }

        // <summary>
        // モジュールアイコン状態
        // </summary>
        [XtraSerializableProperty]
        public E_MODULE_ICON_STATE IconState 
        {
            get { return mIconState; }
            set
            {
                // アイコンを表示形式から取得
                Image img = null;
                // E_NONE leaves img null, which clears the icon image in the loop below.
                switch (value)
                {
                    case E_MODULE_ICON_STATE.E_EXCLAMATION:
                        img = Properties.Resources.warning_32x32;
                        break;
                    case E_MODULE_ICON_STATE.E_CRITICAL:
                        break;
                    case E_MODULE_ICON_STATE.E_INFORMATION:
                        break;
                }

                // アイコンを探して画像を変更する
                foreach (DiagramItem item in Items)
                {
                    // Every image tagged as the module icon receives the same picture, whichever
                    // creation method produced it.
                    if (item is DiagramImage &&
                        item.Tag != null &&
                        item.Tag.ToString() == C_MODULE_ICON_TAG)
                    {
                        ((DiagramImage)item).Image = img;
                    }
                }
                // The state is stored even when no icon item exists yet; an icon added later is
                // not updated until the property is set again.
                mIconState = value; 
            }
        }
        private E_MODULE_ICON_STATE mIconState;
        
        // <summary>
        // 接続端子リスト
        // </summary>
        [XtraSerializableProperty]
        public List<ClsConnectionTerminal> ConnectionTerminals { get; set; }

        // <summary>
        // モジュール表示色区分
        // </summary>
        [XtraSerializableProperty]
        public E_MODULE_COLOR ModuleColor
        {
            get { return mModuleColor; }
            set 
            { 
                // ReplaceModule calls ChangeShapeColor directly, because after swapping devices
                // the stored colour is unchanged and this check would skip recolouring.
                if (mModuleColor != value)
                {
                    // 表示色区分が現在値と異なる場合、デバイスの表示(色)の変更を行う
                    ChangeShapeColor(value);
                }
                mModuleColor = value;
            }
        }
        private E_MODULE_COLOR mModuleColor;

        // <summary>
        // 選択(True) or 未選択(False)
        // </summary>
        [XtraSerializableProperty]
        public bool Selected 
        {
            get { return mSelected; }
            set
            {
                mSelected = value;
                // モジュールの背景色の切り替え
                if (mSelected)
                {
                    // Both branches replace the transparent background that Initialize sets.
                    Appearance.BackColor = C_SELECT_COLOR;
                }
                else
                {
                    Appearance.BackColor = C_UNSELECT_COLOR;
                }
                // モジュールを切り替えた場合は、デバイス選択状態をリセットする
                foreach (var item in Items)
                {
                    // Device selections are cleared on both selection and deselection, so no
                    // device stays highlighted from before.
                    if (item is ClsDeviceDiagram)
                    {
                        ((ClsDeviceDiagram)item).Selected = false;
                    }
                }
            }
        }
        private bool mSelected;

        // <summary>
        // モジュールの登録状態
        // </summary>
        [XtraSerializableProperty]
        public bool IsRegistered { get; set; }

        // <summary>
        // コンストラクタ
        // </summary>
        public ClsModuleDiagram() : base()
        {
            // 初期化
            Initialize();
        }

        // <summary>
        // コンストラクタ
        // </summary>
        public ClsModuleDiagram(string moduleKey, E_MODULE_TYPES type) : base()
        {
            // 初期化
            Initialize();

            // 引数設定
            ModuleKey = moduleKey;
            // This overwrites the random GUID key that Initialize assigned.
            ModuleType = type;
        }

        // <summary>
        // 接続状態取得
        // </summary>
        // <param name="tarModule">接続前確認モジュール</param>
        public bool IsConnected(ClsModuleDiagram tarModule)
        {
            // The result is true only when this module has a terminal keyed to tarModule and
            // tarModule has a terminal keyed back to this module; if A records B but B records
            // nothing for A, A.IsConnected(B) is false.
            bool isConnected = false;

            // 接続元を選定
            List<ClsConnectionTerminal> sourceTerminals = ConnectionTerminals.FindAll(
                                                            value => (value.ConnectedModuleKey == tarModule.ModuleKey));
            // 接続ずみ判定
            foreach (ClsConnectionTerminal connectableTerminal in sourceTerminals)
            {
                // This lookup does not use the loop variable, so the first pass decides the
                // result.
                ClsConnectionTerminal result = tarModule.ConnectionTerminals.Find(
                    value => (value.ConnectedModuleKey == ModuleKey));
                if (result != null)
                {
                    isConnected = true;
                    break;
                }
            }

            return isConnected;
        }
        
        // <summary>
        // 接続可能な端子リストを取得
        // </summary>
        // <param name="moduleType">モジュールタイプ</param>
        // <param name="tarTerminal">接続元端子</param>
        // <returns>接続可能な端子リスト</returns>
        public virtual List<ClsConnectionTerminal> GetConnectableTerminals(E_MODULE_TYPES moduleType, ClsConnectionTerminal tarTerminal)
        {
            // Without an override, tarTerminal is not checked, and callers get this module's own
            // list, so changing it changes the module's terminals.
            return ConnectionTerminals;
        }

        // <summary>
        // 端子の接続数を取得
        // </summary>
        // <returns>接続数</returns>
        public int GetConnectCount()
        {
            // A terminal counts when its ConnectedModuleKey is neither null nor empty; two
            // terminals with one connected give 1.
            return ConnectionTerminals.Count(value => !string.IsNullOrEmpty(value.ConnectedModuleKey));
        }

        // <summary>
        // モジュール交換
        // </summary>
        // <param name="sourceModule">交換元モジュール</param>
        public virtual void ReplaceModule(ClsModuleDiagram sourceModule)
        {
            // 交換する為に、現在のデバイスの選択状態を一時保存
            string selectedDeviceKey = string.Empty;

            // モジュールの表示色区分を保存
            E_MODULE_COLOR tmpModuleColor = ModuleColor;

            // 表示内容の差し替えのために現在のモジュール内のデバイスアイテムを削除
            foreach (ClsDeviceDiagram device in GetDevices())
            {
                // Only one key is kept, so if several devices are selected the last one in
                // stacking order wins.
                if (device.Selected)
                {
                    selectedDeviceKey = device.DeviceKey;
                }
                // Removing inside the loop is allowed because GetDevices returns a separate list
                // rather than enumerating Items.
                Items.Remove(device);
            }
            // 交換元モジュールのデバイスを追加
            foreach (ClsDeviceDiagram diagram in sourceModule.GetDevices())
            {
                // 選択状態を交換前の状態に戻す
                if(diagram.DeviceKey.Equals(selectedDeviceKey))
                {
                    // Selection carries over only when the new set has a device with the
                    // previously selected key.
                    diagram.Selected = true;
                }
                // With the old devices gone, stacking restarts at Y 0 and the size comes from the
                // new devices only; the terminal list copied next holds the same terminal objects
                // as sourceModule.
                AddDevice(diagram);
            }

            // 接続端子リストを複製する
            ConnectionTerminals = new List<ClsConnectionTerminal>(sourceModule.ConnectionTerminals);

            // The newly added devices are recoloured to the saved colour, whether it is black or
            // blue.
            ChangeShapeColor(tmpModuleColor);
        }

        // <summary>
        // デバイスの追加
        // </summary>
        // <param name="device">デバイスの描画クラス</param>
        public void AddDevice(ClsDeviceDiagram device)
        {
            // デバイスの位置と大きさ
            PointFloat position = new PointFloat(0f, 0f);
            // Width starts from the new device, and the loop raises it to the widest device
            // already present.
            float width = device.Width;

            // すでにある場合は、一番下の位置から上乗せの位置と大きさを設定する（wだけは大きい方）
            foreach(ClsDeviceDiagram item in Items.Where(value => ( value is ClsDeviceDiagram)))
            {
                // Each pass overwrites Y, so the last device in Items order decides the position,
                // plus a 1-unit gap: after devices 20 high at Y 0 and 30 high at Y 21, the next
                // one goes to Y 52.
                position.Y = item.Position.Y + item.Height + 1f;
                width = Math.Max(width, item.Width);
            }

            // 位置と大きさを適用
            device.Position = position;
            Items.Add(device);
            // Height is replaced, not added to, so the 50 by 50 default is lost after the first
            // device; continuing the example, a 10-high device gives Height 62.
            Height = position.Y + device.Height;
            Width = width;
        }

        // <summary>
        // モジュール内のデバイスから配置順にリストを返す
        // </summary>
        public List<ClsDeviceDiagram> GetDevices()
        {
            List<ClsDeviceDiagram> ret = new List<ClsDeviceDiagram>();

            // Items keeps the order AddDevice stacked them in, so the list runs top to bottom.
            foreach (ClsDeviceDiagram item in Items.Where(value => (value is ClsDeviceDiagram)))
            {
                ret.Add(item);
            }

            return ret;
        }

        // <summary>
        // ステータス表示用アイコン生成
        // </summary>
        // <param name="x">x座標</param>
        // <param name="y">y座標</param>
        protected DiagramImage CreateStateIconBox(float x, float y)
        {
            // IconState searches for this tag, so the returned image is the one it updates.
            return CreateStateImage(x, y, C_MODULE_ICON_TAG);
        }

        // <summary>
        // タイトルラベル生成
        // </summary>
        // <param name="x">X座標</param>
        // <param name="y">Y座標</param>
        // <param name="width">幅</param>
        // <param name="height">高さ</param>
        // <param name="angle">角度</param>
        protected DiagramItem CreateTitleLabel(float x, float y, float width, float height, float angle)
        {
            // The tag lets UpdateTitleLabel find the label; the explicit cast throws if
            // CreateModuleLabel returns something other than a DiagramItem.
            DiagramItem titleLabel = (DiagramItem)CreateModuleLabel(x, y, width, height, angle, C_MODULE_TITLE_TAG);
            titleLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            titleLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;

            return titleLabel;
        }

        // <summary>
        // 初期化
        // </summary>
        private void Initialize()
        {
            // メンバ変数の初期化
            mModuleName = string.Empty;
            // Fields are assigned directly rather than through the setters, which search Items, so
            // no title, icon or colour update runs before any child exists.
            ModuleType = E_MODULE_TYPES.E_NONE;
            mIconState = E_MODULE_ICON_STATE.E_NONE;
            // Each module gets its own list; subclass Initialize methods add to it after this has
            // run.
            ConnectionTerminals = new List<ClsConnectionTerminal>();
            mModuleColor = E_MODULE_COLOR.E_BLACK;
            mSelected = false;
            IsRegistered = false;

            // モジュールキーの初期設定
            ModuleKey = Guid.NewGuid().ToString();

            // 固定設定
            Width = 50f;
            // Only a starting size; AddDevice replaces both values from the device stack.
            Height = 50f;

            // 操作制限の設定
            CanAttachConnectorBeginPoint = false;
            // Only moving and selecting stay enabled; connectors cannot attach to the module, and
            // editing, resizing, rotating, deleting and copying are switched off.
            CanAttachConnectorEndPoint = false;
            CanChangeParent = false;
            CanEdit = false;
            CanHideSubordinates = false;
            CanResize = false;
            CanRotate = false;
            CanSnapToOtherItems = false;
            CanSnapToThisItem = false;
            CanDelete = false;
            CanDeleteWithoutParent = false;
            CanCopy = false;
            CanCopyWithoutParent = false;
            CanMove = true;
            // The module moves as a whole while its children keep their stacked positions.
            ItemsCanMove = false;
            CanSelect = true;

            // 最小サイズの設定
            MinHeight = 1f;
            MinWidth = 1f;

            // AppearanceObjectの設定
            Appearance.BackColor = Color.Transparent;
            // Background and border stay invisible until Selected sets a background colour.
            Appearance.BorderColor = Color.Transparent;
            Appearance.BorderSize = 0;
        }

        // <summary>
        // タイトルラベルの内容更新
        // </summary>
        private void UpdateTitleLabel()
        {
            // アイテムリストを回して該当を更新
            foreach (DiagramItem item in Items)
            {
                // タイトルタグを持つDiagramShapeであれば内容を更新して返す
                if (item is DiagramShape && item.Tag != null && item.Tag.ToString() == C_MODULE_TITLE_TAG)
                {
                    (item as DiagramShape).Content = ModuleName;
                    // Only the first title-tagged shape is updated; with none, the name is stored
                    // but not shown.
                    return;
                }
            }
        }

        // <summary>
        // 図形の色を変更
        // </summary>
        // <param name="color">モジュール表示色区分</param>
        private void ChangeShapeColor(E_MODULE_COLOR color)
        {
            // 適用する色の図形の拡張子を取得
            string colorStr = string.Empty;
            // A value outside the two members leaves colorStr at its initial value.
            switch (color)
            {
                case E_MODULE_COLOR.E_BLACK: colorStr = C_SHAPE_EXTENSION_BLACK;
                    break;
                case E_MODULE_COLOR.E_BLUE: colorStr = C_SHAPE_EXTENSION_BLUE;
                    break;
            }

            foreach (DiagramItem item in Items)
            {
                // 図形を変更
                ClsDeviceDiagram deviceItem = item as ClsDeviceDiagram;
                // Title labels and icons give null from the as-cast and are skipped.
                if(deviceItem != null)
                {
                    deviceItem.ShapeSubID = colorStr;
                }
            }
        }

        // <summary>
        // モジュールの表示色区分
        // </summary>
        public enum E_MODULE_COLOR
        {
            /// <summary>
            /// ChangeShapeColor maps each member to a ShapeSubID suffix.
            /// </summary>
            E_BLACK = 0,        // 黒色
            E_BLUE = 1,         // 青色
        }

        // <summary>
        // モジュールアイコン
        // </summary>
        public enum E_MODULE_ICON_STATE
        {
            /// <summary>
            /// IconState maps these to the picture of the tagged icon items.
            /// </summary>
            E_NONE = 0,               // 無し
            E_CRITICAL = 1,           // 重大
            E_EXCLAMATION = 2,        // 警告
            E_INFORMATION = 3,        // 情報
        }
    }
}
