/*
 * Draws the contactor symbol in a 42-unit-high cell. It has a lead from the top, a contact blade
 * slanting from the lower lead's top up to the left, a small arc around the upper lead's end, and
 * a lead from below the blade to the bottom edge.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 電磁接触器描画クラス
    /// </summary>
    public class ClsMcDeviceDiagram : ClsDeviceDiagram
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
        public ClsMcDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsMcDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_MC, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// 接触器の記号(開閉接点と半円)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            float cx = Width / 2f;
            float cy = Height / 2f;
            DrawVerticalLine(graphics, pen, 0f, cy - 6f);
            // With cy 21, the blade runs from (cx, 27) up to (cx - 7, 15). It leaves a gap beside
            // the upper lead's end at (cx, 15).
            graphics.DrawLine(pen, cx, cy + 6f, cx - 7f, cy - 6f);
            // The arc's box spans y 12 to 18. GDI+ sweeps angles clockwise from the right, so 0 to
            // 180 degrees draws the lower half, below the upper lead's end at y 15.
            graphics.DrawArc(pen, cx - 3f, cy - 9f, 6f, 6f, 0f, 180f);
            DrawVerticalLine(graphics, pen, cy + 6f, Height);
        }

        #endregion
    }
}
