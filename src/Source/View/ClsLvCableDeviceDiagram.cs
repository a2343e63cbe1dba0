/*
 * Draws the LV cable in a 70-unit-high cell through the base cable helper. The number of strokes
 * comes from the shape ID: it is the digit right after the LV_CABLE prefix, 2 for a 1PN variant,
 * and 3 when the ID does not match that form.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// LVケーブル描画クラス
    /// </summary>
    public class ClsLvCableDeviceDiagram : ClsDeviceDiagram
    {
        #region 定数

        /// <summary>
        /// 高さ
        /// </summary>
        private const float C_HEIGHT = 70f;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsLvCableDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsLvCableDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_LV_CABLE, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// ケーブルの記号(中心線と線数の斜線)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            DrawCableSymbol(graphics, pen, GetLineCount());
        }

        /// <summary>
        /// 図形ID(LV_CABLE4PTNS など)から線数を得る。
        /// </summary>
        private int GetLineCount()
        {
            const string prefix = "LV_CABLE";
            int count = 3;
            // All three tests must pass before the character is read. A shape ID that is exactly
            // the prefix, or whose next character is not a digit, keeps the default of 3.
            if (ShapeID.StartsWith(prefix) && ShapeID.Length > prefix.Length && char.IsDigit(ShapeID[prefix.Length]))
            {
                // Turns one digit character into its value. For example, LV_CABLE4PTNS gives '4' -
                // '0' = 4. Only one digit is read, so LV_CABLE12 gives 1.
                count = ShapeID[prefix.Length] - '0';
                // "1PN" は相線と中性線の 2 本
                if (ShapeID.Substring(prefix.Length).StartsWith("1PN"))
                {
                    // For example, LV_CABLE1PN first gets 1 from its digit, which this line then
                    // replaces with 2.
                    count = 2;
                }
            }
            return count;
        }

        #endregion
    }
}
