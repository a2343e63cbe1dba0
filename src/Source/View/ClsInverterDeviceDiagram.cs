/*
 * Draws the inverter symbol in a 36-unit-high cell. It has a lead from the top edge, an 18-unit
 * square centred in the cell with one diagonal, and a lead from the square down to the bottom
 * edge.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// インバーター描画クラス
    /// </summary>
    public class ClsInverterDeviceDiagram : ClsDeviceDiagram
    {
        #region 定数

        /// <summary>
        /// 高さ
        /// </summary>
        private const float C_HEIGHT = 36f;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsInverterDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsInverterDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_INVERTER, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// インバーターの記号(対角線入りの四角)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            float cx = Width / 2f;
            float cy = Height / 2f;
            // With Height 36, cy is 18, so the upper lead runs from 0 to 9, the top of the square.
            DrawVerticalLine(graphics, pen, 0f, cy - 9f);
            graphics.DrawRectangle(pen, cx - 9f, cy - 9f, 18f, 18f);
            // The diagonal runs from the square's bottom-left corner (cx - 9, cy + 9) to its
            // top-right corner (cx + 9, cy - 9).
            graphics.DrawLine(pen, cx - 9f, cy + 9f, cx + 9f, cy - 9f);
            // The lower lead runs from the square's bottom at y 27 down to 36.
            DrawVerticalLine(graphics, pen, cy + 9f, Height);
        }

        #endregion
    }
}
