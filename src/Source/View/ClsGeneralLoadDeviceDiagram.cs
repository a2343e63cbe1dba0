/*
 * Draws the general-load symbol in a cell of the shared device width and 42 units high. A lead
 * runs from the top edge down to a filled triangle that points down at the cell's centre. The
 * parameterless constructor passes an empty key and shape ID.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 一般負荷描画クラス
    /// </summary>
    public class ClsGeneralLoadDeviceDiagram : ClsDeviceDiagram
    {
        #region 定数

        /// <summary>
        /// 高さ
        /// </summary>
        private const float C_HEIGHT = 42f;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsGeneralLoadDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsGeneralLoadDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_GENERAL_LOAD, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// 負荷の記号(下向きの三角)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            float cx = Width / 2f;
            float cy = Height / 2f;
            // The lead stops at cy - 4, the triangle's top edge, so the two meet. With Height 42,
            // cy is 21 and the lead runs from 0 to 17.
            DrawVerticalLine(graphics, pen, 0f, cy - 4f);
            // The triangle is 12 wide (cx ± 6) and 10 tall, with its apex at cy + 6 = 27 for
            // Height 42. No line leaves its bottom.
            graphics.FillPolygon(brush, new PointF[] { new PointF(cx - 6f, cy - 4f), new PointF(cx + 6f, cy - 4f), new PointF(cx, cy + 6f) });
        }

        #endregion
    }
}
