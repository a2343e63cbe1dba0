using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using TelroVia.Source.Common;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.View;
using Xunit;

namespace TelroVia.Tests
{
    /// <summary>
    /// The time-current curves (chart of the selected protective devices, picking a curve,
    /// changing its settings, reference voltage), and the curve generators' rules on the shipped data.
    /// </summary>
    public class CurveTests
    {
        #region jobs

        [Fact]
        public void SelectedBreakersAndRelayGetOneCurveEach()
        {
            ClsSampleDiagram sample = SelectedSample();
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, sample.Controller.CreateChart(ChartKeys(sample)).Result);

            List<ClsChartViewRecord> records = sample.Charts.GetViewRecords();
            Assert.Equal(new[] { "MELPRO-D5", "TB250", "TB250", "TB630" }, records.Select(r => r.DeviceInfo.ModelName).OrderBy(m => m).ToArray());
            Assert.All(records, r => Assert.True(r.Charts.CenterLine.Count > 2, r.DeviceInfo.ModelName));
            Assert.All(records, r => Assert.False(string.IsNullOrEmpty(r.DeviceInfo.DeviceName)));
            Assert.Equal("400", sample.Charts.CurrentVoltage);

            // nothing selected: no curves (the designer shows its message before calling the controller)
            sample.Controller.CreateChart(new List<string>());
            Assert.Empty(sample.Charts.GetViewRecords());
        }

        [Fact]
        public void PickedCurveFillsTheParameterGrid()
        {
            ClsSampleDiagram sample = SelectedSample();
            sample.Controller.CreateChart(ChartKeys(sample));
            string feeder = sample.Device(sample.Supply, E_DEVICE_TYPES.E_BREAKER).DeviceKey;

            // the chart's ObjectSelected hands the series tag (the device key) to the controller
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, sample.Controller.SelectCharacteristicCurve(feeder).Result);

