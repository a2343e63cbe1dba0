/*
 * Adds printing to the diagram control. CreatePrintDocument builds a PrintDocument whose paper
 * matches the canvas page settings. Its page handler calls PrintCanvasPage, which scales the whole
 * canvas page to fit the margin bounds and draws the items on one sheet. Selected devices inside
 * modules are deselected while drawing and reselected afterwards.
 */
using DevExpress.XtraDiagram;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;

namespace TelroVia.Source.View
{
    /// <summary>
    /// ダイアグラム描画キャンバス(印刷機能付き)
    /// </summary>
    /// <remarks>
    /// 項目の保持・描画・選択・ExecuteWithSelectionRestore・AlignPage などは DiagramControl のものを使う。
    /// </remarks>
    public class DiagramControlEx : DiagramControl
    {
        #region 定数

        /// <summary>
        /// ドキュメント単位(1/96 インチ)から印刷単位(1/100 インチ)への換算
        /// </summary>
        private const float C_DOCUMENT_TO_HUNDREDTHS_INCH = 100f / 96f;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagramControlEx() : base()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// キャンバスのページを印刷する PrintDocument を作る。
        /// 用紙はキャンバスの用紙種類・ページサイズ・向きに合わせ、ページ全体を余白内に縮小して 1 枚に描く。
        /// </summary>
        /// <returns>印刷ドキュメント</returns>
        public PrintDocument CreatePrintDocument()
        {
            // The page size is read once here and captured by the print handler, so later page
            // changes do not affect this document.
            SizeF page = OptionsView.PageSize;
            bool landscape = OptionsView.Landscape;

            PrintDocument doc = new PrintDocument();

            // 用紙サイズ(縦置きの寸法)と向き
            int shortSide = (int)Math.Round(Math.Min(page.Width, page.Height) * C_DOCUMENT_TO_HUNDREDTHS_INCH);
            // Paper sizes are in hundredths of an inch, given in portrait form, and orientation is
            // set separately. For example, a page of 1123 x 794 document units becomes 827 x 1170.
            int longSide = (int)Math.Round(Math.Max(page.Width, page.Height) * C_DOCUMENT_TO_HUNDREDTHS_INCH);
            PaperKind kind = OptionsView.PaperKind;
            PaperSize paperSize = new PaperSize(kind == PaperKind.Custom ? "Custom" : kind.ToString(), shortSide, longSide);
            if (kind != PaperKind.Custom)
            {
                // A named paper kind also gets its enum value as RawKind. A custom kind is
                // identified by its measured size alone.
                paperSize.RawKind = (int)kind;
            }
            doc.DefaultPageSettings.PaperSize = paperSize;
            doc.DefaultPageSettings.Landscape = landscape;

            doc.PrintPage += (sender, e) =>
            {
                PrintCanvasPage(e.Graphics, e.MarginBounds, page);
                // The whole page fits on one sheet, so printing stops after the first page.
                e.HasMorePages = false;
            };

            return doc;
        }

        /// <summary>
        /// キャンバスのページを指定の枠に収めて描く。
        /// </summary>
        /// <param name="graphics">描画先</param>
        /// <param name="bounds">描画枠(印刷単位)</param>
        /// <param name="page">ページサイズ(ドキュメント単位)</param>
        private void PrintCanvasPage(Graphics graphics, Rectangle bounds, SizeF page)
        {
            // An empty page size or empty bounds would give a zero or infinite scale, so nothing
            // is drawn.
            if (page.Width <= 0f || page.Height <= 0f || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }

            // One scale is used for both axes, taken from the tighter one, which keeps the aspect
            // ratio. It also converts units. For example, bounds 727 x 1070 and page 794 x 1123
            // give min(0.916, 0.953) = 0.916.
            float scale = Math.Min(bounds.Width / page.Width, bounds.Height / page.Height);
            // Centres the scaled page in the spare space. In the example above, X gains 0 and Y
            // gains (1070 - 1028.2) / 2 ≈ 20.9.
            float offsetX = bounds.X + (bounds.Width - page.Width * scale) / 2f;
            float offsetY = bounds.Y + (bounds.Height - page.Height * scale) / 2f;

            // 選択中のデバイスの塗りは紙に出さない(描き終えたら選択状態を戻す)
            List<ClsDeviceDiagram> selectedDevices = Items.OfType<ClsModuleDiagram>()
                                                          .SelectMany(module => module.Items.OfType<ClsDeviceDiagram>())
                                                          .Where(device => device.Selected).ToList();
            // Saving the state lets the smoothing mode and transforms be undone before the
            // Graphics goes back to the caller.
            GraphicsState state = graphics.Save();
            try
            {
                selectedDevices.ForEach(device => device.Selected = false);
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.TranslateTransform(offsetX, offsetY);
                graphics.ScaleTransform(scale, scale);
                DrawItems(graphics);
            }
            finally
            {
                graphics.Restore(state);
                // This sits in finally, so the selection comes back even if drawing throws. Only
                // devices that were selected before are reselected.
                selectedDevices.ForEach(device => device.Selected = true);
            }
        }

        #endregion
    }
}
