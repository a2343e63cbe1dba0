/*
 * Draws the MV component as the base class's default device drawing, plus a 6-unit filled square
 * at the centre of a 30-unit-high cell.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// MV機器描画クラス
    /// </summary>
    public class ClsMvComponentDeviceDiagram : ClsDeviceDiagram
    {
        #region 定数

        /// <summary>
        /// 高さ
        /// </summary>
        private const float C_HEIGHT = 30f;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsMvComponentDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsMvComponentDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_MV_COMPONENT, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// 高圧機器の記号(中心線上の塗り四角)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            // Keeps the base drawing, which the summary calls the centre line, so the square is
            // painted on top of it. Without this call, the square would be drawn alone.
            base.DrawSymbol(graphics, pen, brush);
            // The square spans cx ± 3 and cy ± 3, which is y 12 to 18 for Height 30.
            graphics.FillRectangle(brush, Width / 2f - 3f, Height / 2f - 3f, 6f, 6f);
        }

        #endregion
    }
}
