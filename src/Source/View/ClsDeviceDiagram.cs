/*
 * Base tile for the devices stacked inside a module. The constructor fixes the type, key, shape ID
 * and size, and locks the tile so it moves only with its parent. On each repaint, DrawContent
 * fills the selection colour when the tile is selected, picks blue or black from ShapeSubID, then
 * calls the virtual DrawSymbol and DrawTexts with one pen and brush that are disposed afterwards.
 * Subclasses override those two methods and reuse the protected helpers for centre lines, cable
 * ticks and centred text. The display properties are serialized, turn null into empty, and call
 * Invalidate on change.
 */
using DevExpress.Utils.Serializing;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TelroVia.Source.View
{
    /// <summary>
    /// デバイス描画クラス(モジュール内に縦に積まれる機器の図形)。
    /// 中心線上に機器の記号を描き、右側に機器名と表示内容を描く。
    /// </summary>
    public class ClsDeviceDiagram : ClsDiagramBase
    {
        #region 定数

        /// <summary>
        /// 縦置きデバイスの標準の幅
        /// </summary>
        protected const float C_DEVICE_WIDTH = 40f;

        /// <summary>
        /// 縦置きデバイスの標準の高さ
        /// </summary>
        protected const float C_DEVICE_HEIGHT = 36f;

        /// <summary>
        /// 青色表示の図形IDの拡張子
        /// </summary>
        private const string C_SHAPE_EXTENSION_BLUE = "-B";

        /// <summary>
        /// 選択時のデバイス背景色
        /// </summary>
        private static readonly Color C_DEVICE_SELECT_COLOR = Color.FromArgb(255, 255, 214, 153);

        /// <summary>
        /// 文字のフォント
        /// </summary>
        private static readonly Font C_TEXT_FONT = new Font(FontFamily.GenericSansSerif, 6.5f);

        #endregion

        #region プロパティ

        /// <summary>
        /// デバイスキー
        /// </summary>
        [XtraSerializableProperty]
        public string DeviceKey { get; set; }

        /// <summary>
        /// デバイスの種類(クラスで決まる)
        /// </summary>
        public E_DEVICE_TYPES DeviceType { get; private set; }

        /// <summary>
        /// 図形ID
        /// </summary>
        [XtraSerializableProperty]
        public string ShapeID
        {
            get { return mShapeID; }
            // Turning null into empty means DrawContent and the subclasses' shape-ID tests never
            // compare against null.
            set { mShapeID = value ?? string.Empty; Invalidate(); }
        }
        private string mShapeID = string.Empty;

        /// <summary>
        /// 図形IDの拡張子(""=黒、"-B"=青)
        /// </summary>
        [XtraSerializableProperty]
        public string ShapeSubID
        {
            get { return mShapeSubID; }
            set { mShapeSubID = value ?? string.Empty; Invalidate(); }
        }
        private string mShapeSubID = string.Empty;

        /// <summary>
        /// 表示名
        /// </summary>
        [XtraSerializableProperty]
        public string DeviceName
        {
            get { return mDeviceName; }
            set { mDeviceName = value ?? string.Empty; Invalidate(); }
        }
        private string mDeviceName = string.Empty;

        /// <summary>
        /// 表示内容(設定値・選定結果・計算結果)
        /// </summary>
        [XtraSerializableProperty]
        public string DeviceContent
        {
            get { return mDeviceContent; }
            set { mDeviceContent = value ?? string.Empty; Invalidate(); }
        }
        private string mDeviceContent = string.Empty;

        /// <summary>
        /// 選択(True) or 未選択(False)
        /// </summary>
        [XtraSerializableProperty]
        public bool Selected
        {
            get { return mSelected; }
            set { mSelected = value; Invalidate(); }
        }
        private bool mSelected;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsDeviceDiagram() : this(E_DEVICE_TYPES.E_NONE, string.Empty, string.Empty, C_DEVICE_WIDTH, C_DEVICE_HEIGHT)
        {
        }

        /// <summary>
        /// コンストラクタ(派生クラス用)
        /// </summary>
        /// <param name="type">デバイスの種類</param>
        /// <param name="deviceKey">デバイスキー</param>
        /// <param name="shapeID">図形ID</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        protected ClsDeviceDiagram(E_DEVICE_TYPES type, string deviceKey, string shapeID, float width, float height) : base()
        {
            DeviceType = type;
            DeviceKey = deviceKey ?? string.Empty;
            // Fields are set directly rather than through the properties, so construction does not
            // call Invalidate.
            mShapeID = shapeID ?? string.Empty;
            // Each subclass passes its own size. The parameterless constructor uses 40×36.
            Width = width;
            Height = height;

            // デバイスはモジュールと一緒にだけ動く
            SetFixedItem(this);
            // Together with SetFixedItem, these settings stop the tile and its children from being
            // moved or altered on their own. CanSelect stays true, so the tile can still be
            // picked.
            CanHideSubordinates = false;
            ItemsCanMove = false;
            CanSelect = true;
            MinWidth = 1f;
            MinHeight = 1f;
            // The border is transparent and zero-width, so only what DrawContent paints is
            // visible.
            Appearance.BorderColor = Color.Transparent;
            Appearance.BorderSize = 0;
        }

        #endregion

        #region 描画

        /// <summary>
        /// デバイスを描画する(背景・記号・文字)。
        /// </summary>
        /// <param name="graphics">描画先(原点はデバイスの左上)</param>
        protected override void DrawContent(Graphics graphics)
        {
            // The whole tile is filled first so that the symbol and text paint over the highlight.
            if (mSelected)
            {
                using (SolidBrush brush = new SolidBrush(C_DEVICE_SELECT_COLOR))
                {
                    graphics.FillRectangle(brush, 0f, 0f, Width, Height);
                }
            }

            // This is an exact match on "-B". Any other suffix, including empty, draws black.
            Color color = mShapeSubID == C_SHAPE_EXTENSION_BLUE ? Color.Blue : Color.Black;
            using (Pen pen = new Pen(color, 1.2f))
            using (SolidBrush brush = new SolidBrush(color))
            {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                // Symbol first, then text. Both methods share this pen and brush, which are
                // disposed once both return.
                DrawSymbol(graphics, pen, brush);
                DrawTexts(graphics, brush);
            }
        }

        /// <summary>
        /// 機器の記号を描く。既定は中心線と四角。
        /// </summary>
        /// <param name="graphics">描画先</param>
        /// <param name="pen">線</param>
        /// <param name="brush">塗り・文字</param>
        protected virtual void DrawSymbol(Graphics graphics, Pen pen, Brush brush)
        {
            float cx = Width / 2f;
            float cy = Height / 2f;
            // For a 40×36 tile the lines run from y 0 to 12 and from y 24 to 36, and the square
            // spans x 14 to 26.
            DrawVerticalLine(graphics, pen, 0f, cy - 6f);
            graphics.DrawRectangle(pen, cx - 6f, cy - 6f, 12f, 12f);
            DrawVerticalLine(graphics, pen, cy + 6f, Height);
        }

        /// <summary>
        /// 表示内容(機器名から始まる)を記号の右側に描く。表示内容がないときは機器名だけを描く。
        /// </summary>
        /// <param name="graphics">描画先</param>
        /// <param name="brush">文字の色</param>
        protected virtual void DrawTexts(Graphics graphics, Brush brush)
        {
            // Content takes precedence. The name is used only when content is null or empty, and
            // nothing is drawn when both are.
            string text = string.IsNullOrEmpty(mDeviceContent) ? mDeviceName : mDeviceContent;
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
            {
                // The text starts 11 units right of the centre line (x 31 for width 40) and 1 unit
                // down. NoWrap keeps long text on one line.
                graphics.DrawString(text, C_TEXT_FONT, brush, new PointF(Width / 2f + 11f, 1f), format);
            }
        }

        /// <summary>
        /// 中心の縦線を描く。
        /// </summary>
        protected void DrawVerticalLine(Graphics graphics, Pen pen, float y1, float y2)
        {
            graphics.DrawLine(pen, Width / 2f, y1, Width / 2f, y2);
        }

        /// <summary>
        /// ケーブルの記号(中心線と線の本数を表す斜線)を描く。
        /// </summary>
        protected void DrawCableSymbol(Graphics graphics, Pen pen, int count)
        {
            float cx = Width / 2f;
            float cy = Height / 2f;
            DrawVerticalLine(graphics, pen, 0f, Height);
            for (int i = 0; i < count; i++)
            {
                // Ticks are 4 units apart and centred on cy. For count 3 and cy 18 they sit at y
                // 14, 18 and 22, each an 8-wide slash rising to the right. A count of 0 or less
                // draws only the line.
                float y = cy - (count - 1) * 2f + i * 4f;
                graphics.DrawLine(pen, cx - 4f, y + 2f, cx + 4f, y - 2f);
            }
        }

        /// <summary>
        /// 中心に文字を描く。
        /// </summary>
        protected static void DrawCenteredText(Graphics graphics, string text, Brush brush, RectangleF bounds)
        {
            using (StringFormat format = new StringFormat())
            {
                // The text is centred both ways in bounds. This default format allows wrapping,
                // unlike the one in DrawTexts.
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                graphics.DrawString(text, C_TEXT_FONT, brush, bounds, format);
            }
        }

        #endregion
    }
}
