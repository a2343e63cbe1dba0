// Stand-in for the DevExpress print preview (DevExpress.XtraPrinting, DevExpress.XtraPrinting.Preview,
// DevExpress.XtraPrintingLinks), which no package registry here serves. Only the types and members TelroVia calls,
// written from how TelroVia calls them (shared/reference/devexpress.md §5 "Printing", §6). DocumentViewer previews a
// System.Drawing.Printing.PrintDocument: it renders the pages into bitmaps through its own print controller (Mono's
// PreviewPrintController needs an installed printer) and shows them scaled by Zoom. Printing itself is done by the
// project through PrintDocument.Print().
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// プレビューした文書。Pages は描画したページの画像、サービスコンテナとしても使える。
    /// </summary>
    public class Document : IServiceContainer
    {
        private readonly ServiceContainer mServices = new ServiceContainer();

        internal Document()
        {
            this.Pages = new List<Image>();
            this.PageSizes = new List<Size>();
        }

        /// <summary>ページの画像。</summary>
        public List<Image> Pages { get; private set; }

        /// <summary>各ページの用紙の大きさ(1/100 インチ)。</summary>
        internal List<Size> PageSizes { get; private set; }

        #region IServiceContainer

        public void AddService(Type serviceType, object serviceInstance)
        {
            this.mServices.AddService(serviceType, serviceInstance);
        }

        public void AddService(Type serviceType, object serviceInstance, bool promote)
        {
            this.mServices.AddService(serviceType, serviceInstance, promote);
        }

        public void AddService(Type serviceType, ServiceCreatorCallback callback)
        {
            this.mServices.AddService(serviceType, callback);
        }

        public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
        {
            this.mServices.AddService(serviceType, callback, promote);
        }

        public void RemoveService(Type serviceType)
        {
            this.mServices.RemoveService(serviceType);
        }

        public void RemoveService(Type serviceType, bool promote)
        {
            this.mServices.RemoveService(serviceType, promote);
        }

        public object GetService(Type serviceType)
        {
            return this.mServices.GetService(serviceType);
        }

        #endregion
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    using DevExpress.XtraPrinting;

    /// <summary>プレビュー中の待機表示サービス(型として RemoveService に渡されるだけ)。</summary>
    public interface IWaitIndicator
    {
    }

    /// <summary>
    /// 各ページを白地のビットマップに描かせる印刷コントローラ。1 ピクセル = 1/100 インチ(100 dpi)なので、
    /// 印刷と同じ座標(1/100 インチ)でそのまま描ける。
    /// </summary>
    internal sealed class PageImagePrintController : PrintController
    {
        private const float C_PAGE_DPI = 100f;

        private readonly Document mDocument;
        private Graphics mGraphics;

        internal PageImagePrintController(Document document)
        {
            this.mDocument = document;
        }

        public override bool IsPreview
        {
            get { return true; }
        }

        public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
        {
        }

        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            Size size = e.PageBounds.Size;
            // Mono の PageBounds は横置きでも縦置きの寸法のまま(MarginBounds は横置き)なので向きを合わせる
            if (e.PageSettings.Landscape && size.Width < size.Height)
            {
                size = new Size(size.Height, size.Width);
            }
            Bitmap page = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            page.SetResolution(C_PAGE_DPI, C_PAGE_DPI);
            this.mDocument.Pages.Add(page);
            this.mDocument.PageSizes.Add(size);
            this.mGraphics = Graphics.FromImage(page);
            this.mGraphics.Clear(Color.White);
            return this.mGraphics;
        }

        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            if (this.mGraphics != null)
            {
                this.mGraphics.Dispose();
                this.mGraphics = null;
            }
        }

        public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
        {
        }
    }

    /// <summary>
    /// PrintDocument のプレビュー。DocumentSource を設定するとページを描画して Document に保持し、
    /// Zoom 倍(1 = 実寸)でページを縦に並べて表示する。
    /// </summary>
    public class DocumentViewer : ScrollableControl
    {
        private const int C_PAGE_GAP = 12;
        private const float C_SCREEN_DPI = 96f;

        private object mDocumentSource;
        private Document mDocument = new Document();
        private float mZoom = 1f;
        private int mColumns = 1;

        public DocumentViewer()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.Gray;
        }

        /// <summary>倍率が変わった。</summary>
        public event EventHandler ZoomChanged;

        /// <summary>プレビューした文書。</summary>
        public Document Document
        {
            get { return this.mDocument; }
        }

        /// <summary>プレビューする PrintDocument。設定すると全ページを描画する。</summary>
        public object DocumentSource
        {
            get { return this.mDocumentSource; }
            set
            {
                this.mDocumentSource = value;
                this.mDocument = new Document();
                PrintDocument printDocument = value as PrintDocument;
                if (printDocument != null)
                {
                    this.RenderPages(printDocument);
                }
                this.UpdateScrollSize();
                this.Invalidate();
            }
        }

        /// <summary>倍率(1 = 実寸)。変わると ZoomChanged を通知する。</summary>
        public float Zoom
        {
            get { return this.mZoom; }
            set
            {
                if (this.mZoom == value)
                {
                    return;
                }
                this.mZoom = value;
                this.UpdateScrollSize();
                this.Invalidate();
                if (this.ZoomChanged != null)
                {
                    this.ZoomChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>単位系(外観のみ)。</summary>
        public bool IsMetric { get; set; }

        /// <summary>状態表示の文字(外観のみ)。</summary>
        public string Status { get; set; }

        /// <summary>ページの並べ方(横の列数。行数は表示には使わない)。</summary>
        public void SetPageView(int columns, int rows)
        {
            // Only the column count is kept here, and rows is ignored: the pages are laid out
            // mColumns to a row in one scrolled stack, however many rows that takes. DevExpress,
            // by contrast, uses both the columns and rows of pages to show.
            this.mColumns = Math.Max(1, columns);
            this.UpdateScrollSize();
            this.Invalidate();
        }

        /// <summary>1 ページ全体が表示領域に入る倍率にする。</summary>
        public void ViewWholePage()
        {
            if (this.mDocument.PageSizes.Count == 0)
            {
                return;
            }
            Size page = this.PagePixelSize(0, 1f);
            float zoomX = (this.ClientSize.Width - C_PAGE_GAP * 2) / (float)Math.Max(1, page.Width);
            float zoomY = (this.ClientSize.Height - C_PAGE_GAP * 2) / (float)Math.Max(1, page.Height);
            this.AutoScrollPosition = Point.Empty;
            this.Zoom = Math.Max(0.01f, Math.Min(zoomX, zoomY));
        }

        /// <summary>
        /// 全ページを画像にする(文書の PrintController は元に戻す)。Mono の PreviewPrintController は
        /// プリンタが無いと例外になるため、ページを画像に描く PageImagePrintController を使う。
        /// </summary>
        private void RenderPages(PrintDocument printDocument)
        {
            PrintController original = printDocument.PrintController;
            PageImagePrintController preview = new PageImagePrintController(this.mDocument);
            try
            {
                printDocument.PrintController = preview;
                printDocument.Print();
            }
            finally
            {
                printDocument.PrintController = original;
            }
        }

        /// <summary>ページの画面上の大きさ(用紙 1/100 インチを 96 dpi と倍率で換算)。</summary>
        private Size PagePixelSize(int index, float zoom)
        {
            Size size = this.mDocument.PageSizes[index];
            return new Size(Math.Max(1, (int)(size.Width / 100f * C_SCREEN_DPI * zoom)), Math.Max(1, (int)(size.Height / 100f * C_SCREEN_DPI * zoom)));
        }

        /// <summary>各ページの表示位置(スクロール前)。</summary>
        private List<Rectangle> PageRectangles()
        {
            List<Rectangle> rects = new List<Rectangle>();
            int y = C_PAGE_GAP;
            int rowHeight = 0;
            int x = C_PAGE_GAP;
            for (int i = 0; i < this.mDocument.PageSizes.Count; i++)
            {
                if (i > 0 && i % this.mColumns == 0)
                {
                    y += rowHeight + C_PAGE_GAP;
                    x = C_PAGE_GAP;
                    rowHeight = 0;
                }
                Size size = this.PagePixelSize(i, this.mZoom);
                rects.Add(new Rectangle(new Point(x, y), size));
                x += size.Width + C_PAGE_GAP;
                rowHeight = Math.Max(rowHeight, size.Height);
            }
            return rects;
        }

        private void UpdateScrollSize()
        {
            int width = 0;
            int height = 0;
            foreach (Rectangle rect in this.PageRectangles())
            {
                width = Math.Max(width, rect.Right + C_PAGE_GAP);
                height = Math.Max(height, rect.Bottom + C_PAGE_GAP);
            }
            this.AutoScrollMinSize = new Size(width, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            List<Rectangle> rects = this.PageRectangles();
            int totalWidth = 0;
            foreach (Rectangle rect in rects)
            {
                totalWidth = Math.Max(totalWidth, rect.Right + C_PAGE_GAP);
            }
            // 表示領域より狭ければ中央に寄せる
            int offsetX = Math.Max(0, (this.ClientSize.Width - totalWidth) / 2) + this.AutoScrollPosition.X;
            int offsetY = this.AutoScrollPosition.Y;
            for (int i = 0; i < rects.Count; i++)
            {
                Rectangle rect = rects[i];
                rect.Offset(offsetX, offsetY);
                e.Graphics.FillRectangle(Brushes.DimGray, rect.X + 3, rect.Y + 3, rect.Width, rect.Height);
                e.Graphics.FillRectangle(Brushes.White, rect);
                e.Graphics.DrawImage(this.mDocument.Pages[i], rect);
                e.Graphics.DrawRectangle(Pens.Black, rect);
            }
            base.OnPaint(e);
        }
    }
}

// 名前空間だけが using される(型は使われない)。
namespace DevExpress.XtraPrintingLinks { internal class NamespaceMarker { } }
