/*
 * Draws the MV cable in a short 24-unit-high cell. A fixed count of three is passed to the base
 * class's cable helper, and the shape ID is not consulted.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// MVケーブル描画クラス
    /// </summary>
    public class ClsMvCableDeviceDiagram : ClsDeviceDiagram
    {
        #region 定数

        /// <summary>
        /// 高さ
        /// </summary>
        private const float C_HEIGHT = 24f;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsMvCableDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsMvCableDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_MV_CABLE, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// 高圧ケーブルの記号(中心線と 3 本の斜線)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            // This is the same call as in the inverter cable. Only the cell height differs between
            // the two.
            DrawCableSymbol(graphics, pen, 3);
        }

        #endregion
    }
}
