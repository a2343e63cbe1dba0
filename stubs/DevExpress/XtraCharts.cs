// Stand-in for the DevExpress chart control (DevExpress.XtraCharts and its .Native, .Designer.Dialogs, .Printing,
// .UI sub-namespaces, DevExpress.Charts.Native, DevExpress.Charts.Model, DevExpress.ChartRuntime.Events/.UI),
// which no package registry here serves. Only the types and members TelroVia calls, written from how TelroVia
// calls them (shared/reference/devexpress.md §5 "Charts", §6). The chart draws its spline series as lines on
// logarithmic (or linear) axes inside the visual ranges the project sets, with grid lines, axis labels and titles
// and a legend; it hit-tests the lines (ObjectSelected, CalcHitInfo), maps pixels back to values (PointToDiagram),
// zooms with the mouse wheel (Zoom event), pans with the mouse when ScrollingOptions.UseMouse is set, and exports
// a real PNG of what it draws. Styling members (borders, fill, antialiasing, zoom limits...) only store their values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraCharts.Native;

namespace DevExpress.XtraCharts
{
    #region 列挙型

    /// <summary>系列の線種。</summary>
    public enum DashStyle
    {
        Empty = 0,
        Solid = 1,
        Dash = 2,
        Dot = 3,
    }

    /// <summary>系列の表示種別。</summary>
    public enum ViewType
    {
        Spline = 0,
    }

    /// <summary>ズームイベントの種別。</summary>
    public enum ChartZoomEventType
    {
        /// <summary>マウスホイールの手前回し(縮小)。</summary>
        ZoomOut = 0,
        /// <summary>マウスホイールの奥回し(拡大)。プロジェクトはこの種別で拡大する。</summary>
        PanZoom = 1,
    }

    /// <summary>凡例の塗りつぶし方法(外観のみ)。</summary>
    public enum FillMode
    {
        Empty = 0,
        Hatch = 1,
    }

    /// <summary>凡例項目の表示方法(外観のみ)。</summary>
    public enum LegendItemVisibilityMode
    {
        All = 0,
    }

    /// <summary>ペインの並び方向(外観のみ)。</summary>
    public enum PaneLayoutDirection
    {
        Vertical = 0,
        Horizontal = 1,
    }

    #endregion

    #region デリゲート・イベント引数

