using System;
using System.Linq;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;
using Xunit;

namespace TelroVia.Tests
{
    /// <summary>
    /// Model selection and short-circuit calculation (Icu / Ics), the display switch and the alerts.
    /// </summary>
    public class CalculationTests
    {
        private static ClsBreakerInfo Breaker(ClsSampleDiagram s, string module)
        {
            return (ClsBreakerInfo)s.Device(module, E_DEVICE_TYPES.E_BREAKER);
        }

        private static bool HasCritical(ClsSampleDiagram s)
        {
            return s.Alerts.Alerts.Any(a => a.Importance == ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL);
        }

        [Fact]
        public void IcuSelectsAndComputesTheSampleDiagramAndIcsFollowsALoadChange()
        {
            ClsSampleDiagram s = ClsSampleDiagram.Create("Icu");

            Assert.True(s.Controller.CalculateWithIcu());
            Assert.False(HasCritical(s));
            Assert.Equal(E_MODEL_SELCTION_RESULT.E_ICU_MODEL_SELECTED, s.Ribbon.ModelSelectionResult);

            // Ik3 at the main busbar, by hand from the shipped data (percent impedances on the
            // reference capacity 1000 kVA of App.config, 400 V):
            //   source 500 MVA, X/R 10:        %Z = 1000/500000*100 = 0.2   -> R 0.0199, X 0.1990
            //   transformer 1000 kVA 5 %, X/R 5 (T_IMPEDANCE):              -> R 0.9806, X 4.9029
            //   2 x LV cable 10 m Cu 240 mm2 (C_IMPEDANCE_TBL 0.0754 / 0.072 mOhm/m):
            //     0.754 mOhm * 1000*1000/400^2*0.1 = 0.47125 %, X 0.45 %   -> R 0.9425, X 0.9000
            //   sum R 1.9430, X 6.0019, Z = 6.309 % (ClsImpedanceInfo.Z rounds to 3 places)
            //   Ik3 = 1000*1000 / (sqrt3 * 400 * 6.309) * 0.1 = 22.878 kA
            ClsCondactorInfo busbar = (ClsCondactorInfo)s.Device(s.Busbar, E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR);
            Assert.Equal("22.878", busbar.ShortCircuit);

            // Main breaker: load = motor 25 A + general load 100 A * 125 % + feeder 125 A = 275 A
            // -> smallest B_RATEDCURRENT_TBL rating >= 275 A at 400 V, 3P+N: 400 A (TB400, TB630);
            // both have Icu 50 kA >= 25.128 kA (Ik3 after the first 10 m cable); same rating,
            // capacity and kind -> the query orders the larger ampere frame first: TB630.
            ClsBreakerInfo main = Breaker(s, s.Supply);
            Assert.Equal("400", main.RatedCurrent);
            Assert.Equal("TB630", main.ModelName);
            Assert.Equal("TB63", Breaker(s, s.Motor).ModelName);
            Assert.Equal("125", Breaker(s, s.GeneralLoad).RatedCurrent);
            Assert.Equal("35", s.Value(s.GeneralLoad, E_DEVICE_TYPES.E_LV_CABLE, "CROSSSECTIONAREA"));
            Assert.False(string.IsNullOrEmpty(s.Device(s.SubLoad, E_DEVICE_TYPES.E_LV_CABLE, 1).DispDroppedVoltage));

            // A larger load, then Ics: the feeder's breaker and cable grow with it
            s.SetParameter(s.GeneralLoad, E_DEVICE_TYPES.E_GENERAL_LOAD, "LOADCURRENT", "200");
            Assert.True(s.Controller.CalculateWithIcs());
            Assert.Equal(E_MODEL_SELCTION_RESULT.E_ICS_MODEL_SELECTED, s.Ribbon.ModelSelectionResult);
            Assert.Equal("250", Breaker(s, s.GeneralLoad).RatedCurrent);
            Assert.True(decimal.Parse(s.Value(s.GeneralLoad, E_DEVICE_TYPES.E_LV_CABLE, "CROSSSECTIONAREA")) > 35m);
        }

        [Fact]
        public void MissingSupplyOrRejectedValueListsTheAlertsAndFails()
        {
            ClsDataController data = ClsTestEnvironment.Start();
            ClsSampleDiagram noSupply = ClsSampleDiagram.Create("NoSupply", withSupply: false);
            Assert.False(noSupply.Controller.CalculateWithIcu());
            Assert.Contains(data.GetStrings("ID1902003"), noSupply.AlertMessages());
            Assert.False(noSupply.Ribbon.IsCalculated());

            // 2000 A on a 1000 kVA / 400 V transformer (1443 A): the supply check rejects it
            ClsSampleDiagram overload = ClsSampleDiagram.Create("Overload");
            overload.SetParameter(overload.GeneralLoad, E_DEVICE_TYPES.E_GENERAL_LOAD, "LOADCURRENT", "2000");
            Assert.False(overload.Controller.CalculateWithIcu());
            Assert.Contains(data.GetStrings("ID1902025"), overload.AlertMessages());
        }

