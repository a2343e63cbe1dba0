/*
 * Base for module and device shapes, built on the DevExpress DiagramContainer, which starts with a
 * transparent background. It provides factory helpers for state-image and label child items. Each
 * helper sets the item's position, size and tag, then passes it through SetFixedItem. SetFixedItem
 * turns off moving, resizing, rotating, editing, copying, deleting, reparenting, snapping and
 * connector attachment.
 */
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 図形基底クラス(モジュール・デバイスの描画クラスの基底)
    /// </summary>
    public class ClsDiagramBase : DiagramContainer
    {
        #region 定数

        /// <summary>
        /// 選択時の背景色
        /// </summary>
        public static readonly Color C_SELECT_COLOR = Color.FromArgb(255, 204, 228, 255);

        /// <summary>
        /// 未選択時の背景色
        /// </summary>
        public static readonly Color C_UNSELECT_COLOR = Color.Transparent;

        /// <summary>
        /// 状態アイコンの大きさ
        /// </summary>
        protected const float C_STATE_IMAGE_SIZE = 16f;

        /// <summary>
        /// 図形の文字の大きさ(ポイント)
        /// </summary>
        protected const float C_LABEL_FONT_SIZE = 7f;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsDiagramBase() : base()
        {
            Appearance.BackColor = C_UNSELECT_COLOR;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 状態表示用の画像項目を生成する(画像は未設定)。
        /// </summary>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>画像項目</returns>
        protected DiagramImage CreateStateImage(float x, float y, string tag)
        {
            DiagramImage image = new DiagramImage();
            image.Position = new PointFloat(x, y);
            image.Width = C_STATE_IMAGE_SIZE;
            image.Height = C_STATE_IMAGE_SIZE;
            image.Tag = tag;
            // The item starts with no image, so nothing shows until one is assigned. The tag is
            // what tells it apart from the other child items.
            image.Image = null;
            SetFixedItem(image);
            return image;
        }

        /// <summary>
        /// ラベル(文字列図形)を生成する。
        /// </summary>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        /// <param name="angle">回転角(度)</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>ラベル図形</returns>
        protected DiagramShape CreateModuleLabel(float x, float y, float width, float height, float angle, string tag)
        {
            DiagramShape label = new DiagramShape();
            label.Position = new PointFloat(x, y);
            label.Width = width;
            label.Height = height;
            label.Angle = angle;
            label.Tag = tag;
            // Empty text, transparent fill and no border mean the label is invisible until text is
            // assigned.
            label.Content = string.Empty;
            label.Appearance.BackColor = Color.Transparent;
            label.Appearance.BorderColor = Color.Transparent;
            label.Appearance.BorderSize = 0;
            // Each label gets its own 7-point sans-serif Font instance.
            label.Appearance.Font = new Font(FontFamily.GenericSansSerif, C_LABEL_FONT_SIZE);
            SetFixedItem(label);
            return label;
        }

        /// <summary>
        /// 親と一緒にだけ動く子項目の操作制限を設定する。
        /// </summary>
        /// <param name="item">子項目</param>
        protected static void SetFixedItem(DiagramItem item)
        {
            // Every flag here is set false, and none is set true. Selection is not touched.
            item.CanMove = false;
            item.CanResize = false;
            item.CanRotate = false;
            item.CanEdit = false;
            item.CanCopy = false;
            item.CanDelete = false;
            item.CanChangeParent = false;
            item.CanSnapToOtherItems = false;
            item.CanSnapToThisItem = false;
            // Blocking both connector ends keeps diagram connectors from attaching to these child
            // items.
            item.CanAttachConnectorBeginPoint = false;
            item.CanAttachConnectorEndPoint = false;
        }

        #endregion
    }
}
