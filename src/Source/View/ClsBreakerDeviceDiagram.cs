/*
 * Draws a circuit breaker as a device tile 70 units tall. The tile shows the base class's centre
 * line and square, an X inside the square, and, left of the square, a text mark for selective (S)
 * and/or cascade (C) breaking. Both flags are serialized with the diagram, and each setter calls
 * Invalidate so the mark is redrawn. The protected constructor lets derived tiles such as the
 * coupling pick their own device type and size while reusing the cross and mark helpers.
 */
using System.Drawing;
using DevExpress.Utils.Serializing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 遮断器描画クラス
    /// </summary>
    public class ClsBreakerDeviceDiagram : ClsDeviceDiagram
    {
        #region 定数

        /// <summary>
        /// 高さ
        /// </summary>
        private const float C_HEIGHT = 70f;

        #endregion

        #region プロパティ

        /// <summary>
        /// 選択遮断の表示
        /// </summary>
        [XtraSerializableProperty]
        public bool Selectived
        {
            get { return mSelectived; }
            // The value is stored before Invalidate is called, so the repaint that Invalidate
            // requests reads the new flag.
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
        public ClsBreakerDeviceDiagram() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        public ClsBreakerDeviceDiagram(string deviceKey, string shapeID)
            : this(E_DEVICE_TYPES.E_BREAKER, deviceKey, shapeID, C_DEVICE_WIDTH, C_HEIGHT)
        {
        }

        /// <summary>
        /// コンストラクタ(派生クラス用)
        /// </summary>
        protected ClsBreakerDeviceDiagram(E_DEVICE_TYPES type, string deviceKey, string shapeID, float width, float height)
            : base(type, deviceKey, shapeID, width, height)
        {
        }

        #endregion

        #region 描画

        /// <summary>
        /// 遮断器の記号(中心線上の×印の四角)と協調遮断の印(記号の左)を描く。
        /// </summary>
        protected override void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            base.DrawSymbol(graphics, pen, brush);
            DrawCross(graphics, pen);
            // The mark box is 12 units wide and ends 10 units left of centre, clear of the square.
            // For width 40 and height 70 it spans x −2 to 10 and y 28 to 42, and the square spans
            // x 14 to 26.
            DrawBreakingMark(graphics, brush, new RectangleF(Width / 2f - 22f, Height / 2f - 7f, 12f, 14f));
        }

        /// <summary>
        /// 中心の四角に×印を描く。
        /// </summary>
        protected void DrawCross(Graphics graphics, Pen pen)
        {
            float cx = Width / 2f;
            float cy = Height / 2f;
            // The two diagonals run corner to corner of the 12×12 square centred on (cx, cy),
            // which the base DrawSymbol draws.
            graphics.DrawLine(pen, cx - 6f, cy - 6f, cx + 6f, cy + 6f);
            graphics.DrawLine(pen, cx - 6f, cy + 6f, cx + 6f, cy - 6f);
        }

        /// <summary>
        /// 協調遮断の印(選択遮断: S、カスケード遮断: C)を描く。
        /// </summary>
        protected void DrawBreakingMark(Graphics graphics, Brush brush, RectangleF bounds)
        {
            // If both flags are set the mark is "SC". If neither is set the mark is empty and
            // nothing is drawn.
            string mark = (Selectived ? "S" : string.Empty) + (Cascaded ? "C" : string.Empty);
            if (mark.Length > 0)
            {
                DrawCenteredText(graphics, mark, brush, bounds);
            }
        }

        #endregion
    }
}
