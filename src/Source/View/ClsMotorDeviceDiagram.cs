/*
 * Draws the motor symbol in a 42-unit-high cell. A lead runs from the top edge down to a 22-unit
 * circle near the bottom with M centred in it. Positions are measured from Height, so the circle
 * stays at the bottom if the height constant changes.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 電動機描画クラス
    /// </summary>
    public class ClsMotorDeviceDiagram : ClsDeviceDiagram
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
        public ClsMotorDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsMotorDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_MOTOR, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// 電動機の記号(上からの線と M の円)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            float cx = Width / 2f;
            // The lead ends at Height - 24 = 18, which is the circle's top.
            DrawVerticalLine(graphics, pen, 0f, Height - 24f);
            // The circle spans y 18 to 40, which leaves 2 units below it. This mirrors the
            // generator's 2-unit margin at the top.
            graphics.DrawEllipse(pen, cx - 11f, Height - 24f, 22f, 22f);
            DrawCenteredText(graphics, "M", brush, new RectangleF(cx - 11f, Height - 24f, 22f, 22f));
        }

        #endregion
    }
}
