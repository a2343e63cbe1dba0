using System.Drawing;
using DevExpress.Utils.Serializing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// カップリング描画クラス
    /// </summary>
    public class ClsCouplingDeviceDiagram : ClsDeviceDiagram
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

        #region プロパティ

        /// <summary>
        /// 選択遮断の表示
        /// </summary>
        [XtraSerializableProperty]
        public bool Selectived
        {
            get { return mSelectived; }
            set { mSelectived = value; Invalidate(); }
        }
        private bool mSelectived;

        /// <summary>
        /// カスケード遮断の表示
        /// </summary>
        [XtraSerializableProperty]
        public bool Cascaded
        {
            get { return mCascaded; }
            set { mCascaded = value; Invalidate(); }
        }
        private bool mCascaded;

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
            graphics.DrawLine(pen, cx - 6f, cy - 6f, cx + 6f, cy + 6f);
            graphics.DrawLine(pen, cx - 6f, cy + 6f, cx + 6f, cy - 6f);
            graphics.DrawLine(pen, cx + 6f, cy, Width, cy);
            string mark = (Selectived ? "S" : string.Empty) + (Cascaded ? "C" : string.Empty);
            if (mark.Length > 0)
            {
                DrawCenteredText(graphics, mark, brush, new RectangleF(cx - 10f, cy + 6f, 20f, 12f));
            }
        }

        /// <summary>
        /// 横置きなので文字は記号の上に描く。
        /// </summary>
        protected override void DrawTexts(Graphics graphics, Brush brush)
        {
            if (!string.IsNullOrEmpty(DeviceContent))
            {
                DrawCenteredText(graphics, DeviceContent, brush, new RectangleF(0f, Height, Width, 24f));
            }
        }

        #endregion
    }
}
