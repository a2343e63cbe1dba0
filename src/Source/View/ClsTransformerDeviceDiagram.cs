/*
 * Draws the transformer symbol in a 56-unit-high cell. Two 18-unit circles overlap, stacked about
 * the centre. One lead runs from the top edge to the upper circle, and another from the lower
 * circle to the bottom edge.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 変圧器描画クラス
    /// </summary>
    public class ClsTransformerDeviceDiagram : ClsDeviceDiagram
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
        public ClsTransformerDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsTransformerDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_TRANSFORMER, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// 変圧器の記号(重なった 2 つの円)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            float cx = Width / 2f;
            float cy = Height / 2f;
            // With Height 56, cy is 28, so the lead runs from 0 to 13, the top of the upper
            // circle.
            DrawVerticalLine(graphics, pen, 0f, cy - 15f);
            graphics.DrawEllipse(pen, cx - 9f, cy - 15f, 18f, 18f);
            // The lower circle starts 12 units below the upper one, so they overlap by 6: the
            // upper spans 13 to 31 and the lower 25 to 43.
            graphics.DrawEllipse(pen, cx - 9f, cy - 3f, 18f, 18f);
            // The lower lead starts at 43, the lower circle's bottom.
            DrawVerticalLine(graphics, pen, cy + 15f, Height);
        }

        #endregion
    }
}
