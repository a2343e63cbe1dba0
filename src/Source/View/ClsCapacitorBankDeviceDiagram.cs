/*
 * Draws a capacitor bank as a device tile 30 units tall. A lead runs from the top edge to two
 * horizontal plates 4 units apart, and a short lead continues down to a narrower bar. DrawSymbol
 * does not call the base, so the default square and full centre line are not drawn.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// コンデンサバンク描画クラス
    /// </summary>
    public class ClsCapacitorBankDeviceDiagram : ClsDeviceDiagram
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
        public ClsCapacitorBankDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsCapacitorBankDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_CAPACITOR_BANK, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// コンデンサの記号(2枚の極板)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            float cx = Width / 2f;
            float cy = Height / 2f;
            DrawVerticalLine(graphics, pen, 0f, cy - 2f);
            graphics.DrawLine(pen, cx - 8f, cy - 2f, cx + 8f, cy - 2f);
            graphics.DrawLine(pen, cx - 8f, cy + 2f, cx + 8f, cy + 2f);
            // With height 30, cy is 15. The upper lead spans 0 to 13, the plates sit at 13 and 17,
            // the lower lead spans 17 to 23, and the 10-wide bar sits at 23, leaving the bottom 7
            // units empty.
            DrawVerticalLine(graphics, pen, cy + 2f, cy + 8f);
            graphics.DrawLine(pen, cx - 5f, cy + 8f, cx + 5f, cy + 8f);
        }

        #endregion
    }
}