    /// <summary>ObjectSelected のハンドラ。</summary>
    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);

    /// <summary>CustomDrawSeries のハンドラ。</summary>
    public delegate void CustomDrawSeriesEventHandler(object sender, CustomDrawSeriesEventArgs e);

    /// <summary>Zoom のハンドラ。</summary>
    public delegate void ChartZoomEventHandler(object sender, ChartZoomEventArgs e);

    /// <summary>
    /// クリックされたチャート要素。Object は最前面の要素(系列・凡例・ダイアグラム)、
    /// AdditionalObject は系列上のクリックで最寄りの SeriesPoint。
    /// </summary>
    public class HotTrackEventArgs : EventArgs
    {
        internal HotTrackEventArgs(object obj, object additionalObject)
        {
            this.Object = obj;
            this.AdditionalObject = additionalObject;
        }

        /// <summary>選択された要素。</summary>
        public object Object { get; private set; }

        /// <summary>付随する要素(系列上の点)。</summary>
        public object AdditionalObject { get; private set; }
    }

    /// <summary>系列を描く前に系列ごとに通知される。LegendMarkerImage は凡例のマーカーになる。</summary>
    public class CustomDrawSeriesEventArgs : EventArgs
    {
        internal CustomDrawSeriesEventArgs(Series series)
        {
            this.Series = series;
        }

        /// <summary>描画する系列。</summary>
        public Series Series { get; private set; }

        /// <summary>凡例マーカーに使う画像(null なら線見本を描く)。</summary>
        public Image LegendMarkerImage { get; set; }
    }

    /// <summary>マウスホイールで表示範囲が変わった後に通知される。ハンドラは範囲を書き戻してよい。</summary>
    public class ChartZoomEventArgs : EventArgs
    {
        internal ChartZoomEventArgs(AxisBase axisX, AxisBase axisY, RangeInfo oldXRange, RangeInfo oldYRange, ChartZoomEventType type)
        {
            this.AxisX = axisX;
            this.AxisY = axisY;
            this.OldXRange = oldXRange;
            this.OldYRange = oldYRange;
            this.Type = type;
        }

        /// <summary>横軸。</summary>
        public AxisBase AxisX { get; private set; }

        /// <summary>縦軸。</summary>
        public AxisBase AxisY { get; private set; }

        /// <summary>変更前の横軸表示範囲。</summary>
        public RangeInfo OldXRange { get; private set; }

        /// <summary>変更前の縦軸表示範囲。</summary>
        public RangeInfo OldYRange { get; private set; }

        /// <summary>ズームの種別。</summary>
        public ChartZoomEventType Type { get; private set; }
    }

    /// <summary>CalcHitInfo の結果。</summary>
    public class ChartHitInfo
    {
        internal ChartHitInfo(object[] hitObjects)
        {
            this.HitObjects = hitObjects;
        }

        /// <summary>位置にある要素(前面から順)。</summary>
        public object[] HitObjects { get; private set; }
    }

    /// <summary>PointToDiagram の結果。プロット外では両方 0。</summary>
    public class DiagramCoordinates
    {
        internal DiagramCoordinates(double argument, double value)
        {
            this.NumericalArgument = argument;
            this.NumericalValue = value;
        }

        /// <summary>横軸の値。</summary>
        public double NumericalArgument { get; private set; }

        /// <summary>縦軸の値。</summary>
        public double NumericalValue { get; private set; }
    }

    #endregion

    #region 外観オブジェクト(値の保持のみ)

    /// <summary>チャート要素の基底。</summary>
    public class ChartElement
    {
        /// <summary>任意のデータ(プロジェクトは機器キーを入れる)。</summary>
        public object Tag { get; set; }
    }

    /// <summary>チャート中央に出す文字(系列なし時など)。</summary>
    public class ChartTitleText
    {
        /// <summary>文字列。</summary>
        public string Text { get; set; } = string.Empty;

        /// <summary>フォント(null ならチャートのフォント)。</summary>
        public Font Font { get; set; }

        /// <summary>文字色。</summary>
        public Color TextColor { get; set; } = Color.DimGray;
    }

    /// <summary>枠線(外観のみ)。</summary>
    public class RectangularBorder
    {
        public Color Color { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>塗りつぶし(外観のみ)。</summary>
    public class FillStyle
    {
        public FillMode FillMode { get; set; }
    }

    /// <summary>軸ラベル(外観のみ)。</summary>
    public class AxisLabel
    {
        public RectangularBorder Border { get; } = new RectangularBorder();
    }

    /// <summary>軸タイトル。Visibility が False 以外で Text があれば描く。</summary>
    public class AxisTitle
    {
        public DefaultBoolean EnableAntialiasing { get; set; } = DefaultBoolean.Default;
        public Font Font { get; set; }
        public string Text { get; set; } = string.Empty;
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>グリッド線(主目盛と補助目盛)。</summary>
    public class GridLines
    {
        internal GridLines(bool visible)
        {
            this.Visible = visible;
        }

        public Color Color { get; set; } = Color.FromArgb(64, 64, 64);
        public Color MinorColor { get; set; } = Color.Silver;
        public bool MinorVisible { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>数値目盛のオプション(外観のみ)。</summary>
    public class NumericScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
    }

    /// <summary>軸の自動省略(外観のみ)。</summary>
    public class AutoScaleBreaks
    {
        public int MaxCount { get; set; }
    }

    /// <summary>スクロールのオプション。UseMouse の間はドラッグで表示範囲を移動する。</summary>
    public class ScrollingOptions
    {
        public bool UseMouse { get; set; } = true;
    }

    /// <summary>ズームのオプション(外観のみ)。</summary>
    public class ZoomingOptions
    {
        public double AxisXMaxZoomPercent { get; set; }
        public double AxisYMaxZoomPercent { get; set; }
        public bool UseKeyboardWithMouse { get; set; }
        public bool UseTouchDevice { get; set; }
    }

    /// <summary>ダイアグラムの余白(ピクセル)。変更で再描画する。</summary>
    public class RectangleIndents
    {
        private readonly ChartDiagram mOwner;
        private int mLeft = 5;
        private int mTop = 5;
        private int mRight = 5;
        private int mBottom = 5;

        internal RectangleIndents(ChartDiagram owner)
        {
            this.mOwner = owner;
        }

        public int Left { get { return this.mLeft; } set { this.mLeft = value; this.mOwner.Invalidate(); } }
        public int Top { get { return this.mTop; } set { this.mTop = value; this.mOwner.Invalidate(); } }
        public int Right { get { return this.mRight; } set { this.mRight = value; this.mOwner.Invalidate(); } }
        public int Bottom { get { return this.mBottom; } set { this.mBottom = value; this.mOwner.Invalidate(); } }
    }

    /// <summary>凡例。Bounds(非公開)はプロジェクトが反射で読む。</summary>
    public class Legend : ChartElement
    {
        private readonly ChartControl mChart;

        internal Legend(ChartControl chart)
        {
            this.mChart = chart;
        }

        public RectangularBorder Border { get; } = new RectangularBorder();
        public FillStyle FillStyle { get; } = new FillStyle();
        public Font Font { get; set; }
        public LegendItemVisibilityMode ItemVisibilityMode { get; set; }
        public Size MarkerSize { get; set; } = new Size(20, 14);
        public string Name { get; set; }
        public int VerticalIndent { get; set; } = 2;
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;

        /// <summary>直近のレイアウトでの凡例の矩形(ピクセル)。</summary>
        internal GRealRect2D Bounds
        {
            get
            {
                Rectangle r = this.mChart.CalcLayout().LegendRect;
                return new GRealRect2D(r.X, r.Y, r.Width, r.Height);
            }
        }
    }

    #endregion

    #region 表示範囲

    /// <summary>
    /// 軸の範囲の基底。Min/MaxValue は object(数値は double で保持)、Min/MaxValueInternal は double。
    /// </summary>
    public abstract class ChartAxisRange
    {
        internal AxisBase mAxis;
        protected object mMinValue = 0d;
        protected object mMaxValue = 10d;
        protected bool mAuto;

        internal ChartAxisRange(AxisBase axis, bool auto)
        {
            this.mAxis = axis;
            this.mAuto = auto;
        }

        /// <summary>自動範囲。</summary>
        public virtual bool Auto
        {
            get { return this.mAuto; }
            set { this.mAuto = value; this.mAxis.Invalidate(); }
        }

        /// <summary>余白の自動付加(保持のみ。範囲は設定値のまま使う)。</summary>
        public bool AutoSideMargins { get; set; } = true;

        /// <summary>最小値。</summary>
        public virtual object MinValue
        {
            get { return this.mMinValue; }
            set { this.mMinValue = Normalize(value); this.mAxis.Invalidate(); }
        }

        /// <summary>最大値。</summary>
        public virtual object MaxValue
        {
            get { return this.mMaxValue; }
            set { this.mMaxValue = Normalize(value); this.mAxis.Invalidate(); }
        }

        /// <summary>最小値(数値)。</summary>
        public double MinValueInternal
        {
            get { return ToDouble(this.MinValue); }
        }

        /// <summary>最大値(数値)。</summary>
        public double MaxValueInternal
        {
            get { return ToDouble(this.MaxValue); }
        }

        /// <summary>最小値(設計時の文字列)。</summary>
        public string MinValueSerializable
        {
            get { return Convert.ToString(this.MinValue, CultureInfo.InvariantCulture); }
            set { this.MinValue = ToDouble(value); }
        }

        /// <summary>最大値(設計時の文字列)。</summary>
        public string MaxValueSerializable
        {
            get { return Convert.ToString(this.MaxValue, CultureInfo.InvariantCulture); }
            set { this.MaxValue = ToDouble(value); }
        }

        /// <summary>数値は double に揃えて保持する((double) キャストで読めるように)。</summary>
        private static object Normalize(object value)
        {
            if (value == null || value is double)
            {
                return value;
            }
            return ToDouble(value);
        }

        internal static double ToDouble(object value)
        {
            if (value == null)
            {
                return 0d;
            }
            string text = value as string;
            if (text != null)
            {
                double parsed;
                return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed) ? parsed : 0d;
            }
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>全体範囲(値の保持)。</summary>
    public class WholeRange : ChartAxisRange
    {
        internal WholeRange(AxisBase axis) : base(axis, false)
        {
        }
    }

    /// <summary>
    /// 表示範囲。Auto の間は全体範囲に従い、Auto を false にした時点の全体範囲を引き継ぐ。
    /// 値を設定すると Auto は false になる。
    /// </summary>
    public class VisualRange : ChartAxisRange
    {
        internal VisualRange(AxisBase axis) : base(axis, true)
        {
        }

        public override bool Auto
        {
            get { return this.mAuto; }
            set
            {
                if (this.mAuto && !value)
                {
                    this.mMinValue = this.mAxis.WholeRange.MinValue;
                    this.mMaxValue = this.mAxis.WholeRange.MaxValue;
                }
                base.Auto = value;
            }
        }

        public override object MinValue
        {
            get { return this.mAuto ? this.mAxis.WholeRange.MinValue : this.mMinValue; }
            set { this.Auto = false; base.MinValue = value; }
        }

        public override object MaxValue
        {
            get { return this.mAuto ? this.mAxis.WholeRange.MaxValue : this.mMaxValue; }
            set { this.Auto = false; base.MaxValue = value; }
        }
    }

    #endregion

    #region 軸・ダイアグラム

    /// <summary>軸。値の変換(対数/線形)と表示範囲を持つ。</summary>
    public class AxisBase : ChartElement
    {
        internal XYDiagram mDiagram;
        private bool mLogarithmic;

        internal AxisBase(XYDiagram diagram, bool gridVisible)
        {
            this.mDiagram = diagram;
            this.VisualRange = new VisualRange(this);
            this.WholeRange = new WholeRange(this);
            this.GridLines = new GridLines(gridVisible);
        }

        public VisualRange VisualRange { get; private set; }
        public WholeRange WholeRange { get; private set; }
        public GridLines GridLines { get; private set; }
        public AutoScaleBreaks AutoScaleBreaks { get; } = new AutoScaleBreaks();
        public AxisLabel Label { get; } = new AxisLabel();
        public NumericScaleOptions NumericScaleOptions { get; } = new NumericScaleOptions();
        public AxisTitle Title { get; } = new AxisTitle();
        public int MinorCount { get; set; } = 2;
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public string VisibleInPanesSerializable { get; set; }

        /// <summary>対数軸。</summary>
        public bool Logarithmic
        {
            get { return this.mLogarithmic; }
            set { this.mLogarithmic = value; this.Invalidate(); }
        }

        internal void Invalidate()
        {
            this.mDiagram.Invalidate();
        }

        /// <summary>描画に使う表示範囲。対数軸で 0 以下の端は 1(最大が 1 以下なら最大/10)とみなす。</summary>
        internal void GetEffectiveRange(out double min, out double max)
        {
            min = ChartAxisRange.ToDouble(this.VisualRange.MinValue);
            max = ChartAxisRange.ToDouble(this.VisualRange.MaxValue);
            if (max < min)
            {
                double tmp = min;
                min = max;
                max = tmp;
            }
            if (this.mLogarithmic)
            {
                if (max <= 0)
                {
                    max = 10;
                }
                if (min <= 0)
                {
                    min = Math.Min(1, max / 10);
                }
            }
            if (max == min)
            {
                max = this.mLogarithmic ? min * 10 : min + 1;
            }
        }

        /// <summary>値を軸の一様な座標へ(対数軸なら log10)。</summary>
        internal double Transform(double value)
        {
            return this.mLogarithmic ? Math.Log10(value) : value;
        }

        /// <summary>Transform の逆変換。</summary>
        internal double Inverse(double t)
        {
            return this.mLogarithmic ? Math.Pow(10, t) : t;
        }

        /// <summary>その値を軸上に置けるか(対数軸では正の値のみ)。</summary>
        internal bool IsValid(double value)
        {
            return !double.IsNaN(value) && !double.IsInfinity(value) && (!this.mLogarithmic || value > 0);
        }

        /// <summary>表示範囲内の主目盛と補助目盛の値。</summary>
        internal void GetTicks(out List<double> majors, out List<double> minors)
        {
            double min, max;
            this.GetEffectiveRange(out min, out max);
            majors = new List<double>();
            minors = new List<double>();
            int minorCount = Math.Max(0, this.MinorCount);
            if (this.mLogarithmic)
            {
                int first = (int)Math.Floor(Math.Log10(min));
                int last = (int)Math.Ceiling(Math.Log10(max));
                for (int k = first; k <= last; k++)
                {
                    double decade = Math.Pow(10, k);
                    AddIfInside(majors, decade, min, max);
                    for (int j = 1; j <= minorCount; j++)
                    {
                        AddIfInside(minors, decade * (1 + j * 9.0 / (minorCount + 1)), min, max);
                    }
                }
            }
            else
            {
                double rough = (max - min) / 5;
                double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough)));
                double step = magnitude * (rough / magnitude < 1.5 ? 1 : rough / magnitude < 3.5 ? 2 : 5);
                for (double v = Math.Ceiling(min / step) * step; v <= max + step * 1e-9; v += step)
                {
                    majors.Add(Math.Abs(v) < step * 1e-9 ? 0 : v);
                    for (int j = 1; j <= minorCount; j++)
                    {
                        AddIfInside(minors, v + j * step / (minorCount + 1), min, max);
                    }
                }
            }
        }

        private static void AddIfInside(List<double> list, double value, double min, double max)
        {
            if (value >= min * (1 - 1e-9) && value <= max * (1 + 1e-9))
            {
                list.Add(value);
            }
        }
    }

    /// <summary>横軸。</summary>
    public class AxisX : AxisBase
    {
        internal AxisX(XYDiagram diagram) : base(diagram, false)
        {
        }
    }

    /// <summary>縦軸。</summary>
    public class AxisY : AxisBase
    {
        internal AxisY(XYDiagram diagram) : base(diagram, true)
        {
        }
    }

    /// <summary>チャートのダイアグラムの基底。</summary>
    public abstract class ChartDiagram : ChartElement
    {
        /// <summary>このダイアグラムを表示しているチャート。</summary>
        internal ChartControl Chart { get; set; }

        internal void Invalidate()
        {
            if (this.Chart != null)
            {
                this.Chart.Invalidate();
            }
        }
    }

    /// <summary>2 次元 XY ダイアグラム。Margins はプロット領域の余白。</summary>
    public abstract class XYDiagram2D : ChartDiagram
    {
        internal XYDiagram2D()
        {
            this.Margins = new RectangleIndents(this);
            this.DefaultPane = new XYDiagramPaneBase(this);
        }

        /// <summary>既定のペイン(非公開の MappingList をプロジェクトが反射で読む)。</summary>
        public XYDiagramPaneBase DefaultPane { get; private set; }

        /// <summary>余白。</summary>
        public RectangleIndents Margins { get; private set; }
    }

    /// <summary>ペイン。MappingList(非公開)はプロット領域のピクセル矩形を返す。</summary>
    public class XYDiagramPaneBase : ChartElement
    {
        private readonly XYDiagram2D mDiagram;

        internal XYDiagramPaneBase(XYDiagram2D diagram)
        {
            this.mDiagram = diagram;
        }

        /// <summary>プロット領域の写像(チャートに載っていなければ null)。</summary>
        internal XYDiagramMappingList MappingList
        {
            get
            {
                ChartControl chart = this.mDiagram.Chart;
                return chart == null ? null : new XYDiagramMappingList(chart.CalcLayout().Plot);
            }
        }
    }

    /// <summary>XY ダイアグラム(横軸・縦軸)。</summary>
    public class XYDiagram : XYDiagram2D, ISupportInitialize
    {
        public XYDiagram()
        {
            this.AxisX = new AxisX(this);
            this.AxisY = new AxisY(this);
        }

        public AxisX AxisX { get; private set; }
        public AxisY AxisY { get; private set; }
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }
        public PaneLayoutDirection PaneLayoutDirection { get; set; }
        public ScrollingOptions ScrollingOptions { get; } = new ScrollingOptions();
        public ZoomingOptions ZoomingOptions { get; } = new ZoomingOptions();

        /// <summary>
        /// チャート上のピクセル位置を軸の値に変換する。プロット領域の外では (0, 0) を返す。
        /// </summary>
        public DiagramCoordinates PointToDiagram(Point p)
        {
            if (this.Chart == null)
            {
                return new DiagramCoordinates(0, 0);
            }
            Rectangle plot = this.Chart.CalcLayout().Plot;
            if (!plot.Contains(p))
            {
                return new DiagramCoordinates(0, 0);
            }
            return new DiagramCoordinates(
                ChartControl.UnmapValue(this.AxisX, p.X - plot.Left, plot.Width),
                ChartControl.UnmapValue(this.AxisY, plot.Bottom - p.Y, plot.Height));
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    #endregion

    #region 系列

    /// <summary>線の書式。</summary>
    public class LineStyle
    {
        public DashStyle DashStyle { get; set; } = DashStyle.Solid;
        public int Thickness { get; set; } = 2;
    }

    /// <summary>系列の表示の基底。</summary>
    public abstract class SeriesViewBase
    {
        internal abstract SeriesViewBase CloneView();
    }

    /// <summary>スプライン(曲線)表示。LineTensionPercent が 0 なら折れ線。</summary>
    public class SplineSeriesView : SeriesViewBase, ISupportInitialize
    {
        /// <summary>線色(Empty なら既定色)。</summary>
        public Color Color { get; set; } = Color.Empty;

        /// <summary>線種と太さ。</summary>
        public LineStyle LineStyle { get; private set; } = new LineStyle();

        /// <summary>曲線の張り(0-100)。</summary>
        public int LineTensionPercent { get; set; } = 80;

        internal override SeriesViewBase CloneView()
        {
            SplineSeriesView copy = new SplineSeriesView();
            copy.Color = this.Color;
            copy.LineTensionPercent = this.LineTensionPercent;
            copy.LineStyle.DashStyle = this.LineStyle.DashStyle;
            copy.LineStyle.Thickness = this.LineStyle.Thickness;
            return copy;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>系列の基底。</summary>
    public class SeriesBase : ChartElement
    {
        public string LegendName { get; set; }
    }

    /// <summary>系列の点(引数と値)。</summary>
    public class SeriesPoint : ChartElement
    {
        /// <summary>
        /// This stub takes only a numeric argument and a plain values array, and a null array
        /// becomes empty; the DevExpress SeriesPoint also accepts object arguments such as text or
        /// dates.
        /// </summary>
        public SeriesPoint(double argument, double[] values)
        {
            this.Argument = argument;
            this.Values = values ?? new double[0];
        }

        internal double Argument { get; private set; }
        internal double[] Values { get; private set; }
    }

    /// <summary>系列の点の集まり。</summary>
    public class SeriesPointCollection : List<SeriesPoint>
    {
    }

    /// <summary>1 本の曲線: 名前(凡例)、Tag、点、表示。</summary>
    public class Series : SeriesBase, ISupportInitialize, ICloneable
    {
        public Series()
        {
            this.Points = new SeriesPointCollection();
            this.ShowInLegend = true;
        }

        public Series(string name, ViewType viewType) : this()
        {
            this.Name = name;
            if (viewType == ViewType.Spline)
            {
                this.View = new SplineSeriesView();
            }
        }

        /// <summary>凡例の文字列。</summary>
        public string Name { get; set; }

        /// <summary>点。</summary>
        public SeriesPointCollection Points { get; private set; }

        /// <summary>凡例に出すか。</summary>
        public bool ShowInLegend { get; set; }

        /// <summary>表示。</summary>
        public SeriesViewBase View { get; set; }

        /// <summary>名前・Tag・点・表示を複製する(表示は別インスタンス)。</summary>
        public object Clone()
        {
            Series copy = new Series();
            copy.Name = this.Name;
            copy.Tag = this.Tag;
            copy.LegendName = this.LegendName;
            copy.ShowInLegend = this.ShowInLegend;
            copy.View = this.View == null ? null : this.View.CloneView();
            foreach (SeriesPoint point in this.Points)
            {
                copy.Points.Add(new SeriesPoint(point.Argument, (double[])point.Values.Clone()));
            }
            return copy;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>チャートの系列の集まり。変更でチャートを再描画する。</summary>
    public class SeriesCollection : NotifyingCollection<Series>
    {
        internal SeriesCollection(ChartControl chart) : base(null, chart.OnSeriesChanged)
        {
        }
    }

    #endregion

    #region ChartControl

    /// <summary>
    /// チャート。Series の各曲線を Diagram(XYDiagram)の軸上に線で描き、凡例・軸目盛・軸タイトルを描く。
    /// 線のクリックで ObjectSelected、ホイールで Zoom を通知し、ExportToImage で同じ絵を画像に書き出す。
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        #region 定数

        private const int C_LEGEND_PADDING = 4;
        private const int C_LEGEND_GAP = 4;
        private const int C_TICK_GAP = 4;
        private const float C_HIT_TOLERANCE = 5f;
        private const float C_MAX_COORDINATE = 100000f;
        private const double C_WHEEL_ZOOM_FACTOR = 0.8;

        private static readonly Color[] C_PALETTE =
        {
            Color.RoyalBlue, Color.Firebrick, Color.ForestGreen, Color.DarkOrange, Color.DarkViolet, Color.Teal, Color.SaddleBrown,
        };

        #endregion

        #region フィールド

        private ChartDiagram mDiagram;
        private Point mPanStart;
        private bool mIsPanning;

        #endregion

        /// <summary>レイアウト結果(ピクセル)。</summary>
        internal sealed class ChartLayout
        {
            public Rectangle Plot;
            public Rectangle LegendRect;
            public int LegendRowHeight;
            public List<Series> LegendSeries = new List<Series>();
        }

        public ChartControl()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            this.BackColor = Color.White;
            this.Series = new SeriesCollection(this);
            this.Legend = new Legend(this);
        }

        #region プロパティ

        /// <summary>系列。</summary>
        public SeriesCollection Series { get; private set; }

        /// <summary>設計時の系列一覧(設定で Series を置き換える)。</summary>
        public Series[] SeriesSerializable
        {
            get
            {
                Series[] array = new Series[this.Series.Count];
                this.Series.CopyTo(array, 0);
                return array;
            }
            set
            {
                this.Series.Clear();
                foreach (Series series in value ?? new Series[0])
                {
                    this.Series.Add(series);
                }
            }
        }

        /// <summary>系列の雛形(外観のみ)。</summary>
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();

        /// <summary>ダイアグラム(系列が最初に追加されたとき無ければ XYDiagram を作る)。</summary>
        public ChartDiagram Diagram
        {
            get { return this.mDiagram; }
            set
            {
                if (this.mDiagram != null)
                {
                    this.mDiagram.Chart = null;
                }
                this.mDiagram = value;
                if (value != null)
                {
                    value.Chart = this;
                }
                this.Invalidate();
            }
        }

        /// <summary>凡例。</summary>
        public Legend Legend { get; private set; }

        /// <summary>系列が無いときに中央へ出す文字。</summary>
        public ChartTitleText EmptyChartText { get; } = new ChartTitleText();

        /// <summary>小さすぎるときの文字(外観のみ)。</summary>
        public ChartTitleText SmallChartText { get; } = new ChartTitleText();

        /// <summary>十字カーソル(外観のみ)。</summary>
        public DefaultBoolean CrosshairEnabled { get; set; } = DefaultBoolean.Default;

        /// <summary>ツールチップ(プロジェクトが設定して使う)。</summary>
        public ToolTipController ToolTipController { get; set; }

        /// <summary>データ連結(設計時に null を設定するだけ。連結は使わない)。</summary>
        public new ControlBindingsCollection DataBindings
        {
            get { return base.DataBindings; }
            set { }
        }

        #endregion

        #region イベント

        /// <summary>クリックで要素が選択された。</summary>
        public event HotTrackEventHandler ObjectSelected;

        /// <summary>系列を描く直前(凡例マーカーの差し替え用)。</summary>
        public event CustomDrawSeriesEventHandler CustomDrawSeries;

        /// <summary>ホイールで表示範囲が変わった。</summary>
        public event ChartZoomEventHandler Zoom;

        #endregion

        #region 公開メソッド

        /// <summary>位置にある要素を前面から順に返す(系列、凡例、ダイアグラム)。</summary>
        public ChartHitInfo CalcHitInfo(Point p)
        {
            List<object> hits = new List<object>();
            ChartLayout layout = this.CalcLayout();
            SeriesPoint nearest;
            Series series = this.HitSeries(layout, p, out nearest);
            if (series != null)
            {
                hits.Add(series);
                hits.Add(nearest);
            }
            if (layout.LegendRect.Contains(p))
            {
                int row = (p.Y - layout.LegendRect.Top - C_LEGEND_PADDING) / Math.Max(1, layout.LegendRowHeight);
                if (series == null && row >= 0 && row < layout.LegendSeries.Count)
                {
                    hits.Add(layout.LegendSeries[row]);
                }
                hits.Add(this.Legend);
            }
            if (this.mDiagram != null && layout.Plot.Contains(p))
            {
                hits.Add(this.mDiagram);
            }
            return new ChartHitInfo(hits.ToArray());
        }

        /// <summary>現在の大きさで描いたチャートを画像としてストリームに書き出す。</summary>
        public void ExportToImage(Stream stream, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(1, this.Width), Math.Max(1, this.Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    this.DrawChart(g, bitmap.Size);
                }
                bitmap.Save(stream, format);
            }
        }

        /// <summary>
        /// BeginInit does nothing in this stub, so changes made before EndInit repaint as they
        /// happen; the DevExpress chart instead defers applying such changes until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            this.Invalidate();
        }

        #endregion

        #region レイアウト

        /// <summary>系列の増減時。ダイアグラムが無ければ XYDiagram を作る。</summary>
        internal void OnSeriesChanged()
        {
            if (this.mDiagram == null && this.Series.Count > 0)
            {
                this.Diagram = new XYDiagram();
            }
            this.Invalidate();
        }

        /// <summary>現在の大きさでのレイアウト。</summary>
        internal ChartLayout CalcLayout()
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                return this.CalcLayout(g, this.Size);
            }
        }

        /// <summary>
        /// 凡例は右上、プロット領域はダイアグラムの余白と軸目盛・軸タイトルの分だけ内側。
        /// 下側は余白と横軸の目盛・タイトルの大きい方をとる。
        /// </summary>
        private ChartLayout CalcLayout(Graphics g, Size size)
        {
            ChartLayout layout = new ChartLayout();
            XYDiagram diagram = this.mDiagram as XYDiagram;
            RectangleIndents margins = diagram != null ? diagram.Margins : null;
            int marginLeft = margins != null ? margins.Left : 5;
            int marginTop = margins != null ? margins.Top : 5;
            int marginRight = margins != null ? margins.Right : 5;
            int marginBottom = margins != null ? margins.Bottom : 5;

            // 凡例
            foreach (Series series in this.Series)
            {
                if (series.ShowInLegend && !string.IsNullOrEmpty(series.Name))
                {
                    layout.LegendSeries.Add(series);
                }
            }
            if (this.Legend.Visibility != DefaultBoolean.False && layout.LegendSeries.Count > 0)
            {
                Font font = this.Legend.Font ?? this.Font;
                float textWidth = 0;
                foreach (Series series in layout.LegendSeries)
                {
                    textWidth = Math.Max(textWidth, g.MeasureString(series.Name, font).Width);
                }
                layout.LegendRowHeight = Math.Max(this.Legend.MarkerSize.Height, (int)Math.Ceiling(font.GetHeight(g))) + Math.Max(0, this.Legend.VerticalIndent);
                int width = C_LEGEND_PADDING * 2 + this.Legend.MarkerSize.Width + C_LEGEND_GAP + (int)Math.Ceiling(textWidth);
                int height = C_LEGEND_PADDING * 2 + layout.LegendRowHeight * layout.LegendSeries.Count;
                layout.LegendRect = new Rectangle(size.Width - width, marginTop, width, height);
            }

            // 軸目盛・軸タイトルの領域
            int yAxisSpace = 0;
            int xAxisSpace = 0;
            if (diagram != null)
            {
                int labelHeight = (int)Math.Ceiling(this.Font.GetHeight(g));
                float labelWidth = 0;
                foreach (double value in GetLabelValues(diagram.AxisY))
                {
                    labelWidth = Math.Max(labelWidth, g.MeasureString(FormatLabel(value), this.Font).Width);
                }
                yAxisSpace = (int)Math.Ceiling(labelWidth) + C_TICK_GAP * 2 + TitleHeight(g, diagram.AxisY);
                xAxisSpace = labelHeight + C_TICK_GAP * 2 + TitleHeight(g, diagram.AxisX);
            }
            int left = marginLeft + yAxisSpace;
            int top = marginTop;
            int right = size.Width - layout.LegendRect.Width - marginRight;
            int bottom = size.Height - Math.Max(marginBottom, xAxisSpace);
            layout.Plot = new Rectangle(left, top, Math.Max(1, right - left), Math.Max(1, bottom - top));
            return layout;
        }

        private int TitleHeight(Graphics g, AxisBase axis)
        {
            if (axis.Title.Visibility == DefaultBoolean.False || string.IsNullOrEmpty(axis.Title.Text))
            {
                return 0;
            }
            return (int)Math.Ceiling((axis.Title.Font ?? this.Font).GetHeight(g)) + C_TICK_GAP;
        }

        /// <summary>目盛に文字を付ける値(主目盛が 2 つ未満なら補助目盛にも付ける)。</summary>
        private static List<double> GetLabelValues(AxisBase axis)
        {
            List<double> majors, minors;
            axis.GetTicks(out majors, out minors);
            if (majors.Count < 2)
            {
                majors.AddRange(minors);
            }
            return majors;
        }

        private static string FormatLabel(double value)
        {
            return value.ToString("G6", CultureInfo.CurrentCulture);
        }

        /// <summary>値を軸方向のピクセル(プロット端からの距離)へ。</summary>
        internal static float MapValue(AxisBase axis, double value, int length)
        {
            double min, max;
            axis.GetEffectiveRange(out min, out max);
            double lo = axis.Transform(min);
            double hi = axis.Transform(max);
            double pixel = (axis.Transform(value) - lo) / (hi - lo) * length;
            return (float)Math.Max(-C_MAX_COORDINATE, Math.Min(C_MAX_COORDINATE, pixel));
        }

        /// <summary>MapValue の逆変換。</summary>
        internal static double UnmapValue(AxisBase axis, double pixel, int length)
        {
            double min, max;
            axis.GetEffectiveRange(out min, out max);
            double lo = axis.Transform(min);
            double hi = axis.Transform(max);
            return axis.Inverse(lo + pixel / Math.Max(1, length) * (hi - lo));
        }

        /// <summary>系列の点の画面座標(軸に置けない点は飛ばす)。</summary>
        private static List<PointF> GetScreenPoints(XYDiagram diagram, Rectangle plot, Series series, List<SeriesPoint> sources)
        {
            List<PointF> points = new List<PointF>();
            foreach (SeriesPoint point in series.Points)
            {
                if (point.Values.Length == 0 || !diagram.AxisX.IsValid(point.Argument) || !diagram.AxisY.IsValid(point.Values[0]))
                {
                    continue;
                }
                PointF screen = new PointF(
                    plot.Left + MapValue(diagram.AxisX, point.Argument, plot.Width),
                    plot.Bottom - MapValue(diagram.AxisY, point.Values[0], plot.Height));
                if (points.Count > 0 && points[points.Count - 1] == screen)
                {
                    continue;
                }
                points.Add(screen);
                if (sources != null)
                {
                    sources.Add(point);
                }
            }
            return points;
        }

        /// <summary>位置に最も近い線の系列(同じ距離なら前面=後ろの系列)。</summary>
        private Series HitSeries(ChartLayout layout, Point p, out SeriesPoint nearestPoint)
        {
            nearestPoint = null;
            XYDiagram diagram = this.mDiagram as XYDiagram;
            if (diagram == null || !layout.Plot.Contains(p))
            {
                return null;
            }
            Series best = null;
            float bestDistance = C_HIT_TOLERANCE;
            foreach (Series series in this.Series)
            {
                if (!(series.View is SplineSeriesView))
                {
                    continue;
                }
                List<SeriesPoint> sources = new List<SeriesPoint>();
                List<PointF> points = GetScreenPoints(diagram, layout.Plot, series, sources);
                for (int i = 0; i < points.Count; i++)
                {
                    PointF a = points[i];
                    PointF b = i + 1 < points.Count ? points[i + 1] : a;
                    float distance = DistanceToSegment(p, a, b);
                    if (distance <= bestDistance)
                    {
                        bestDistance = distance;
                        best = series;
                        float da = (a.X - p.X) * (a.X - p.X) + (a.Y - p.Y) * (a.Y - p.Y);
                        float db = (b.X - p.X) * (b.X - p.X) + (b.Y - p.Y) * (b.Y - p.Y);
                        nearestPoint = sources[da <= db || i + 1 >= points.Count ? i : i + 1];
                    }
                }
            }
            return best;
        }

        private static float DistanceToSegment(PointF p, PointF a, PointF b)
        {
            float dx = b.X - a.X;
            float dy = b.Y - a.Y;
            float lengthSquared = dx * dx + dy * dy;
            float t = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / lengthSquared));
            float x = a.X + t * dx - p.X;
            float y = a.Y + t * dy - p.Y;
            return (float)Math.Sqrt(x * x + y * y);
        }

        #endregion

        #region 描画

        protected override void OnPaint(PaintEventArgs e)
        {
            this.DrawChart(e.Graphics, this.ClientSize);
            base.OnPaint(e);
        }

        /// <summary>チャート全体を描く(画面と ExportToImage で共通)。</summary>
        private void DrawChart(Graphics g, Size size)
        {
            g.Clear(this.BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            XYDiagram diagram = this.mDiagram as XYDiagram;
            if (this.Series.Count == 0 || diagram == null)
            {
                using (Brush brush = new SolidBrush(this.EmptyChartText.TextColor))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.DrawString(this.EmptyChartText.Text ?? string.Empty, this.EmptyChartText.Font ?? this.Font, brush, new RectangleF(0, 0, size.Width, size.Height), format);
                }
                return;
            }
            ChartLayout layout = this.CalcLayout(g, size);
            Rectangle plot = layout.Plot;

            this.DrawGrid(g, plot, diagram);
            this.DrawAxisLabels(g, size, plot, diagram);

            // 系列(リストの順に描くので後ろの系列が前面)
            Dictionary<Series, Image> markers = new Dictionary<Series, Image>();
            Region oldClip = g.Clip;
            g.SetClip(plot);
            for (int i = 0; i < this.Series.Count; i++)
            {
                Series series = this.Series[i];
                CustomDrawSeriesEventArgs args = new CustomDrawSeriesEventArgs(series);
                if (this.CustomDrawSeries != null)
                {
                    this.CustomDrawSeries(this, args);
                }
                markers[series] = args.LegendMarkerImage;
                SplineSeriesView view = series.View as SplineSeriesView;
                if (view == null)
                {
                    continue;
                }
                List<PointF> points = GetScreenPoints(diagram, plot, series, null);
                if (points.Count < 2)
                {
                    continue;
                }
                using (Pen pen = CreatePen(view, i))
                {
                    if (view.LineTensionPercent > 0 && points.Count > 2)
                    {
                        g.DrawCurve(pen, points.ToArray(), view.LineTensionPercent / 100f);
                    }
                    else
                    {
                        g.DrawLines(pen, points.ToArray());
                    }
                }
            }
            g.Clip = oldClip;

            using (Pen border = new Pen(Color.DimGray))
            {
                g.DrawRectangle(border, plot);
            }
            this.DrawLegend(g, layout, markers);
        }

        private static Pen CreatePen(SplineSeriesView view, int index)
        {
            Color color = view.Color.IsEmpty ? C_PALETTE[index % C_PALETTE.Length] : view.Color;
            Pen pen = new Pen(color, Math.Max(1, view.LineStyle.Thickness));
            switch (view.LineStyle.DashStyle)
            {
                case DashStyle.Dash:
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case DashStyle.Dot:
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                default:
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
            }
            return pen;
        }

        private void DrawGrid(Graphics g, Rectangle plot, XYDiagram diagram)
        {
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.None;
            foreach (AxisBase axis in new AxisBase[] { diagram.AxisX, diagram.AxisY })
            {
                bool isX = axis == diagram.AxisX;
                List<double> majors, minors;
                axis.GetTicks(out majors, out minors);
                if (axis.GridLines.MinorVisible)
                {
                    using (Pen pen = new Pen(axis.GridLines.MinorColor) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                    {
                        foreach (double value in minors)
                        {
                            DrawGridLine(g, pen, plot, axis, value, isX);
                        }
                    }
                }
                if (axis.GridLines.Visible)
                {
                    using (Pen pen = new Pen(axis.GridLines.Color))
                    {
                        foreach (double value in majors)
                        {
                            DrawGridLine(g, pen, plot, axis, value, isX);
                        }
                    }
                }
            }
            g.SmoothingMode = mode;
        }

        private static void DrawGridLine(Graphics g, Pen pen, Rectangle plot, AxisBase axis, double value, bool isX)
        {
            if (isX)
            {
                float x = plot.Left + MapValue(axis, value, plot.Width);
                g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
            }
            else
            {
                float y = plot.Bottom - MapValue(axis, value, plot.Height);
                g.DrawLine(pen, plot.Left, y, plot.Right, y);
            }
        }

        private void DrawAxisLabels(Graphics g, Size size, Rectangle plot, XYDiagram diagram)
        {
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                float labelHeight = this.Font.GetHeight(g);
                if (diagram.AxisX.Visibility != DefaultBoolean.False)
                {
                    foreach (double value in GetLabelValues(diagram.AxisX))
                    {
                        string text = FormatLabel(value);
                        float width = g.MeasureString(text, this.Font).Width;
                        float x = plot.Left + MapValue(diagram.AxisX, value, plot.Width) - width / 2;
                        x = Math.Max(0, Math.Min(size.Width - width, x));
                        g.DrawString(text, this.Font, brush, x, plot.Bottom + C_TICK_GAP);
                    }
                }
                if (diagram.AxisY.Visibility != DefaultBoolean.False)
                {
                    foreach (double value in GetLabelValues(diagram.AxisY))
                    {
                        string text = FormatLabel(value);
                        float width = g.MeasureString(text, this.Font).Width;
                        float y = plot.Bottom - MapValue(diagram.AxisY, value, plot.Height) - labelHeight / 2;
                        y = Math.Max(0, Math.Min(size.Height - labelHeight, y));
                        g.DrawString(text, this.Font, brush, plot.Left - C_TICK_GAP - width, y);
                    }
                }
                using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
                {
                    if (TitleHeight(g, diagram.AxisX) > 0)
                    {
                        g.DrawString(diagram.AxisX.Title.Text, diagram.AxisX.Title.Font ?? this.Font, brush,
                            plot.Left + plot.Width / 2f, plot.Bottom + C_TICK_GAP * 2 + labelHeight, center);
                    }
                    if (TitleHeight(g, diagram.AxisY) > 0)
                    {
                        Font font = diagram.AxisY.Title.Font ?? this.Font;
                        GraphicsState state = g.Save();
                        g.TranslateTransform(plot.Left - C_TICK_GAP * 2 - this.YLabelWidth(g, diagram) - font.GetHeight(g), plot.Top + plot.Height / 2f);
                        g.RotateTransform(-90);
                        g.DrawString(diagram.AxisY.Title.Text, font, brush, 0, 0, center);
                        g.Restore(state);
                    }
                }
            }
        }

        private float YLabelWidth(Graphics g, XYDiagram diagram)
        {
            float width = 0;
            foreach (double value in GetLabelValues(diagram.AxisY))
            {
                width = Math.Max(width, g.MeasureString(FormatLabel(value), this.Font).Width);
            }
            return (float)Math.Ceiling(width);
        }

        private void DrawLegend(Graphics g, ChartLayout layout, Dictionary<Series, Image> markers)
        {
            if (layout.LegendRect.Width == 0)
            {
                return;
            }
            Font font = this.Legend.Font ?? this.Font;
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                for (int row = 0; row < layout.LegendSeries.Count; row++)
                {
                    Series series = layout.LegendSeries[row];
                    int top = layout.LegendRect.Top + C_LEGEND_PADDING + row * layout.LegendRowHeight;
                    Rectangle marker = new Rectangle(layout.LegendRect.Left + C_LEGEND_PADDING, top, this.Legend.MarkerSize.Width, this.Legend.MarkerSize.Height);
                    Image image;
                    if (markers.TryGetValue(series, out image) && image != null)
                    {
                        g.DrawImage(image, marker.Left, marker.Top + (marker.Height - image.Height) / 2, image.Width, image.Height);
                    }
                    else if (series.View is SplineSeriesView)
                    {
                        using (Pen pen = CreatePen((SplineSeriesView)series.View, this.Series.IndexOf(series)))
                        {
                            g.DrawLine(pen, marker.Left, marker.Top + marker.Height / 2f, marker.Right, marker.Top + marker.Height / 2f);
                        }
                    }
                    g.DrawString(series.Name, font, brush, marker.Right + C_LEGEND_GAP, top + (marker.Height - font.GetHeight(g)) / 2);
                }
            }
        }

        #endregion

        #region マウス(選択・パン・ズーム)

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();
            if (e.Button == MouseButtons.Left)
            {
                ChartHitInfo info = this.CalcHitInfo(e.Location);
                object first = info.HitObjects.Length > 0 ? info.HitObjects[0] : null;
                object additional = first is Series && info.HitObjects.Length > 1 ? info.HitObjects[1] : null;
                if (this.ObjectSelected != null)
                {
                    this.ObjectSelected(this, new HotTrackEventArgs(first, additional));
                }
                XYDiagram diagram = this.mDiagram as XYDiagram;
                if (diagram != null && diagram.ScrollingOptions.UseMouse && (diagram.EnableAxisXScrolling || diagram.EnableAxisYScrolling)
                    && this.CalcLayout().Plot.Contains(e.Location))
                {
                    this.mIsPanning = true;
                    this.mPanStart = e.Location;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            XYDiagram diagram = this.mDiagram as XYDiagram;
            if (this.mIsPanning && diagram != null && diagram.ScrollingOptions.UseMouse)
            {
                Rectangle plot = this.CalcLayout().Plot;
                if (diagram.EnableAxisXScrolling)
                {
                    ShiftRange(diagram.AxisX, -(e.X - this.mPanStart.X) / (double)plot.Width);
                }
                if (diagram.EnableAxisYScrolling)
                {
                    ShiftRange(diagram.AxisY, (e.Y - this.mPanStart.Y) / (double)plot.Height);
                }
                this.mPanStart = e.Location;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.mIsPanning = false;
            base.OnMouseUp(e);
        }

        /// <summary>ホイールで表示範囲をカーソル位置を中心に拡大・縮小し、Zoom を通知する。</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            XYDiagram diagram = this.mDiagram as XYDiagram;
            if (diagram == null || e.Delta == 0 || !(diagram.EnableAxisXZooming || diagram.EnableAxisYZooming))
            {
                return;
            }
            Rectangle plot = this.CalcLayout().Plot;
            if (!plot.Contains(e.Location))
            {
                return;
            }
            RangeInfo oldX = RangeInfo.From(diagram.AxisX);
            RangeInfo oldY = RangeInfo.From(diagram.AxisY);
            double factor = e.Delta > 0 ? C_WHEEL_ZOOM_FACTOR : 1 / C_WHEEL_ZOOM_FACTOR;
            if (diagram.EnableAxisXZooming)
            {
                ScaleRange(diagram.AxisX, (e.X - plot.Left) / (double)plot.Width, factor);
            }
            if (diagram.EnableAxisYZooming)
            {
                ScaleRange(diagram.AxisY, (plot.Bottom - e.Y) / (double)plot.Height, factor);
            }
            if (this.Zoom != null)
            {
                this.Zoom(this, new ChartZoomEventArgs(diagram.AxisX, diagram.AxisY, oldX, oldY,
                    e.Delta > 0 ? ChartZoomEventType.PanZoom : ChartZoomEventType.ZoomOut));
            }
            this.Invalidate();
        }

        /// <summary>表示範囲を幅の fraction 分だけずらす(全体範囲の内側に留める)。</summary>
        private static void ShiftRange(AxisBase axis, double fraction)
        {
            double min, max, wholeMin, wholeMax;
            GetTransformed(axis, out min, out max, out wholeMin, out wholeMax);
            double shift = (max - min) * fraction;
            shift = Math.Max(wholeMin - min, Math.Min(wholeMax - max, shift));
            if (shift != 0 && wholeMax - wholeMin >= max - min)
            {
                axis.VisualRange.MinValue = axis.Inverse(min + shift);
                axis.VisualRange.MaxValue = axis.Inverse(max + shift);
            }
        }

        /// <summary>表示範囲を位置 anchor(0-1)を中心に factor 倍する(全体範囲の内側に留める)。</summary>
        private static void ScaleRange(AxisBase axis, double anchor, double factor)
        {
            double min, max, wholeMin, wholeMax;
            GetTransformed(axis, out min, out max, out wholeMin, out wholeMax);
            double center = min + (max - min) * anchor;
            double newMin = Math.Max(wholeMin, center - (center - min) * factor);
            double newMax = Math.Min(wholeMax, center + (max - center) * factor);
            if (newMax > newMin)
            {
                axis.VisualRange.MinValue = axis.Inverse(newMin);
                axis.VisualRange.MaxValue = axis.Inverse(newMax);
            }
        }

        private static void GetTransformed(AxisBase axis, out double min, out double max, out double wholeMin, out double wholeMax)
        {
            axis.GetEffectiveRange(out min, out max);
            min = axis.Transform(min);
            max = axis.Transform(max);
            double whole0 = axis.WholeRange.MinValueInternal;
            double whole1 = axis.WholeRange.MaxValueInternal;
            wholeMin = axis.IsValid(whole0) ? Math.Min(axis.Transform(whole0), min) : min;
            wholeMax = axis.IsValid(whole1) ? Math.Max(axis.Transform(whole1), max) : max;
        }

        #endregion
    }

    #endregion
}

