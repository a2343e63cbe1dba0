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
            DrawVerticalLine(graphics, pen, 0f, Height);
            DrawTicks(graphics, pen, 3);
        }

        /// <summary>
        /// 線の本数を表す斜線を描く。
        /// </summary>
        private void DrawTicks(Graphics graphics, Pen pen, int count)
        {
            float cx = Width / 2f;
            float cy = Height / 2f;
            for (int i = 0; i < count; i++)
            {
                float y = cy - (count - 1) * 2f + i * 4f;
                graphics.DrawLine(pen, cx - 4f, y + 2f, cx + 4f, y - 2f);
            }
        }

        #endregion
    }
}
