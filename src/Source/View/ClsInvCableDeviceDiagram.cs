/*
 * Draws the inverter cable in a 56-unit-high cell of device width. The whole drawing is handed to
 * the base class's cable helper with a fixed count of three.
 */
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// インバーターケーブル描画クラス
    /// </summary>
    public class ClsInvCableDeviceDiagram : ClsDeviceDiagram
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
        public ClsInvCableDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsInvCableDeviceDiagram(string deviceKey, string shapeID)
            : base(E_DEVICE_TYPES.E_INV_CABLE, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// インバーター用ケーブルの記号(中心線と 3 本の斜線)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            // The count is always 3, whatever the shape ID. The LV cable differs: it reads its
            // count from its shape ID.
            DrawCableSymbol(graphics, pen, 3);
        }

        #endregion
    }
}
