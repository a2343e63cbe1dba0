/*
 * Exercises the diagram designer end to end against the shared test environment. NewProject saves
 * a fresh project through the project list's controller. Open loads that project into a new
 * diagram controller with its own view models. Save writes an empty canvas document and then the
 * project. The tests drive the real form's zoom handlers, print through PageCounter instead of a
 * printer, check that page and canvas options survive a save and reopen, and check that a standard
 * paper kind overrides the size it is given. Private form members are reached by reflection
 * through Field and Click.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.View;
using Xunit;

namespace TelroVia.Tests
{
    /// <summary>
    /// The designer (open, page settings, navigation, save and close) and the diagram print.
    /// </summary>
    public class DesignerTests
    {
        #region helpers

        /// <summary>A new project saved through the project list's controller.</summary>
        private static string NewProject(string prefix)
        {
            ClsTestEnvironment.Start();
            // NewName builds the project name from the prefix, and that name is what Open, the
            // form and the folder checks use afterwards.
            string name = ClsTestEnvironment.NewName(prefix);
            ClsProject project = new ClsProject { Name = name, CountryRegionCode = "GB" };
            // Failing here stops the test before anything tries to open a project that was never
            // written.
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, ClsProjectController.GetInstance().SaveNewProject(project).Result);
            return name;
        }

        /// <summary>The designer's controller with its own view models, as FrmDiagramDesigner builds it.</summary>
        private static ClsDiagramController Open(string name, out ClsRibbonViewModel ribbon)
        {
            // The ribbon is handed back so tests can read the page and canvas values that
            // LoadProjectData and SetPageOptions put into it.
            ribbon = new ClsRibbonViewModel();
            ClsDiagramController controller = new ClsDiagramController(ribbon, new ClsDiagramViewModel(),
                new ClsPartsParameterViewModel(), new ClsAlertViewModel(), new ClsChartViewModel());
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, controller.LoadProjectData(name).Result);
            return controller;
        }

        /// <summary>Saves as the ribbon's Save does: the canvas document, then the project.</summary>
        private static ClsResult Save(ClsDiagramController controller)
        {
            // The stream is left open past the using block because SaveProject receives it after
            // the canvas is disposed. The canvas is new and empty, so the saved diagram has no
            // items, which the first test checks.
            MemoryStream stream = new MemoryStream();
            using (DiagramControlEx canvas = new DiagramControlEx())
            {
                canvas.SaveDocument(stream);
            }
            return controller.SaveProject(stream);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The handler gets a null sender and null event arguments. DoEvents then pumps the message
        /// loop so its effects are visible before the next assertion.
        /// </summary>
        private static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            Application.DoEvents();
        }

        /// <summary>Prints each page into a white picture of the page's size (1/100 inch a pixel) and records its settings.</summary>
        internal sealed class PageCounter : PrintController
        {
            public int Pages;
            public PageSettings Settings;
            public Rectangle Margins;
            public Bitmap Picture;

            /// <summary>
            /// PrintDocument calls this once per page. Pages keeps a running count, while Settings,
            /// Margins and Picture hold only the last page. The returned Graphics is the surface
            /// the page is drawn on. PageBounds are in 1/100 inch, so a 300 x 500 mm landscape page
            /// gives a bitmap of about 1968 x 1181 pixels.
            /// </summary>
            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                Pages++;
                Settings = e.PageSettings;
                Margins = e.MarginBounds;
                Picture = new Bitmap(e.PageBounds.Width, e.PageBounds.Height);
                Graphics g = Graphics.FromImage(Picture);
                g.Clear(Color.White);
                return g;
            }
        }

        #endregion

        [Fact]
        public void DesignerOpensTheProjectZoomsAndPrintsItsPage()
        {
            string name = NewProject("Designer");
            ClsRibbonViewModel ribbon;
            ClsDiagramController controller = Open(name, out ribbon);
            // The custom landscape size is stored and saved before the form exists, so the form
            // picks it up when it loads the project by name.
            controller.SetPageOptions(true, E_PAPERKIND.E_Custom, 300, 500);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, Save(controller).Result);

            using (FrmDiagramDesigner form = new FrmDiagramDesigner(name))
            {
                form.Show();
                Application.DoEvents();
                Assert.EndsWith("(" + name + ")", form.Text);
                DiagramControlEx canvas = Field<DiagramControlEx>(form, "dgmCanvas");
                // Save wrote an empty canvas, so the reopened diagram has no items.
                Assert.Empty(canvas.Items);

                // Navigation: 100 %, one step in and out, clamped at the lower limit
                Click(form, "btnZoomOriginalScale_ItemClick");
                // One step in from 100 % gives 1.1. Twenty steps out are more than enough to reach
                // the floor, so the asserted 0.1 shows the clamp and not an exact step count.
                Click(form, "btnZoomIn_ItemClick");
                Assert.Equal(1.1f, canvas.OptionsView.ZoomFactor, 3);
                for (int i = 0; i < 20; i++)
                {
                    Click(form, "btnZoomOut_ItemClick");
                }
                Assert.Equal(0.1f, canvas.OptionsView.ZoomFactor, 3);
                // The fitted zoom depends on the window size, so only its direction away from the
                // floor is checked.
                Click(form, "btnFitToPage_ItemClick");
                Assert.True(canvas.OptionsView.ZoomFactor > 0.1f);

                // Print: one page of the project's paper (300 x 500 mm, landscape)
                PrintDocument doc = canvas.CreatePrintDocument();
                // Swapping the controller means nothing is sent to a printer, and each page is
                // drawn into PageCounter's bitmap.
                PageCounter counter = new PageCounter();
                doc.PrintController = counter;
                doc.Print();
                Assert.Equal(1, counter.Pages);
                Assert.True(counter.Settings.Landscape);
                // 300 mm / 25.4 = 11.81 inches, about 1181; the range allows for rounding.
                // PaperSize stays in portrait figures even though the page is landscape.
                Assert.InRange(counter.Settings.PaperSize.Width, 1179, 1183);   // 300 mm in 1/100 inch
                Assert.InRange(counter.Settings.PaperSize.Height, 1966, 1970);  // 500 mm
                // Landscape shows up in the margins, which are wider than they are tall.
                Assert.True(counter.Margins.Width > counter.Margins.Height);

                // Unchanged: closing asks nothing and ends with OK (ShowDialog, as the project
                // list opens the designer, starts from None)
                form.DialogResult = DialogResult.None;
                form.Close();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void PageSettingsAreKeptThroughSaveAndReopen()
        {
            string name = NewProject("Page");
            ClsRibbonViewModel ribbon;
            ClsDiagramController controller = Open(name, out ribbon);
            // A freshly loaded project reports no changes.
            Assert.False(controller.CheckUpdateProject());

            controller.SetPageOptions(false, E_PAPERKIND.E_A1, 0, 0);
            controller.SetCanvasOptions(true, false, true, false);
            // Changing the page or canvas options marks the project as changed, and a successful
            // save clears the mark again.
            Assert.True(controller.CheckUpdateProject());
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, Save(controller).Result);
            Assert.False(controller.CheckUpdateProject());
            // The project data and the diagram are written as two separate files in the project's
            // folder under the test root.
            string folder = Path.Combine(ClsTestEnvironment.Root, "Projects", name);
            Assert.True(File.Exists(Path.Combine(folder, name + ".dat")));
            Assert.True(File.Exists(Path.Combine(folder, name + "_diagram.dat")));

            // A new controller and ribbon are loaded, so the values checked below can only have
            // come from the saved files.
            Open(name, out ribbon);
            Assert.Equal(E_PAPERKIND.E_A1, ribbon.PaperKind);
            Assert.False(ribbon.Landscape);
            Assert.True(ribbon.IsShowGrid);
            Assert.False(ribbon.IsShowRulers);
            Assert.True(ribbon.IsShowPageBreaks);
        }

        [Fact]
        public void StandardKindReadsItsFixedSizeAndIgnoresTheGivenOne()
        {
            string name = NewProject("PaperKind");
            ClsRibbonViewModel ribbon;
            ClsDiagramController controller = Open(name, out ribbon);
            // A custom kind keeps the given width and height unchanged.
            controller.SetPageOptions(true, E_PAPERKIND.E_Custom, 300, 500);
            Assert.Equal(300, ribbon.PaperWidth);
            Assert.Equal(500, ribbon.PaperHeight);

            // A4 keeps its portrait figures whatever size and orientation come with it
            controller.SetPageOptions(true, E_PAPERKIND.E_A4, 100, 100);
            // The orientation flag is kept as given (true), while the size switches to A4's fixed
            // portrait 210 x 297.
            Assert.Equal(E_PAPERKIND.E_A4, ribbon.PaperKind);
            Assert.Equal(210, ribbon.PaperWidth);
            Assert.Equal(297, ribbon.PaperHeight);
            Assert.True(ribbon.Landscape);
        }
    }
}
