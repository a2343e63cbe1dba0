/*
 * Draws the generator symbol in a 42-unit-high cell. A 22-unit circle sits near the top with the
 * letter G centred in it, and a line runs from the circle's bottom to the cell's bottom edge.
 * Unlike the load symbol, nothing is drawn above the circle.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 発電機描画クラス
    /// </summary>
    public class ClsGeneratorDeviceDiagram : ClsDeviceDiagram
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
        public ClsGeneratorDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsGeneratorDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_GENERATOR, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// 発電機の記号(G の円)と下への線を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            float cx = Width / 2f;
            // The circle spans y 2 to 24 and is centred horizontally on cx.
            graphics.DrawEllipse(pen, cx - 11f, 2f, 22f, 22f);
            // The text uses the circle's own bounding rectangle, so the G sits centred inside the
            // circle.
            DrawCenteredText(graphics, "G", brush, new RectangleF(cx - 11f, 2f, 22f, 22f));
            // The line starts at 24, the circle's bottom, and runs to Height (42), which is the
            // cell's bottom edge.
            DrawVerticalLine(graphics, pen, 24f, Height);
        }

        #endregion
    }
}
