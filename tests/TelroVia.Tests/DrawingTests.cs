/*
 * Tests drawing and property editing on a ClsSampleDiagram, which bundles a project with its
 * controller, ribbon, alert and property view models. AddModule returns a module key, and Module,
 * Device, SetParameter and Value look up modules, devices and parameters by that key. The "jobs"
 * tests call the controller in the same way the designer form does: connecting, removing, changing
 * parameters, locking, cable installation and drawing the device texts. The "rules" tests call
 * terminal matching and the form's private input check directly. Pixels turns rendered bitmaps
 * into point lists so drawing can be compared.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.View;
using Xunit;

namespace TelroVia.Tests
{
    /// <summary>
    /// Drawing the diagram (modules from the toolbox, connecting, removing) and the
    /// property grid (parameter changes with their conditions, locks, the cable installation dialog).
    /// </summary>
    public class DrawingTests
    {
        #region jobs

        [Fact]
        public void PlacedModulesConnectThroughTheirTerminalsAndTheSupplyReachesTheLoad()
        {
            // CreateEmpty starts a diagram under the given name, and each AddModule call returns
            // the new module's key.
            ClsSampleDiagram s = ClsSampleDiagram.CreateEmpty("Draw");
            string supply = s.AddModule(E_MODULE_TYPES.E_MV_SUPPLY);
            string busbar = s.AddModule(E_MODULE_TYPES.E_CONDUCTOR);
            string motor = s.AddModule(E_MODULE_TYPES.E_MOTOR);
            // The first motor placed is numbered 1 in its display name.
            Assert.Equal("Motor 1", s.Module(motor).DispName);

            // as FrmDiagramDesigner.ConnectModules / UpdateModuleInfo do when a module is dropped on another
            s.Connect(supply, busbar);
            s.Connect(busbar, motor);

            Assert.Equal(new[] { E_CONNECTION_TYPES.E_S_IN, E_CONNECTION_TYPES.E_S_OUT },
                s.Module(busbar).Connections.Where(c => c.IsConnected).Select(c => c.Type).ToArray());
            // The transformer and the motor sit in different modules, yet each finds the other as
            // its one destination or source, so the link runs through the busbar. Single fails if
            // either side finds none or more than one.
            ClsDeviceInfo transformer = s.Device(supply, E_DEVICE_TYPES.E_TRANSFORMER);
            ClsDeviceInfo load = s.Device(motor, E_DEVICE_TYPES.E_MOTOR);
            Assert.Equal(load.DeviceKey, transformer.GetDestDevices(E_DEVICE_TYPES.E_MOTOR).Single().DeviceKey);
            Assert.Equal(transformer.DeviceKey, load.GetSrcDevices(E_DEVICE_TYPES.E_TRANSFORMER).Single().DeviceKey);
        }

        [Fact]
        public void AddingOrRemovingAModuleResetsTheResultsAndRemovesItsAlerts()
        {
            ClsSampleDiagram s = ClsSampleDiagram.CreateEmpty("Draw");
            // The "LONG" variant is the one shown as "Feeder-L 1" in the alerts below.
            string feeder = s.AddModule(E_MODULE_TYPES.E_FEEDER, "LONG");
            ClsModuleInfo module = s.Module(feeder);
            // Flagging the overlap and pushing the module back through UpdateModuleInfo is what
            // raises the alert. GetStrings turns the message ID into the text that the alert
            // carries.
            module.IsOverlap = true;
            s.Controller.UpdateModuleInfo(new List<ClsModuleInfo> { module });
            string overlap = s.Controller.GetStrings("ID0102016");
            Assert.Contains(s.Alerts.Alerts, a => a.ModuleName == "Feeder-L 1" && a.Messages == overlap);

            // The results are marked as selected first, so the reset caused by the removal can be
            // seen through IsCalculated.
            s.Ribbon.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_ICU_MODEL_SELECTED;
            s.Controller.RemoveModuleInfo(feeder);

            Assert.Null(s.Module(feeder));
            Assert.DoesNotContain(s.Alerts.Alerts, a => a.ModuleName == "Feeder-L 1");
            Assert.False(s.Ribbon.IsCalculated());
        }

        [Fact]
        public void ChangingAParameterRecomputesTheDerivedValuesAndResetsTheResults()
        {
            ClsSampleDiagram s = ClsSampleDiagram.CreateEmpty("Draw");
            string supply = s.AddModule(E_MODULE_TYPES.E_MV_SUPPLY);
            string motor = s.AddModule(E_MODULE_TYPES.E_MOTOR);
            // Selecting the motor makes it the device whose rows the property panel shows at the
            // end of the test.
            s.Ribbon.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_ICU_MODEL_SELECTED;
            s.Controller.SelectDevice(s.Device(motor, E_DEVICE_TYPES.E_MOTOR).DeviceKey);

            // The transformer capacity and the motor output are the only inputs changed. The
            // derived impedance, secondary current and load current are expected as these exact
            // whole-number strings.
            s.SetParameter(supply, E_DEVICE_TYPES.E_TRANSFORMER, "CAPACITY", "500");
            s.SetParameter(motor, E_DEVICE_TYPES.E_MOTOR, "POWEROUTPUT", "22");

            Assert.Equal("4", s.Value(supply, E_DEVICE_TYPES.E_TRANSFORMER, "IMPEDANCE"));
            Assert.Equal("722", s.Value(supply, E_DEVICE_TYPES.E_TRANSFORMER, "RATEDCURRENTOFSECONDARY"));
            Assert.Equal("41", s.Value(motor, E_DEVICE_TYPES.E_MOTOR, "LOADCURRENT"));
            Assert.False(s.Ribbon.IsCalculated());
            // the canvas text of the changed devices follows (INFORMATION_DISP:REFRESH)
            Assert.Contains("500", s.Device(supply, E_DEVICE_TYPES.E_TRANSFORMER).DispValue);
            Assert.Contains("22", s.Device(motor, E_DEVICE_TYPES.E_MOTOR).DispValue);
            // the panel shows the selected device's new values
            Assert.Equal("41", s.Properties.GetAllProperties().Single(r => r.MainID == "LOADCURRENT").Value);
        }

        [Fact]
        public void ALockedValueStaysLockedAfterSaveAndReopen()
        {
            ClsSampleDiagram s = ClsSampleDiagram.CreateEmpty("Draw");
            string feeder = s.AddModule(E_MODULE_TYPES.E_FEEDER);
            ClsDeviceInfo cable = s.Device(feeder, E_DEVICE_TYPES.E_LV_CABLE);
            s.Controller.SelectDevice(cable.DeviceKey);
            // The row has to be lockable before a lock on it can be set.
            Assert.True(s.Properties.GetAllProperties().Single(r => r.MainID == "RESISTANCEPERMETERFORPH").IsLockabled);
            // This locks the phase resistance row with value "1". Only that row is locked, which
            // the neutral row check after reopening relies on.
            s.Controller.ChangePartsParameterLock(cable.DeviceKey, "RESISTANCEPERMETERFORPH", "1", true);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, s.Save().Result);

            // Reopen loads what Save wrote into a new sample, so the lock seen there has come
            // through the files.
            ClsSampleDiagram reopened = s.Reopen();
            reopened.Controller.SelectDevice(reopened.Diagram.ModuleInfoList.Single().GetDevice(E_DEVICE_TYPES.E_LV_CABLE).DeviceKey);
            Assert.True(reopened.Properties.GetAllProperties().Single(r => r.MainID == "RESISTANCEPERMETERFORPH").IsLocked);
            // The neighbouring neutral row stays unlocked, so a lock applies to one row and not to
            // the whole cable.
            Assert.False(reopened.Properties.GetAllProperties().Single(r => r.MainID == "RESISTANCEPERMETERFORN").IsLocked);
        }

        [Fact]
        public void TheCableInstallationChosenInTheDialogIsWrittenToTheCable()
        {
            ClsSampleDiagram s = ClsSampleDiagram.CreateEmpty("Draw");
            string feeder = s.AddModule(E_MODULE_TYPES.E_FEEDER);
            ClsDeviceInfo cable = s.Device(feeder, E_DEVICE_TYPES.E_LV_CABLE);
            List<ClsCableInstallationInfo> methods;
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, s.Controller.GetCableInstDataTable(out methods).Result);
            // The current INSTALLATIONMETHOD is ItemNo joined with ReferenceNo. Choosing a row
            // that differs from it means the final assertion proves a change, and First throws if
            // every row matches.
            ClsCableInstallationInfo method = methods.First(m => m.ItemNo + m.ReferenceNo != s.Value(feeder, E_DEVICE_TYPES.E_LV_CABLE, "INSTALLATIONMETHOD"));
            ClsCableInstSettingInfo setting;
            s.Controller.GetCableInstSettingData(cable.DeviceKey, out setting);
            Assert.Equal("30", setting.Temperature);   // the project's LV cable temperature until one is chosen

            // FrmCableInstallation's confirm fills the setting from the chosen row
            setting.CoreCount = method.Core.ToString();
            setting.SituationId = method.SituationId;
            setting.InstallationId = method.InstallationId;
            setting.SubInstallationId = method.SubInstallationId;
            setting.LayoutId = method.LayoutId;
            setting.SubLayoutId = method.SubLayoutId;
            // One tray and the method's maximum circuits are what NUMBEROFCIRCUITS is expected to
            // show afterwards.
            setting.TrayCount = "1";
            setting.Circuits = method.MaxCircuits.ToString();
            setting.ItemNo = method.ItemNo.ToString();
            setting.ReferenceNo = method.ReferenceNo;
            setting.ImageName = method.ImageName;
            setting.InstallationNo = method.InstallationNo;
            // Raising the temperature from the default 30 to 40 lets AMBIENTTEMPERATURE show that
            // the setting was applied.
            setting.Temperature = "40";
            s.Ribbon.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_ICU_MODEL_SELECTED;
            s.Controller.SaveCableInstData(cable.DeviceKey, setting);

            Assert.Equal(method.ItemNo + method.ReferenceNo, s.Value(feeder, E_DEVICE_TYPES.E_LV_CABLE, "INSTALLATIONMETHOD"));
            // The chosen row's LayoutId is stored as PLACEMENTCONDITION1.
            Assert.Equal(method.LayoutId, s.Value(feeder, E_DEVICE_TYPES.E_LV_CABLE, "PLACEMENTCONDITION1"));
            Assert.Equal(method.MaxCircuits.ToString(), s.Value(feeder, E_DEVICE_TYPES.E_LV_CABLE, "NUMBEROFCIRCUITS"));
            Assert.Equal("40", s.Value(feeder, E_DEVICE_TYPES.E_LV_CABLE, "AMBIENTTEMPERATURE"));
            Assert.False(s.Ribbon.IsCalculated());
        }

        [Fact]
        public void EveryViewDrawsEachDeviceNameOnceWithinItsDeviceAndThePrintShowsNoSelection()
        {
            // Create builds a complete sample diagram including the Supply module, and the ICU
            // calculation has to succeed so the result views have content to draw.
            ClsSampleDiagram s = ClsSampleDiagram.Create("Texts");
            Assert.True(s.Controller.CalculateWithIcu());
            // DrawContent is private and is called directly with a Graphics, so each device can be
            // rendered on its own.
            MethodInfo draw = typeof(ClsDeviceDiagram).GetMethod("DrawContent", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (E_DIAGRAM_DISP_TYPES view in new[] { E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE, E_DIAGRAM_DISP_TYPES.E_SELECTION_RESULT,
                                                          E_DIAGRAM_DISP_TYPES.E_CALC_RESULT, E_DIAGRAM_DISP_TYPES.E_CALC_VOLTAGE_DROP_RESULT })
            {
                s.Controller.ChangeDispType(view);
                // The canvas modules are fetched again after each ChangeDispType, so their content
                // reflects the current view.
                foreach (ClsDeviceDiagram device in s.RefreshedCanvasModules().SelectMany(m => m.GetDevices()))
                {
                    string name = device.DeviceName;
                    // A device with no content is only checked through its drawing below.
                    if (device.DeviceContent != string.Empty)
                    {
                        // The name has to be the first line of the content and must not appear on
                        // any later line.
                        string[] lines = device.DeviceContent.Split('\n');
                        Assert.Equal(name, lines[0]);
                        Assert.DoesNotContain(name, lines.Skip(1));
                    }
                    // drawn: the content alone (no second name), and no text below the device, where the next one starts
                    using (Bitmap drawn = new Bitmap(400, (int)device.Height + 40))
                    using (Bitmap withoutName = new Bitmap(drawn.Width, drawn.Height))
                    {
                        foreach (Bitmap target in new[] { drawn, withoutName })
                        {
                            using (Graphics g = Graphics.FromImage(target))
                            {
                                g.Clear(Color.White);
                                // The same device is drawn twice, once with its name and once with
                                // an empty name, and the real name is restored right afterwards.
                                device.DeviceName = target == drawn ? name : string.Empty;
                                draw.Invoke(device, new object[] { g });
                            }
                        }
                        device.DeviceName = name;
                        // Ink means pixels whose red channel is below 160, which are dark marks on
                        // the white background.
                        List<Point> ink = Pixels(drawn, c => c.R < 160);
                        Assert.NotEmpty(ink);
                        // Below the device, ink is allowed only up to 10 pixels right of its
                        // centre; anything further right counts as text overflowing into the next
                        // device.
                        Assert.DoesNotContain(ink, p => p.Y >= device.Height && p.X > device.Width / 2f + 10f);
                        if (device.DeviceContent != string.Empty)
                        {
                            // With content present, both pictures match pixel for pixel.
                            // DrawContent therefore draws no separate name, and the content's
                            // first line carries it.
                            Assert.Equal(ink, Pixels(withoutName, c => c.R < 160));
                        }
                    }
                }
            }

            // a selected device is filled on the canvas, not on the printed page
            ClsModuleDiagram supply = s.RefreshedCanvasModules().Single(m => m.ModuleKey == s.Supply);
            // A fixed position places the supply at a known spot on the canvas before printing.
            supply.Position = new DevExpress.Utils.PointFloat(200f, 200f);
            ClsDeviceDiagram breaker = supply.GetDevices().First(d => d.DeviceType == E_DEVICE_TYPES.E_BREAKER);
            s.SelectDevice(breaker);
            PrintDocument doc = s.CanvasControl.CreatePrintDocument();
            DesignerTests.PageCounter page = new DesignerTests.PageCounter();
            doc.PrintController = page;
            doc.Print();
            // The page must carry dark marks, but no pixel whose red exceeds its blue by more than
            // 50. That is how the test tells that no selection fill was printed.
            Assert.NotEmpty(Pixels(page.Picture, c => c.R < 128));
            Assert.Empty(Pixels(page.Picture, c => c.R - c.B > 50));
            // Printing leaves the canvas selection as it was.
            Assert.True(breaker.Selected);
        }

        #endregion

        #region rules

        [Fact]
        public void TerminalsConnectOnlyAFreeInputWithAnOutputOfTheSameKind()
        {
            // All terminals sit at 0,0; position plays no part in these checks.
            ClsConnectionTerminal moduleIn = new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_IN, 0, 0);
            ClsConnectionTerminal moduleOut = new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_OUT, 0, 0);
            ClsConnectionTerminal connectorIn = new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_IN, 0, 0);
            ClsConnectionTerminal connectorOut = new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_OUT, 0, 0);

            // An output and an input of the same kind connect whichever of the two the call starts
            // from.
            Assert.True(moduleOut.IsConnectableTerminal(moduleIn));
            Assert.True(connectorIn.IsConnectableTerminal(connectorOut));
            // Two inputs are refused, and so is a module output with a connector input.
            Assert.False(moduleIn.IsConnectableTerminal(new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_IN, 0, 0)));
            Assert.False(moduleOut.IsConnectableTerminal(connectorIn));

            // Once an output is taken by another module it is no longer offered.
            moduleOut.ConnectedModuleKey = "other";
            Assert.False(moduleOut.IsConnectableTerminal(moduleIn));

            // a motor takes a busbar's outgoing terminal only from a conductor, a coupling only the busbar's end
            ClsModuleDiagram busbar = new ClsConductorDiagram("bar", new List<ClsDeviceDiagram>());
            ClsModuleDiagram motor = new ClsMoterDiagram("motor", new List<ClsDeviceDiagram>());
            ClsModuleDiagram coupling = new ClsCouplingDiagram("coupling", new List<ClsDeviceDiagram>());
            Assert.NotEmpty(motor.GetConnectableTerminals(E_MODULE_TYPES.E_CONDUCTOR, busbar.ConnectionTerminals.First(t => t.Type == ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_OUT)));
            Assert.Empty(motor.GetConnectableTerminals(E_MODULE_TYPES.E_FEEDER, new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_OUT, 0, 0)));
            // The only busbar terminal offered to a coupling lies at X equal to the busbar's
            // width, which is its right end.
            Assert.Equal(new[] { busbar.Width }, busbar.GetConnectableTerminals(E_MODULE_TYPES.E_COUPLING, coupling.ConnectionTerminals[0]).Select(t => t.X).ToArray());
        }

        [Fact]
        public void AValueOutsideTheRowsRangeIsRefusedAndAnInRangeValueNormalised()
        {
            // FrmDiagramDesigner.ChangePropertyValue refuses the edit (message ID0102017) when this check fails
            MethodInfo check = typeof(FrmDiagramDesigner).GetMethod("CheckInputValue", BindingFlags.Instance | BindingFlags.NonPublic);
            // GetUninitializedObject creates the form without running its constructor, so no
            // window or project is loaded for the check.
            object form = FormatterServices.GetUninitializedObject(typeof(FrmDiagramDesigner));
            object[] args = { "0.1", "30", "4.50", string.Empty, null };
            Assert.True((bool)check.Invoke(form, args));
            // "4.50" is accepted and written back without its trailing zero.
            Assert.Equal("4.5", args[4]);
            // 30.01 is above the maximum, 0 is below the 0.1 minimum, and "abc" is not a number.
            foreach (string refused in new[] { "30.01", "0", "abc" })
            {
                Assert.False((bool)check.Invoke(form, new object[] { "0.1", "30", refused, string.Empty, null }));
            }
            // a row without limits takes any text
            Assert.True((bool)check.Invoke(form, new object[] { string.Empty, string.Empty, "abc", string.Empty, null }));
        }

        #endregion

        #region helpers

        /// <summary>The points of a picture whose colour matches.</summary>
        private static List<Point> Pixels(Bitmap picture, System.Func<Color, bool> match)
        {
            // Pixels are scanned row by row and left to right, so two lists are equal only if the
            // same pixels match in the same order.
            List<Point> points = new List<Point>();
            for (int y = 0; y < picture.Height; y++)
            {
                for (int x = 0; x < picture.Width; x++)
                {
                    if (match(picture.GetPixel(x, y)))
                    {
                        points.Add(new Point(x, y));
                    }
                }
            }
            return points;
        }

        #endregion
    }
}
