/*
 * Shows a PrintDocument in a DevExpress DocumentViewer under a ribbon with print, zoom and close
 * buttons. The constructor stores the controller, builds the controls, attaches the document and
 * then applies InitForm. Load opens a FrmWaiting dialog, maximizes the window, sets the title and
 * shows the first page; Shown closes the dialog again. The zoom buttons move the zoom in steps of
 * 0.1, and ZoomChanged keeps every zoom change within 0.1 to 4.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;
using TelroVia.Source.Controller;

namespace TelroVia.Source.View
{
	/// <summary>
	/// A form displaying a print preview dialog.
	/// FrmPrintPreview
	/// </summary>
	public class FrmPrintPreview : FrmRibbonBase
	{
		/// <summary>
		/// The minimum zoom factor, also used as the zoom step.
		/// </summary>
		const float C_MIN_ZOOM_FACTOR = 0.1f;
		/// <summary>
		/// The maximum zoom factor.
		/// </summary>
		const float C_MAX_ZOOM_FACTOR = 4f;

		/// <summary>
		/// The m controller
		/// </summary>
		private ClsDiagramController mController;
		/// <summary>
		/// The m FRM progress dialog
		/// </summary>
		private FrmWaiting mFrmProgressDialog;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPrint;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPageSetting;
		private DevExpress.XtraBars.BarButtonItem barButtonItemZoomIn;
		private DevExpress.XtraBars.BarButtonItem barButtonItemZoomOut;
		private DevExpress.XtraBars.BarButtonItem barButtonItemZoomFit;
		private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupZoom;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupClose;
		private DocumentViewer documentViewer;

		/// <summary>
		/// Looks up display text for a string ID through the controller, so it needs mController to
		/// be set.
		/// </summary>
		public override string ConvertStringFromID(string id)
		{
			return mController.GetStrings(id);
		}

		/// <summary>
		/// フォームを初期化するコンストラクタ。
		/// </summary>
		public FrmPrintPreview(PrintDocument doc, ClsDiagramController controller)
		{
		 	// With either argument null the constructor returns before InitializeComponent, so no
		 	// controls or event handlers are created.
		 	if (doc == null || (controller == null))
			{
		 		return;
		 	}

			this.mController = controller;

			// Creates documentViewer, so it must run before the viewer is used below.
			InitializeComponent();

		 	// Setting DocumentSource gives the viewer its preview Document. Removing
		 	// IWaitIndicator from that document's services turns off the viewer's own wait
		 	// indicator; this form shows FrmWaiting between Load and Shown instead.
		 	documentViewer.DocumentSource = doc;
		 	((IServiceContainer)documentViewer.Document).RemoveService(typeof(IWaitIndicator));

			// Runs after the designer settings, so its WindowState Normal and StartPosition
			// CenterParent replace the designer's Maximized and CenterScreen.
			InitForm();
		}

		/// <summary>
		/// FrmPrintPreview is load event.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void frmPrintPreview_Load(object sender, EventArgs e)
		{
			// プログレス非表示
			ClsViewCommon.CloseProgressDialog();

			string msg = mController.GetStrings("ID2201001");
			string caption = mController.GetStrings("ID2201004");
			// The dialog stays open until the Shown handler calls CloseProgressDialog.
			ShowProgressDialog(this, caption,msg);

			// Maximizes again, which overrides the Normal state set by InitForm.
			WindowState = FormWindowState.Maximized;

			string replaceString = mController.GetStrings("ID0801001");
			// For example, text "Preview" and document name "Report1" give the title
			// "Preview(Report1)".
			replaceString = string.Format("{0}({1})", replaceString, ((PrintDocument)this.documentViewer.DocumentSource).DocumentName);

			this.Text = replaceString;

			// Show the first page initially.
			this.documentViewer.SetPageView(1, 1);

			TranslationForm();
		}

		/// <summary>
		/// FrmPrintPreview is shown event.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void FrmPrintPreview_Shown(object sender, EventArgs e)
		{
			// プログレス非表示
			CloseProgressDialog();
		}

		/// <summary>
		/// Ribbons the show customization menu.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs" /> instance containing the event data.</param>
		private void ribbon_ShowCustomizationMenu(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e)
		{
			// Stops the ribbon's right-click customization menu from appearing.
			e.ShowCustomizationMenu = false;
		}

		/// <summary>
		/// Barbuttonitems the print item click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
		private void barButtonItemPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The dialog uses the document's own PrinterSettings, so the page range set here, 1 to
			// the preview's page count, and the user's choices apply when Print runs.
			PrintDialog printDialog = new PrintDialog();
			printDialog.Document = this.documentViewer.DocumentSource as PrintDocument;
			printDialog.AllowSelection = true;
			printDialog.AllowSomePages = true;
			printDialog.PrinterSettings.FromPage = 1;
			printDialog.PrinterSettings.ToPage = this.documentViewer.Document.Pages.Count;

			if (printDialog.ShowDialog(this) == DialogResult.OK)
			{
				(this.documentViewer.DocumentSource as PrintDocument).Print();
			}

			// Reached whether the user confirmed or cancelled the dialog.
			printDialog.Dispose();
		}

		/// <summary>
		/// Barbuttonitems the zoom in item click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
		private void barButtonItemZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// A step can pass the limit: 3.95 becomes 4.05, and ZoomChanged then sets it back to
			// 4.
			if (this.documentViewer.Zoom < C_MAX_ZOOM_FACTOR)
			{
				this.documentViewer.Zoom += C_MIN_ZOOM_FACTOR;
			}
		}

		/// <summary>
		/// Barbuttonitems the zoom out item click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
		private void barButtonItemZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// A step can fall below the limit: 0.15 becomes 0.05, and ZoomChanged then raises it
			// to 0.1.
			if (C_MIN_ZOOM_FACTOR < this.documentViewer.Zoom)
			{
				this.documentViewer.Zoom -= C_MIN_ZOOM_FACTOR;
			}
		}

		/// <summary>
		/// Barbuttonitems the zoom fit item click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
		private void barButtonItemZoomFit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The zoom that fits the whole page also passes through the clamp in ZoomChanged.
			this.documentViewer.ViewWholePage();
		}

		/// <summary>
		/// Barbuttonitems the close item click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
		private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Documents the viewer zoom changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void documentViewer_ZoomChanged(object sender, EventArgs e)
		{
			// Setting Zoom here may raise ZoomChanged again, but the new value is already within
			// range, so the second call changes nothing.
			var docViewer = sender as DocumentViewer;
			if (null != docViewer)
			{
				if (C_MAX_ZOOM_FACTOR < docViewer.Zoom)
				{
					docViewer.Zoom = C_MAX_ZOOM_FACTOR;
				}
				else if (docViewer.Zoom < C_MIN_ZOOM_FACTOR)
				{
					docViewer.Zoom = C_MIN_ZOOM_FACTOR;
				}
			}
		}

		/// <summary>
		/// Initializes the form.
		/// </summary>
		private void InitForm()
		{
			// Overrides the designer window settings and leaves the window sizable, with minimize,
			// maximize and control buttons.
			this.ShowIcon = false;
			this.MinimizeBox = true;
			this.MaximizeBox = true;
			this.ControlBox = true;

			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.WindowState = FormWindowState.Normal;

			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = true;
		}

		/// <summary>
		/// Shows the progress dialog.
		/// </summary>
		/// <param name="form">The form.</param>
		/// <param name="message">The message.</param>
		/// <param name="caption">The caption.</param>
		public void ShowProgressDialog(Form form, string message, string caption)
		{
			// Each call creates a new FrmWaiting owned by the given form. Refresh paints it right
			// away, before the rest of the Load work runs.
			mFrmProgressDialog = new FrmWaiting();
			mFrmProgressDialog.SetCaption(caption);
			mFrmProgressDialog.SetDescription(message);
			mFrmProgressDialog.StartPosition = FormStartPosition.CenterScreen;
			mFrmProgressDialog.Show(form);
			mFrmProgressDialog.Refresh();
		}

		/// <summary>
		/// Closes the progress dialog.
		/// </summary>
		public void CloseProgressDialog()
		{
			// The null check and the reset to null let this method run more than once, for example
			// from Shown and later again, without error.
			if (mFrmProgressDialog != null)
			{
				mFrmProgressDialog.Close();
				mFrmProgressDialog.Dispose();
				mFrmProgressDialog = null;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only when called from Dispose(), not from the
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintPreview));
			this.ribbonPageGroupPrint = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemPageSetting = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPageGroupZoom = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.barButtonItemZoomIn = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemZoomOut = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemZoomFit = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPageGroupClose = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.documentViewer = new DocumentViewer();
			ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			this.SuspendLayout();

			ribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			this.ribbonPageGroupPrint,
			this.ribbonPageGroupZoom,
			this.ribbonPageGroupClose});
			ribbonPage.Name = "ribbonPage";
			ribbonPage.Tag = "ID0801001";
			ribbonPage.Text = "印刷プレビュー";

			this.ribbonPageGroupPrint.AllowTextClipping = false;
			this.ribbonPageGroupPrint.ItemLinks.Add(this.barButtonItemPrint);
			this.ribbonPageGroupPrint.ItemLinks.Add(this.barButtonItemPageSetting);
			this.ribbonPageGroupPrint.Name = "ribbonPageGroupPrint";
			this.ribbonPageGroupPrint.ShowCaptionButton = false;

			this.barButtonItemPrint.Caption = "印刷";
			this.barButtonItemPrint.Id = 1;
			this.barButtonItemPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemPrint.ImageOptions.Image")));
			this.barButtonItemPrint.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemPrint.ImageOptions.LargeImage")));
			this.barButtonItemPrint.Name = "barButtonItemPrint";
			this.barButtonItemPrint.Tag = "ID0801002";
			this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);

			this.barButtonItemPageSetting.Caption = "ページ設定";
			this.barButtonItemPageSetting.Id = 3;
			this.barButtonItemPageSetting.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemPageSetting.ImageOptions.Image")));
			this.barButtonItemPageSetting.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemPageSetting.ImageOptions.LargeImage")));
			this.barButtonItemPageSetting.Name = "barButtonItemPageSetting";
			this.barButtonItemPageSetting.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

			this.ribbonPageGroupZoom.AllowTextClipping = false;
			this.ribbonPageGroupZoom.ItemLinks.Add(this.barButtonItemZoomIn);
			this.ribbonPageGroupZoom.ItemLinks.Add(this.barButtonItemZoomOut);
			this.ribbonPageGroupZoom.ItemLinks.Add(this.barButtonItemZoomFit);
			this.ribbonPageGroupZoom.Name = "ribbonPageGroupZoom";
			this.ribbonPageGroupZoom.ShowCaptionButton = false;

			this.barButtonItemZoomIn.Caption = "ズーム＋";
			this.barButtonItemZoomIn.Id = 4;
			this.barButtonItemZoomIn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemZoomIn.ImageOptions.Image")));
			this.barButtonItemZoomIn.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemZoomIn.ImageOptions.LargeImage")));
			this.barButtonItemZoomIn.Name = "barButtonItemZoomIn";
			this.barButtonItemZoomIn.Tag = "ID0801003";
			this.barButtonItemZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZoomIn_ItemClick);

			this.barButtonItemZoomOut.Caption = "ズーム－";
			this.barButtonItemZoomOut.Id = 5;
			this.barButtonItemZoomOut.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemZoomOut.ImageOptions.Image")));
			this.barButtonItemZoomOut.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemZoomOut.ImageOptions.LargeImage")));
			this.barButtonItemZoomOut.Name = "barButtonItemZoomOut";
			this.barButtonItemZoomOut.Tag = "ID0801004";
			this.barButtonItemZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZoomOut_ItemClick);

			this.barButtonItemZoomFit.Caption = "全体表示";
			this.barButtonItemZoomFit.Id = 6;
			this.barButtonItemZoomFit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemZoomFit.ImageOptions.Image")));
			this.barButtonItemZoomFit.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemZoomFit.ImageOptions.LargeImage")));
			this.barButtonItemZoomFit.Name = "barButtonItemZoomFit";
			this.barButtonItemZoomFit.Tag = "ID0801005";
			this.barButtonItemZoomFit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZoomFit_ItemClick);

			this.ribbonPageGroupClose.AllowTextClipping = false;
			this.ribbonPageGroupClose.ItemLinks.Add(this.barButtonItemClose);
			this.ribbonPageGroupClose.Name = "ribbonPageGroupClose";
			this.ribbonPageGroupClose.ShowCaptionButton = false;

			this.barButtonItemClose.Caption = "閉じる";
			this.barButtonItemClose.Id = 7;
			this.barButtonItemClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemClose.ImageOptions.Image")));
			this.barButtonItemClose.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemClose.ImageOptions.LargeImage")));
			this.barButtonItemClose.Name = "barButtonItemClose";
			this.barButtonItemClose.Tag = "ID0801006";
			this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);

			this.ribbon.AllowKeyTips = false;
			this.ribbon.AllowMdiChildButtons = false;
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.ribbon.ExpandCollapseItem,
			this.barButtonItemPrint,
			this.barButtonItemPageSetting,
			this.barButtonItemZoomIn,
			this.barButtonItemZoomOut,
			this.barButtonItemZoomFit,
			this.barButtonItemClose});
			this.ribbon.Location = new System.Drawing.Point(0, 0);
			this.ribbon.MaxItemId = 1;
			this.ribbon.Name = "ribbon";
			this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
			ribbonPage});
			this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbon.ShowQatLocationSelector = false;
			this.ribbon.ShowToolbarCustomizeItem = false;
			this.ribbon.Size = new System.Drawing.Size(790, 147);
			this.ribbon.StatusBar = this.ribbonStatusBar;
			this.ribbon.Toolbar.ShowCustomizeItem = false;
			this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			this.ribbon.TransparentEditorsMode = DevExpress.Utils.DefaultBoolean.False;
			this.ribbon.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbon_ShowCustomizationMenu);

			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 568);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon;
			this.ribbonStatusBar.Size = new System.Drawing.Size(790, 31);
			this.ribbonStatusBar.Visible = false;

			this.documentViewer.AutoScroll = true;
			this.documentViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentViewer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.documentViewer.IsMetric = true;
			this.documentViewer.Location = new System.Drawing.Point(0, 147);
			this.documentViewer.Name = "documentViewer";
			this.documentViewer.Size = new System.Drawing.Size(790, 421);
			this.documentViewer.Status = "No page in this document.";
			this.documentViewer.TabIndex = 2;
			this.documentViewer.ZoomChanged += new System.EventHandler(this.documentViewer_ZoomChanged);

			this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(790, 599);
			this.Controls.Add(this.documentViewer);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "FrmPrintPreview";
			this.Ribbon = this.ribbon;
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.StatusBar = this.ribbonStatusBar;
			this.Tag = "ID0801001";
			this.Text = "印刷プレビュー";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmPrintPreview_Load);
			this.Shown += new System.EventHandler(this.FrmPrintPreview_Shown);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