namespace DevExpress.XtraCharts.Native
{
    /// <summary>ペインの写像。MappingBounds はプロット領域(ピクセル)。</summary>
    public class XYDiagramMappingList
    {
        internal XYDiagramMappingList(System.Drawing.Rectangle mappingBounds)
        {
            this.MappingBounds = mappingBounds;
        }

        /// <summary>プロット領域。</summary>
        public System.Drawing.Rectangle MappingBounds { get; private set; }
    }
}

namespace DevExpress.Charts.Native
{
    /// <summary>実数の矩形(凡例の Bounds)。</summary>
    public struct GRealRect2D
    {
        public GRealRect2D(double x, double y, double width, double height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
    }

    /// <summary>ズーム前の軸の表示範囲。Min/Max は数値、MinValue/MaxValue は設定されていた値。</summary>
    public class RangeInfo
    {
        public double Min { get; private set; }
        public double Max { get; private set; }
        public object MinValue { get; private set; }
        public object MaxValue { get; private set; }

        internal static RangeInfo From(DevExpress.XtraCharts.AxisBase axis)
        {
            double min, max;
            axis.GetEffectiveRange(out min, out max);
            return new RangeInfo { Min = min, Max = max, MinValue = axis.VisualRange.MinValue, MaxValue = axis.VisualRange.MaxValue };
        }
    }
}

// 名前空間だけが using される(型は使われない)。
namespace DevExpress.XtraCharts.Designer.Dialogs { internal class NamespaceMarker { } }
namespace DevExpress.XtraCharts.Printing { internal class NamespaceMarker { } }
namespace DevExpress.XtraCharts.UI { internal class NamespaceMarker { } }
namespace DevExpress.Charts.Model { internal class NamespaceMarker { } }
namespace DevExpress.ChartRuntime.Events { internal class NamespaceMarker { } }
namespace DevExpress.ChartRuntime.UI { internal class NamespaceMarker { } }