        [Fact]
        public void ResultViewsNeedACalculationAndFollowTheDisplaySwitch()
        {
            ClsSampleDiagram s = ClsSampleDiagram.Create("Display");
            // before a calculation the designer refuses the result views with ID0102011
            Assert.False(s.Ribbon.IsCalculated());
            Assert.False(s.Ribbon.IsModelSelected());

            Assert.True(s.Controller.CalculateWithIcu());
            Assert.Equal(E_DIAGRAM_DISP_TYPES.E_SELECTION_RESULT, s.Ribbon.DiagramDispType);
            foreach (E_DIAGRAM_DISP_TYPES type in new[] { E_DIAGRAM_DISP_TYPES.E_CALC_RESULT, E_DIAGRAM_DISP_TYPES.E_CALC_VOLTAGE_DROP_RESULT, E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE })
            {
                s.Controller.ChangeDispType(type);
                Assert.Equal(type, s.Ribbon.DiagramDispType);
            }
            ClsDeviceInfo busbarCable = s.Device(s.Supply, E_DEVICE_TYPES.E_LV_CABLE, 1);
            Assert.Contains("22.878", s.Device(s.Busbar, E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR).DispCalcResult + busbarCable.DispCalcResult);
            Assert.NotEqual(busbarCable.DispValue, busbarCable.DispVoltageDropResult);
        }

        [Fact]
        public void ResultsAreKeptAfterReopenUntilAParameterChanges()
        {
            ClsSampleDiagram s = ClsSampleDiagram.Create("Reopen");
            Assert.True(s.Controller.CalculateWithIcu());
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, s.Save().Result);

            ClsSampleDiagram reopened = s.Reopen();
            Assert.Equal(E_MODEL_SELCTION_RESULT.E_ICU_MODEL_SELECTED, reopened.Ribbon.ModelSelectionResult);
            Assert.Equal("TB630", Breaker(reopened, reopened.Supply).ModelName);
            Assert.Equal("22.878", ((ClsCondactorInfo)reopened.Device(reopened.Busbar, E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR)).ShortCircuit);

            reopened.SetParameter(reopened.Motor, E_DEVICE_TYPES.E_MOTOR, "POWEROUTPUT", "11");
            Assert.False(reopened.Ribbon.IsCalculated());
            Assert.Equal(E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE, reopened.Ribbon.DiagramDispType);
            Assert.Contains(reopened.Alerts.Alerts, a => a.AlertType == ClsAlertViewRecord.E_ALERT_TYPE.E_CALCULATION_ALERT);
        }
        [Fact]
        public void ImpedanceAndShortCircuitFormulas()
        {
            // transformer 1000 kVA, 5 %, X/R 5 on the 1000 kVA base: R = 5/sqrt(26), X = 5 R
            decimal r, x;
            ClsCalculation.CalcTransformerImpedance(1000m, 1000m, 5m, 5m, 1m, out r, out x);
            Assert.Equal(0.98058m, Math.Round(r, 5));
            Assert.Equal(4.90290m, Math.Round(x, 5));
            // Ik3 = 1000*1000 / (sqrt3 * 400 V * 6.309 %) * 0.1
            Assert.Equal(22.878m, Math.Round(ClsCalculation.CalcIk3("1000", "400", "6.309"), 3));
        }

        [Fact]
        public void CheckDiagramRejectsAnUnconnectedLoad()
        {
            ClsSampleDiagram s = ClsSampleDiagram.Create("Loose");
            string loose = s.AddModule(E_MODULE_TYPES.E_GENERAL_LOAD);
            Assert.False(s.Controller.CalculateWithIcu());
            ClsAlertViewRecord alert = s.Alerts.Alerts.Single(a => a.Messages == s.Controller.GetStrings("ID1902006"));
            Assert.Equal(s.Module(loose).DispName, alert.ModuleName);
        }

        [Fact]
        public void CableIsSelectedAtTheAmbientTemperatureReductionFactor()
        {
            // General load 100 A -> breaker 125 A. Cu PVC multi-core, method E (C_CARRYINGCAPA_TBL
            // E-CU-PVC-3): 35 mm2 126 A suffices at 30 C; at 50 C (C_INSULATINGMATERIAL_TBL PVC 0.71)
            // 35 -> 89.5 A, 50 -> 108.6 A, 70 -> 139.2 A >= 125 A: 70 mm2.
            ClsSampleDiagram s = ClsSampleDiagram.Create("Warm", projectParameters: p => p.LVcableTemperature = "50");
            Assert.True(s.Controller.CalculateWithIcu());
            Assert.Equal("50", s.Value(s.GeneralLoad, E_DEVICE_TYPES.E_LV_CABLE, "AMBIENTTEMPERATURE"));
            Assert.Equal("70", s.Value(s.GeneralLoad, E_DEVICE_TYPES.E_LV_CABLE, "CROSSSECTIONAREA"));
        }

        [Fact]
        public void VoltageDropBeyondTheLimitIsReported()
        {
            // 300 m of 35 mm2 at 100 A: about sqrt3 * 100 A * (0.157 Ohm * 0.8 + 0.023 Ohm * 0.6) = 24 V,
            // 6 % > 2 % per cable and > 5 % for the route: both warnings, the selection itself stands
            ClsSampleDiagram s = ClsSampleDiagram.Create("Long");
            s.SetParameter(s.SubLoad, E_DEVICE_TYPES.E_LV_CABLE, "LENGTH", "300", 1);
            Assert.True(s.Controller.CalculateWithIcu());
            string cable = s.Device(s.SubLoad, E_DEVICE_TYPES.E_LV_CABLE, 1).DispName;
            foreach (string id in new[] { "ID1902047", "ID1902048" })
            {
                Assert.Contains(s.Alerts.Alerts, a => a.Messages == s.Controller.GetStrings(id) && a.PartsName == cable
                    && a.Importance == ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_EXCLAMATION);
            }
        }
    }
}
