/*
 * Checks the three Word reports end to end, then the rules beneath them, by reading each written
 * .docx back as text. The job tests build a sample diagram, run the Icu calculation and ask the
 * controller for a report. They then look up the single matching file in the documents folder by a
 * name pattern and delete it after reading, so each pattern must match exactly one file per run.
 * The rule tests drive ClsReportModel directly with a template path and an output path of their
 * own. ReadLines turns the body into one string per paragraph and one pipe-separated string per
 * table row, and every assertion compares against that form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.DataModel;
using Xunit;

namespace TelroVia.Tests
{
    /// <summary>
    /// The Word reports (full report, short-circuit report, characteristic-curve report) as
    /// the designer's report commands create them (ClsDiagramController → ClsDataController →
    /// ClsReportModel → ClsWordObject → the Word stand-in named in App.config), read back from the
    /// written .docx; then the rules they rest on.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// The WordprocessingML main namespace; every element lookup in ReadLines (body, tbl, tr,
        /// tc, t) needs it.
        /// </summary>
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        #region jobs

        [Fact]
        public void FullReportHoldsTheSettingsTablesAndResultsOfTheSelection()
        {
            ClsSampleDiagram sample = ClsSampleDiagram.Create("Report");
            // Result values such as ShortCircuit on cables and breakers are filled by the
            // calculation, so it must run before the report is made.
            Assert.True(sample.Controller.CalculateWithIcu());

            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, sample.Controller.CreateReport(ClsDiagramController.E_REPORT_TYPES.E_FULL).Result);

            // The file name holds the project name, the report kind and a variable part, so a
            // wildcard finds it; ReadReport fails on zero or several matches and removes the file
            // afterwards.
            List<string> lines = ReadReport(sample.ProjectName + "_Report_*.docx");
            Assert.Contains(sample.ProjectName, lines);
            Assert.Contains("| Network frequency | 50 Hz", lines);
            Assert.Contains("| Country / region | United Kingdom", lines);
            // The whole transformer row must match exactly, so every cell, its order and each unit
            // suffix counts.
            Assert.Contains("| 1 | TR 1 | 6600V | 400V | TN-S | 1000kVA | 1443A | 5% | 5", lines);
            ClsBreakerInfo feederBreaker = (ClsBreakerInfo)sample.Device(sample.CableFeeder, E_DEVICE_TYPES.E_BREAKER);
            // The expected text is built from the device's own properties, so the test follows
            // whatever values the sample holds; StartsWith("| ") limits the match to table rows.
            Assert.Contains(lines, l => l.StartsWith("| ") && l.Contains(" | " + feederBreaker.DispName + " | " + feederBreaker.ModelName + " | " + feederBreaker.RatedCurrent + "A | "));
            ClsLVCableInfo feederCable = (ClsLVCableInfo)sample.Device(sample.CableFeeder, E_DEVICE_TYPES.E_LV_CABLE);
            Assert.Contains(lines, l => l.Contains(" | " + feederCable.DispName + " | ") && l.Contains(" | " + feederCable.ShortCircuit + "kA | ")
                && l.Contains(" | " + feederCable.ResistancePerMeterOfPhaseCable + "mohm/m | " + feederCable.ReactancePerMeterOfPhaseCable + "mohm/m | "));
            // A placeholder still present in the output would mean the replacement pass skipped
            // it.
            Assert.DoesNotContain(lines, l => l.Contains("%Frequency%") || l.Contains("%ProjectName%"));
        }

        [Fact]
        public void ShortCircuitReportListsTheCalculatedCurrents()
        {
            ClsSampleDiagram sample = ClsSampleDiagram.Create("Report");
            Assert.True(sample.Controller.CalculateWithIcu());

            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, sample.Controller.CreateReport(ClsDiagramController.E_REPORT_TYPES.E_SHORT_CIRCUIT).Result);

            List<string> lines = ReadReport(sample.ProjectName + "_ShortCircuit_*.docx");
            // The title must be the first body paragraph, so content added above it in the
            // template would break this check.
            Assert.Equal("Short-Circuit Calculation Report", lines[0]);
            ClsLVCableInfo subCable = (ClsLVCableInfo)sample.Device(sample.SubLoad, E_DEVICE_TYPES.E_LV_CABLE);
            // An empty value would turn the next check into a search for a bare "kA" cell, so it
            // is rejected here first.
            Assert.False(string.IsNullOrEmpty(subCable.ShortCircuit));
            Assert.Contains(lines, l => l.Contains(" | " + subCable.DispName + " | ") && l.Contains(" | " + subCable.ShortCircuit + "kA | "));
            ClsBreakerInfo loadBreaker = (ClsBreakerInfo)sample.Device(sample.SubLoad, E_DEVICE_TYPES.E_BREAKER);
            // The row pairs the breaker's breaking capacity with the calculated short-circuit
            // current, under the Icu calculation type and the 400V voltage.
            Assert.Contains(lines, l => l.Contains(" | " + loadBreaker.DispName + " | " + loadBreaker.ModelName + " | ")
                && l.Contains(" | 400V | Icu | " + loadBreaker.BreakingCapacity + "kA | " + loadBreaker.ShortCircuit + "kA | "));
            // the full report's device information is not part of it
            Assert.DoesNotContain("3 Device information", lines);
        }

        [Fact]
        public void CurveReportHoldsTheChartImageAndTheShownCurvesParameters()
        {
            ClsSampleDiagram sample = ClsSampleDiagram.Create("Report");
            Assert.True(sample.Controller.CalculateWithIcu());
            ClsBreakerInfo main = (ClsBreakerInfo)sample.Device(sample.Supply, E_DEVICE_TYPES.E_BREAKER);
            ClsBreakerInfo load = (ClsBreakerInfo)sample.Device(sample.GeneralLoad, E_DEVICE_TYPES.E_BREAKER);
            // Shows the characteristic curves of two breakers; the view records counted next are
            // the curves that the report describes.
            sample.Controller.CreateChart(new List<string> { main.DeviceKey, load.DeviceKey });
            Assert.Equal(2, sample.Charts.GetViewRecords().Count);

            ClsResult result;
            // A 320 by 240 bitmap with one drawn line is passed as the chart, and its size is what
            // the embedded picture is later checked against.
            using (Bitmap chart = new Bitmap(320, 240))
            {
                using (Graphics g = Graphics.FromImage(chart))
                {
                    g.Clear(Color.White);
                    g.DrawLine(Pens.Blue, 10, 10, 310, 230);
                }
                // The report is made inside the using block because the bitmap is disposed when
                // the block ends.
                result = sample.Controller.CreateCharacteristicCurveReport(chart);
            }
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, result.Result);

            // This report's file name also holds the main breaker's display name.
            string path = ReportPath(sample.ProjectName + "_" + main.DispName + "_CharacteristicCurve_*.docx");
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(path))
                {
                    // Single requires exactly one entry under word/media, so a missing or extra
                    // picture fails the test.
                    ZipArchiveEntry picture = zip.Entries.Single(e => e.FullName.StartsWith("word/media/"));
                    using (Stream stream = picture.Open())
                    using (Bitmap image = new Bitmap(stream))
                    {
                        // Decoding the stored picture and comparing its pixel size shows the chart
                        // was embedded at its own dimensions.
                        Assert.Equal(new Size(320, 240), image.Size);
                    }
                }
                // ReadLines opens the archive again on its own, after the first handle has been
                // closed.
                List<string> lines = ReadLines(path);
                // electronic main breaker (WM trip unit) and mechanical load breaker, each in its table
                Assert.Contains(lines, l => l.StartsWith("| " + main.DispName + " | " + main.ModelName + " | WM | " + main.RatedCurrent + "A | "));
                // The mechanical breaker's table has no trip-unit column, so the rated current
                // follows the model name directly.
                Assert.Contains(lines, l => l.StartsWith("| " + load.DispName + " | " + load.ModelName + " | " + load.RatedCurrent + "A | "));
                // sections of relay kinds not shown are removed with their heading
                Assert.DoesNotContain(lines, l => l.Contains("trip unit WS"));
            }
            finally
            {
                // The file is deleted here instead of through ReadReport because it is opened
                // twice, once for the picture and once for the text.
                File.Delete(path);
            }
        }

        #endregion

        #region rules

        [Fact]
        public void PlaceholdersTakeTheBareValuesBeforeTheirUnits()
        {
            ClsTestEnvironment.Start();
            ClsReportModel report = new ClsReportModel();
            // The ampersand and angle brackets must come back as literal text, which checks that
            // the replaced value is XML-escaped in the document.
            report.ProjectName = "Plant & <North>";
            report.NetworkFrequency = "60";
            report.LVcableTemperature = "45";
            report.ProjectComment = "Line 1";
            // A fresh name under the test root keeps this output apart from other runs.
            string path = Path.Combine(ClsTestEnvironment.Root, ClsTestEnvironment.NewName("placeholders") + ".docx");

            Assert.Equal(ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS,
                report.CreateFullReport(path, ClsDeviceUtils.GetFullReportTemplateFilePath()).Result);

            List<string> lines = ReadLines(path);
            Assert.Contains("Plant & <North>", lines);
            Assert.Contains("| Network frequency | 60 Hz", lines);
            // The template appends the unit, so the model holds only the bare number.
            Assert.Contains("| Cable ambient temperature | 45 °C", lines);
            Assert.Contains("| Comment | Line 1", lines);
            // placeholders left without a value are replaced by nothing
            Assert.Contains("| Company | ", lines);
            // Any letters wrapped in percent signs left in the output count as an unreplaced
            // placeholder.
            Assert.DoesNotContain(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l, "%[A-Za-z]+%"));
        }

        [Fact]
        public void BookmarkedTableGetsOneNumberedRowPerAddedDeviceBelowItsHeader()
        {
            ClsTestEnvironment.Start();
            ClsReportModel report = new ClsReportModel();
            // Voltage, power and current are passed as bare strings, and the report adds V, kW and
            // A to them.
            report.AddMotorData("M 1", "400", "Direct on line", "7.5", "15.5");
            report.AddMotorData("M 2", "230", "Star-delta", "11", "38.3");
            // With empty power and current, the last two cells stay empty, and no unit is written
            // without a value.
            report.AddMotorData("M 3", "400", "Inverter", "", "");
            string path = Path.Combine(ClsTestEnvironment.Root, ClsTestEnvironment.NewName("rows") + ".docx");

            Assert.Equal(ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS,
                report.CreateShortCircuitReport(path, ClsDeviceUtils.GetShortCircuitReportTemplateFilePath()).Result);

            List<string> lines = ReadLines(path);
            // The header row is used to find the table, because the bookmark itself does not show
            // in the extracted text.
            int header = lines.IndexOf("| No. | Ref. No. | Voltage | Starting method | Power output | Load current");
            Assert.True(header >= 0);
            // Rows are numbered from 1 in the order the motors were added and follow the header
            // directly.
            Assert.Equal(new[]
            {
                "| 1 | M 1 | 400V | Direct on line | 7.5kW | 15.5A",
                "| 2 | M 2 | 230V | Star-delta | 11kW | 38.3A",
                "| 3 | M 3 | 400V | Inverter |  | ",
            }, lines.Skip(header + 1).Take(3).ToArray());
            // a table without rows keeps its header only
            int generators = lines.IndexOf("| No. | Ref. No. | Voltage | Earthing system | Capacity | Rated current | Transient reactance | Subtransient reactance | DC time constant | Subtransient time constant | Stator resistance");
            // No generator was added, so the line after that header must not be a numbered data
            // row.
            Assert.False(lines[generators + 1].StartsWith("| 1 |"));
        }

        [Fact]
        public void MissingTemplateGivesTheTemplateErrorAndNoFile()
        {
            ClsDataController controller = ClsTestEnvironment.Start();
            string template = ClsDeviceUtils.GetShortCircuitReportTemplateFilePath();
            string projectName = ClsTestEnvironment.NewName("NoTemplate");
            // Moving the template aside makes it missing for the call, and the finally block puts
            // it back so that later tests still find it.
            File.Move(template, template + ".away");
            try
            {
                // The device list and the extra values are empty, because the call must fail on
                // the template before it uses them.
                ClsResult result = controller.CreateShortCircuitReport(projectName, "35", E_MODEL_SELCTION_CALC_TYPES.E_ICU,
                                                                       new List<ClsDeviceInfo>(), new Dictionary<string, string>());

                Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_REPORT_TEMPLATE_FILE, result.Result);
                // No file starting with the project name may be left in the documents folder after
                // the failure.
                Assert.Empty(Directory.GetFiles(ClsDeviceUtils.GetDocumentFolderPath(), projectName + "*"));
            }
            finally
            {
                File.Move(template + ".away", template);
            }
        }

        #endregion

        #region helpers

        /// <summary>The one report matching the pattern in the documents folder.</summary>
        private static string ReportPath(string pattern)
        {
            // Single throws when no file or more than one file matches, which stops the test with
            // that error.
            return Directory.GetFiles(ClsDeviceUtils.GetDocumentFolderPath(), pattern).Single();
        }

        /// <summary>Reads the one report matching the pattern and deletes it.</summary>
        private static List<string> ReadReport(string pattern)
        {
            string path = ReportPath(pattern);
            try
            {
                return ReadLines(path);
            }
            finally
            {
                // Runs even when reading throws, so a broken report does not stay behind to make
                // the next pattern match twice.
                File.Delete(path);
            }
        }

        /// <summary>The body of a .docx: a line per paragraph, a "| a | b" line per table row.</summary>
        private static List<string> ReadLines(string path)
        {
            // A .docx is a zip archive whose main text part is word/document.xml.
            using (ZipArchive zip = ZipFile.OpenRead(path))
            using (Stream stream = zip.GetEntry("word/document.xml").Open())
            {
                XElement body = XDocument.Load(stream).Root.Element(W + "body");
                List<string> lines = new List<string>();
                // Only direct children of body are visited, so a table nested in a cell ends up as
                // plain text inside that cell.
                foreach (XElement element in body.Elements())
                {
                    if (element.Name == W + "tbl")
                    {
                        // Each row becomes "| " followed by its cell texts joined with " | "; an
                        // empty cell therefore shows as two spaces between bars.
                        lines.AddRange(element.Elements(W + "tr").Select(row =>
                            "| " + string.Join(" | ", row.Elements(W + "tc").Select(cell => string.Concat(cell.Descendants(W + "t").Select(t => t.Value))))));
                    }
                    else
                    {
                        // A paragraph's runs are joined without separators; an element without
                        // text, such as the section properties, gives an empty line.
                        lines.Add(string.Concat(element.Descendants(W + "t").Select(t => t.Value)));
                    }
                }
                return lines;
            }
        }

        #endregion
    }
}
