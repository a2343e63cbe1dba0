/*
 * Draws a zero-impedance conductor tile in one of two forms, chosen only by the shape ID. An ID of
 * exactly "ZERO_IMPEDANCE_CONDUCTOR" gives a 400×8 busbar, drawn as a thick horizontal bar with
 * its content text placed below the tile. Any other ID gives a 40×16 vertical piece, drawn as a
 * thick vertical bar with the base class's text. The size is fixed in the constructor from the ID
 * passed in, but drawing re-tests the current ShapeID. Changing ShapeID afterwards therefore
 * changes the drawing but not the size.
 */
using DevExpress.Utils.Serializing;
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 導体(ゼロインピーダンス導体)描画クラス。
    /// 図形ID "ZERO_IMPEDANCE_CONDUCTOR" は横長の母線、"_V2"～"_V4" はフィーダー内の縦の導体。
    /// </summary>
    public class ClsConductorDeviceDiagram : ClsDeviceDiagram
    {
        #region 定数

        /// <summary>
        /// 母線の図形ID
        /// </summary>
        private const string C_SHAPE_BUSBAR = "ZERO_IMPEDANCE_CONDUCTOR";

        /// <summary>
        /// 母線の幅
        /// </summary>
        public const float C_BUSBAR_WIDTH = 400f;

        /// <summary>
        /// 母線の高さ
        /// </summary>
        public const float C_BUSBAR_HEIGHT = 8f;

        /// <summary>
        /// 縦の導体の高さ
        /// </summary>
        private const float C_VERTICAL_HEIGHT = 16f;

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示タイプ(縦の導体の "TYPE1"～"TYPE3"、母線は空)
        /// </summary>
        [XtraSerializableProperty]
        public string DispType
        {
            get { return mDispType; }
            // Null is stored as empty, so the getter never returns null.
            set { mDispType = value ?? string.Empty; Invalidate(); }
        }
        private string mDispType = string.Empty;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsConductorDeviceDiagram() : this(string.Empty, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        /// <param name="dispType">表示タイプ</param>
        public ClsConductorDeviceDiagram(string deviceKey, string shapeID, string dispType)
            : base(E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR, deviceKey, shapeID,
                   IsBusbarShape(shapeID) ? C_BUSBAR_WIDTH : C_DEVICE_WIDTH,
                   IsBusbarShape(shapeID) ? C_BUSBAR_HEIGHT : C_VERTICAL_HEIGHT)
        {
            // The field is written directly rather than through the property, so construction does
            // not call Invalidate.
            mDispType = dispType ?? string.Empty;
        }

        #endregion

        #region 描画

        /// <summary>
        /// 母線は太い横線、縦の導体は太い縦線で描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            if (IsBusbarShape(ShapeID))
            {
                // This is a 4-unit bar centred vertically. With height 8 it covers y 2 to 6 across
                // the full width.
                graphics.FillRectangle(brush, 0f, Height / 2f - 2f, Width, 4f);
            }
            else
            {
                // This is a 3-unit bar centred horizontally. With width 40 it covers x 18.5 to
                // 21.5 over the full height.
                graphics.FillRectangle(brush, Width / 2f - 1.5f, 0f, 3f, Height);
            }
        }

        /// <summary>
        /// 母線の文字は線の下に描く。
        /// </summary>
        protected override void DrawTexts(Graphics graphics, Brush brush)
        {
            // Vertical pieces use the base text, which is the name or content shown right of the
            // line. The busbar shows only content, never the name alone, and shows nothing when
            // content is empty.
            if (!IsBusbarShape(ShapeID))
            {
                base.DrawTexts(graphics, brush);
            }
            else if (!string.IsNullOrEmpty(DeviceContent))
            {
                using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
                using (Font font = new Font(FontFamily.GenericSansSerif, 6.5f))
                {
                    // The text starts at y = Height, just under the 8-unit tile, and 2 units in
                    // from its left edge.
                    graphics.DrawString(DeviceContent, font, brush, new PointF(2f, Height), format);
                }
            }
        }

        /// <summary>
        /// 横長の母線の図形IDか
        /// </summary>
        private static bool IsBusbarShape(string shapeID)
        {
            // This is an exact, case-sensitive match. Null and every other ID count as a vertical
            // piece.
            return shapeID == C_SHAPE_BUSBAR;
        }

        #endregion
    }
}
