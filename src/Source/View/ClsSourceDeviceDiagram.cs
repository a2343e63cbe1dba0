/*
 * Draws the power-source symbol in a 56-unit-high cell. An 18-unit circle at the top holds a
 * centred tilde, and a single line runs from the circle down to the bottom edge. Nothing is drawn
 * above the circle.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 電源描画クラス
    /// </summary>
    public class ClsSourceDeviceDiagram : ClsDeviceDiagram
    {
        #region 定数

        /// <summary>
        /// 高さ
        /// </summary>
        private const float C_HEIGHT = 56f;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsSourceDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsSourceDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_SOURCE, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// 電源の記号(~ の円)と下への線を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            float cx = Width / 2f;
            // The circle spans y 2 to 20 and is centred horizontally on cx.
            graphics.DrawEllipse(pen, cx - 9f, 2f, 18f, 18f);
            // The tilde shares the circle's bounding rectangle, so it is centred inside the
            // circle.
            DrawCenteredText(graphics, "~", brush, new RectangleF(cx - 9f, 2f, 18f, 18f));
            // The line starts at 20, the circle's bottom, and runs to Height (56), so it is 36
            // long.
            DrawVerticalLine(graphics, pen, 20f, Height);
        }

        #endregion
    }
}