            Assert.Equal(feeder, sample.Charts.SelectedDeviceKey);
            ClsChartParameterInfo grid = sample.Charts.GetSelectedDeviceInfo().ChartParameterInfo;
            Assert.Equal("400", grid.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).Value.ToString());
            Assert.Equal("6", grid.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_ISD).Value.ToString());
            Assert.Equal("0.1", grid.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TSD).Value.ToString());
            Assert.Equal("12", grid.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_II).Value.ToString());

            // a click beside the curves deselects
            sample.Controller.SelectCharacteristicCurve(null);
            Assert.Null(sample.Charts.GetSelectedDeviceInfo());
        }

        [Fact]
        public void ChangedSettingRedrawsTheCurveAndIsSaved()
        {
            ClsSampleDiagram sample = SelectedSample();
            sample.Controller.CreateChart(ChartKeys(sample));
            string feeder = sample.Device(sample.Supply, E_DEVICE_TYPES.E_BREAKER).DeviceKey;
            sample.Controller.SelectCharacteristicCurve(feeder);

            // Isd 6 -> 4 (the grid's ▲▼ buttons step through the candidates): the short-time knee moves from 2400 A to 4 x 400 A
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, sample.Controller.ChangeChartParameter(feeder, E_CHART_PARAMETER_TYPES_ID.E_ISD, "4").Result);
            List<ClsPoint> center = Record(sample, feeder).Charts.CenterLine;
            Assert.Contains(center, p => p.X == 1600 && Math.Abs(p.Y - 0.1) < 1e-9);
            Assert.DoesNotContain(center, p => p.X == 2400);
            Assert.Equal("4", ((ClsBreakerInfo)sample.Device(sample.Supply, E_DEVICE_TYPES.E_BREAKER)).RelayInfo.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD));

            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, sample.Save().Result);
            ClsSampleDiagram reopened = ClsSampleDiagram.Open(sample.ProjectName);
            Assert.Equal("4", ((ClsBreakerInfo)reopened.Device(sample.Supply, E_DEVICE_TYPES.E_BREAKER)).RelayInfo.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD));
            // in the reopened project a changed In still changes the breaker's rating
            reopened.Controller.CreateChart(new List<string> { feeder });
            reopened.Controller.SelectCharacteristicCurve(feeder);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, reopened.Controller.ChangeChartParameter(feeder, E_CHART_PARAMETER_TYPES_ID.E_IN, "500").Result);
            Assert.Equal("500", ((ClsBreakerInfo)reopened.Device(sample.Supply, E_DEVICE_TYPES.E_BREAKER)).RatedCurrent);

            // a typed In outside the TB630 / WM range (250 .. 630 A) is refused by the grid
            ClsChartParameterPropertyInfo inRow = sample.Charts.GetSelectedDeviceInfo().ChartParameterInfo.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN);
            Assert.Equal("250", inRow.MinValue);
            Assert.Equal("630", inRow.MaxValue);
            Assert.False(CheckInputValue(inRow, "700"));
            Assert.True(CheckInputValue(inRow, "500"));
        }

        [Fact]
        public void ReferenceVoltageScalesTheCurrents()
        {
            ClsSampleDiagram sample = SelectedSample();
            sample.Controller.CreateChart(ChartKeys(sample));
            string feeder = sample.Device(sample.Supply, E_DEVICE_TYPES.E_BREAKER).DeviceKey;
            string relay = sample.Device(sample.Supply, E_DEVICE_TYPES.E_MV_COMPONENT).DeviceKey;
            Assert.Equal(new[] { "400", "6600" }, sample.Charts.GetCurrentVoltages().OrderBy(v => v.Length).ToArray());
            double feederAt400 = Record(sample, feeder).Charts.CenterLine[1].X;
            double relayAt400 = Record(sample, relay).Charts.CenterLine.First().X;

            // the voltage combo: currents are referred to 6600 V, i.e. scaled by 400 / 6600
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, sample.Controller.ChangeCurrentVoltage("6600").Result);

            Assert.InRange(Record(sample, feeder).Charts.CenterLine[1].X / (feederAt400 * 400 / 6600), 0.999, 1.001);
            Assert.InRange(Record(sample, relay).Charts.CenterLine.First().X / (relayAt400 * 400 / 6600), 0.999, 1.001);
        }

        #endregion

        #region generators and look-ups

        [Fact]
        public void ElectronicCurveFollowsTheShippedSettingsWithItsBand()
        {
            // the sample's main breaker TB630 / WM with its shipped initial settings: In 400 A, IL 1 (pickup
            // factors 1.05 / 1.125 / 1.2), TL 12 s, Isd 6, Tsd 0.1 s (I2t off), Ii 12, 0.02 s maximum interruption time
            ClsSampleDiagram sample = SelectedSample();
            ClsCurveGenerator generator = CurveGenerator(sample, (ClsBreakerInfo)sample.Device(sample.Supply, E_DEVICE_TYPES.E_BREAKER));
            Assert.IsType<ClsCurveGeneratorWM>(generator);
            List<ClsPoint> center = generator.GetCenterData();
            List<ClsPoint> lower = generator.GetLowerData();
            List<ClsPoint> upper = generator.GetUpperData();

            // long-time start: 1.125 x 400 A = 450 A at TL x 1.2^2 = 17.28 s
            AssertPoint(450, 17.28, center[1]);
            // short-time knee 6 x 400 = 2400 A: 12 x (1.2 x 450 / 2400)^2 = 0.6075 s, then Tsd 0.1 s up to Ii 4800 A
            AssertPoint(2400, 0.6075, center[2]);
            AssertPoint(4800, 0.1, center[4]);
            // the standard curve also carries the instantaneous part down to the 0.02 s interruption time
            AssertPoint(4800 * 1.2, 0.02, center[center.Count - 2]);
            Assert.Equal(0.02, center.Last().Y, 9);

            // band: lower 1.05 x 400 A at 0.8 x 17.28 s ... drops to 0 s at 0.8 x Ii; upper 1.2 x 400 A at 1.2 x 17.28 s
            AssertPoint(420, 13.824, lower[1]);
            AssertPoint(480, 20.736, upper[1]);
            AssertPoint(0.8 * 4800, 0, lower.Last());
            Assert.True(upper.Last().Y > 0);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, generator.Result.Result);
        }

        [Fact]
        public void MechanicalCurveIsTheCurveFileReferredToTheVoltage()
        {
            ClsDataController data = ClsTestEnvironment.Start();
            List<ClsMcbCurveData> rows;
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, data.GetCurveFileData("TB125", "125", 0, "13", out rows).Result);
            ClsCurveParams param = new ClsCurveParams { McbCurveData = rows, BasisVoltage = "400", RatedVoltage = "230" };

            ClsCurveGeneratorMechanical generator = new ClsCurveGeneratorMechanical(param);

            // Curves/TB125_125.csv row "162,459,7200,1820" (current, min, max, centre): 162 A x 230 / 400
            AssertPoint(93.15, 1820, generator.GetCenterData()[0]);
            AssertPoint(93.15, 459, generator.GetLowerData().Single(p => Math.Abs(p.X - 93.15) < 1e-6));
            AssertPoint(93.15, 7200, generator.GetUpperData()[0]);
            // rows without a time for a line are left out of that line: the lower line starts earlier
            Assert.True(generator.GetLowerData()[0].X < generator.GetCenterData()[0].X);

            // adjustable models read one file per Ii; a missing file is reported as a curve-file error
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, data.GetCurveFileData("TB250", "200", 1, "7", out rows).Result);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_OF_CURVE_FILE, data.GetCurveFileData("TB250", "200", 1, "5", out rows).Result);
        }

        [Fact]
        public void RelayCurvesFollowTheInverseTimeFormula()
        {
            ClsDataController data = ClsTestEnvironment.Start();
            ClsMelproDCurveParamTableInfo d;
            ClsMelproSCurveParamTableInfo s;
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, data.GetMelproDCurveParam("MELPRO-D5", out d).Result);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, data.GetMelproSCurveParam("MELPRO-S5", out s).Result);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_CURVE_PARAMETER, data.GetMelproSCurveParam("MELPRO-D5", out s).Result);
            data.GetMelproSCurveParam("MELPRO-S5", out s);

            // MELPRO-D5: CT 100/5 A, OC4 pickup 2.5 A, multiplier 0.5, NI01: t = 0.14 / (M^0.02 - 1) x TM / 10
            ClsCurveParamMelproD paramD = new ClsCurveParamMelproD
            {
                CTPrimaryCurrent = 100, CTSecondaryCurrent = d.CTSecondaryCurrent, OC4PicupSetting = true,
                OC4PicupCurrent = (decimal)d.OC4PicupCurrentInitial, OperationTimeMultiplier = (decimal)d.OperationTimeMultiplierInitial,
                TimeCurveType = d.TimeCurveTypeInitial, OC3InstSetting = true, OC3InstCurrent = (decimal)d.OC3InstCurrentInitial,
            };
            List<ClsPoint> curveD = new ClsCurveGeneratorMelproD(paramD).GetCenterData();
            // M = 3: 3 x 2.5 A x 20 = 150 A at 0.14 / 0.0222154 x 0.05 = 0.3151 s
            Assert.Equal(0.3151, curveD.First(p => p.X == 150).Y, 3);
            // OC3 at 50 A / 2.5 A = M 20 (1000 A primary): 0.04 s minimum
            Assert.Equal(0.04, curveD.Last().Y, 9);

            // MELPRO-S5: long-time 3 A, multiplier 5 (of 10): M = 3 -> 180 A at 6.30189 x 0.5 = 3.1509 s
            ClsCurveParamMelproS paramS = new ClsCurveParamMelproS
            {
                CTPrimaryCurrent = 100, CTSecondaryCurrent = s.CTSecondaryCurrent, LongtermCurrent = decimal.Parse(s.LongtermCurrentInitial),
                OperationTimeMultiplier = decimal.Parse(s.OperationTimeMultiplierInitial), TimeCurveType = s.TimeCurveTypeInitial,
                InstCurrent = decimal.Parse(s.InstCurrentInitial),
            };
            List<ClsPoint> curveS = new ClsCurveGeneratorMelproS(paramS).GetCenterData();
            Assert.Equal(3.1509, curveS.First(p => p.X == 180).Y, 3);
            // a relay curve has no band
            Assert.Empty(new ClsCurveGeneratorMelproS(paramS).GetLowerData());

            // the time-curve types shown in the grid
            Assert.Equal(new[] { "NI01", "VI01", "EI01" }, s.TimeCurveTypeCandidate.Split('-'));
        }

        [Fact]
        public void CurveParametersAreLookedUpByModelAndRelay()
        {
            ClsDataController data = ClsTestEnvironment.Start();
            ClsCurveParameterInfo info;
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, data.GetCurveParam("TA1600", "WS", out info).Result);
            Assert.Equal("WS", info.TearOffRelay);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, data.GetCurveParam("TB125", "", out info).Result);
            // electronic models have no row without their relay, and unknown models none at all
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_CURVE_PARAMETER, data.GetCurveParam("TA1600", "", out info).Result);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_CURVE_PARAMETER, data.GetCurveParam("XX1", "WM", out info).Result);
            Assert.Null(info);
        }

        #endregion

        #region helpers

        /// <summary>
        /// The sample diagram after the model selection (Icu): main breaker TB630 / WM 400 A (electronic),
        /// feeder and general-load breakers TB250 125 A (mechanical, adjustable Ii).
        /// </summary>
        private static ClsSampleDiagram SelectedSample()
        {
            ClsSampleDiagram sample = ClsSampleDiagram.Create("Curve");
            Assert.False(sample.Ribbon.IsModelSelected());
            Assert.True(sample.Controller.CalculateWithIcu());
            Assert.True(sample.Ribbon.IsModelSelected());
            return sample;
        }

        /// <summary>The devices selected on the canvas: the main (electronic) and two mechanical breakers and the MV relay.</summary>
        private static List<string> ChartKeys(ClsSampleDiagram sample)
        {
            return new List<string>
            {
                sample.Device(sample.Supply, E_DEVICE_TYPES.E_BREAKER).DeviceKey,
                sample.Device(sample.CableFeeder, E_DEVICE_TYPES.E_BREAKER).DeviceKey,
                sample.Device(sample.GeneralLoad, E_DEVICE_TYPES.E_BREAKER).DeviceKey,
                sample.Device(sample.Supply, E_DEVICE_TYPES.E_MV_COMPONENT).DeviceKey,
            };
        }

        /// <summary>
        /// The curve generator the controller makes for a breaker, by the steps CreateChart takes
        /// (ClsDiagramController.GetBreakerKind, GetCurveParameterDefine, InitialChartParameter with the
        /// shipped initial settings, CreateCurveGenerator; private, so by reflection).
        /// </summary>
        private static ClsCurveGenerator CurveGenerator(ClsSampleDiagram sample, ClsBreakerInfo breaker)
        {
            ClsProject project = (ClsProject)typeof(ClsDiagramController).GetField("mNewProjectInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sample.Controller);
            object[] kind = { breaker, project.DiagramSetting.ModelSelectionType, null };
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, ControllerCall(sample, "GetBreakerKind", kind).Result);
            object[] define = { breaker, kind[2], null };
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, ControllerCall(sample, "GetCurveParameterDefine", define).Result);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, ControllerCall(sample, "InitialChartParameter", define).Result);
            object[] create = { breaker, kind[2], define[2], null };
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, ControllerCall(sample, "CreateCurveGenerator", create).Result);
            return (ClsCurveGenerator)create[3];
        }

        private static ClsResult ControllerCall(ClsSampleDiagram sample, string name, object[] args)
        {
            return (ClsResult)typeof(ClsDiagramController).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sample.Controller, args);
        }

        /// <summary>The designer's check of a typed chart value (FrmDiagramDesigner.ChangeChartPropertyValue).</summary>
        private static bool CheckInputValue(ClsChartParameterPropertyInfo row, string value)
        {
            object form = FormatterServices.GetUninitializedObject(typeof(FrmDiagramDesigner));
            MethodInfo check = typeof(FrmDiagramDesigner).GetMethod("CheckInputValue", BindingFlags.NonPublic | BindingFlags.Instance);
            object[] args = { row.MinValue, row.MaxValue, value, row.DisplayFormat, null };
            return (bool)check.Invoke(form, args);
        }

        private static ClsChartViewRecord Record(ClsSampleDiagram sample, string deviceKey)
        {
            return sample.Charts.GetViewRecords().Find(r => r.DeviceInfo.DeviceKey == deviceKey);
        }

        private static void AssertPoint(double x, double y, ClsPoint point)
        {
            // the generators round times to three decimals (ClsCalculation.Squaring)
            Assert.InRange(point.X, x - 1e-6, x + 1e-6);
            Assert.InRange(point.Y, y - 6e-4, y + 6e-4);
        }

        #endregion
    }
}
