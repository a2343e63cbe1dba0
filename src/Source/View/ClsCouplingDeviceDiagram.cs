/*
 * Draws a coupling as a breaker laid on its side in a 60×24 tile. A horizontal line passes through
 * a crossed square, the S/C breaking mark sits under the square, and the content text goes in a
 * wide box below the tile. The breaker's cross and mark helpers are reused, but the base
 * DrawSymbol is not called, so no vertical centre line is drawn.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// カップリング描画クラス(遮断器の横置き)
    /// </summary>
    public class ClsCouplingDeviceDiagram : ClsBreakerDeviceDiagram
    {
        #region 定数

        /// <summary>
        /// 高さ
        /// </summary>
        private const float C_HEIGHT = 24f;

        /// <summary>
        /// 幅(横置き)
        /// </summary>
        private const float C_WIDTH = 60f;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsCouplingDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsCouplingDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_COUPLING, deviceKey, shapeID, C_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// カップリングの記号(横線上の×印の四角)と協調遮断の印を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            float cx = Width / 2f;
            float cy = Height / 2f;
            graphics.DrawLine(pen, 0f, cy, cx - 6f, cy);
            graphics.DrawRectangle(pen, cx - 6f, cy - 6f, 12f, 12f);
            DrawCross(graphics, pen);
            graphics.DrawLine(pen, cx + 6f, cy, Width, cy);
            // With a 60×24 tile the square spans x 24 to 36 and y 6 to 18. The mark box spans x 20
            // to 40 and y 18 to 30, overhanging the bottom edge.
            DrawBreakingMark(graphics, brush, new RectangleF(cx - 10f, cy + 6f, 20f, 12f));
        }

        /// <summary>
        /// 横置きなので文字は記号の下に描く。
        /// </summary>
        protected override void DrawTexts(Graphics graphics, Brush brush)
        {
            if (!string.IsNullOrEmpty(DeviceContent))
            {
                // Only content is drawn, never the device name alone. The box reaches 30 units
                // past each side and 70 units below the tile's bottom edge.
                DrawCenteredText(graphics, DeviceContent, brush, new RectangleF(-30f, Height, Width + 60f, 70f));
            }
        }

        #endregion
    }
}
