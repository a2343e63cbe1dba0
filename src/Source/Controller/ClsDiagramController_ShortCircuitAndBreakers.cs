/*
 * Computes the impedance of every device in the diagram model, turns the impedance summed along
 * each supply route into short-circuit currents, and then picks breakers for each kind of module.
 * CalcShortCircuitCurrent first calls CalcImpedanceAllDevices, which dispatches on device type to
 * fill three impedance sets per device: Impedance, ImpedanceIk1 and ImpedanceIk1PE. It then walks
 * every main supply route of every device, adds those sets in series and writes four currents back
 * through setter methods. Cable impedance comes from database lookups unless its per-meter values
 * are locked, and a neutral conductor adds to the phase value only in the Ik1 set. SelectBreaker
 * runs the per-module selections in a fixed order, stops at the first failure, and reads the
 * ShortCircuit strings that SetShortCircuitCurrent stored, so those strings reflect the last
 * short-circuit run.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using TelroVia.Source.Models.ViewModel;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// 図データコントローラクラス
    /// </summary>
    public partial class ClsDiagramController
    {
        #region メソッド
        /// <summary>
        /// 各機器の短絡電流計算を行います。
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CalcShortCircuitCurrent()
        {
            // The overall result starts as success and is replaced by the impedance pass's result,
            // which is the only thing in this method that can make it false.
            var blRes = true;
            // Holds the summed three-phase current for the current device across all of its supply
            // routes, stored as a decimal.
            var intShortCircuitCurrent = (decimal)0;
            var strVoltageOfPhase = string.Empty;
            // The reference capacity and the network frequency are read once as strings, because
            // every ClsCalculation call below takes its inputs as text.
            string baseCapacity = mDataController.SystemSettings.ReferenceCapacity.ToString();
            string networkFrequency = mNewProjectInfo.ProjectParam.NetworkFrequency;
            decimal decIk2 = 0;
            decimal decIk1 = 0;
            decimal decIk1PE = 0;

            // Impedances must be filled in before any route is summed, because the loop below
            // reads device.Impedance, ImpedanceIk1 and ImpedanceIk1PE. If a database access fails
            // there, the method returns false and no device gets new current values.
            blRes = CalcImpedanceAllDevices();
            if (!blRes) return blRes;

            // パラメータシートの各機器の短絡電流計算を行います
            foreach (var deviceInfo in mModelMapEx.GetDevices())
            {
                // The accumulators are reset for each device so that currents from the previous
                // device's routes do not carry over into this one.
                intShortCircuitCurrent = 0;
                decIk2 = 0;
                decIk1 = 0;
                decIk1PE = 0;
                // A device can have several main supply routes, and the currents from each route
                // are added together. For example, routes giving 10.0 and 5.0 make a total of 15.0
                // for the device.
                foreach (var deviceChain in mModelMapEx.GetMainSupplyRoutes(deviceInfo))
                {
                    // Each route gets fresh per-route currents and fresh impedance sums, so one
                    // route's series impedance is never mixed into another's.
                    var deviceChainPartCurrent = (decimal)0;
                    var decChainIk1 = (decimal)0;
                    var decChainIk1PE = (decimal)0;
                    var impedance = new ClsImpedanceInfo();
                    var impedanceIk1 = new ClsImpedanceInfo();
                    var impedanceIk1PE = new ClsImpedanceInfo();
                    // An empty route has no last element, so it is skipped and contributes nothing
                    // to the device's totals.
                    if (deviceChain.LastOrDefault() != null)
                    {
                        // The circuit voltage is taken from the target device, not from the source
                        // at the end of the route. It is looked up again for each non-empty route.
                        strVoltageOfPhase = GetCircuitVoltage(deviceInfo);
                        foreach (var device in deviceChain)
                        {
                            // Resistance and reactance are added separately along the route,
                            // treating the devices as in series. Each set's Z is then derived from
                            // these running R and X totals.
                            impedance.R += device.Impedance.R;
                            impedance.X += device.Impedance.X;
                            impedanceIk1.R += device.ImpedanceIk1.R;
                            impedanceIk1.X += device.ImpedanceIk1.X;
                            impedanceIk1PE.R += device.ImpedanceIk1PE.R;
                            impedanceIk1PE.X += device.ImpedanceIk1PE.X;
                        }
                        // The last device in the route decides how its impedance becomes a
                        // current. A source uses the impedance formulas and a generator uses its
                        // machine constants. A route ending in any other type leaves all three
                        // route currents at 0.
                        if (deviceChain.LastOrDefault().Type == E_DEVICE_TYPES.E_SOURCE)
                        {
                            // The three-phase current uses the plain Impedance sum. The Ik1 and
                            // Ik1PE currents below use the same CalcIk1 formula with the
                            // line-to-neutral and protective-earth impedance sums.
                            deviceChainPartCurrent = ClsCalculation.CalcIk3(baseCapacity, strVoltageOfPhase, impedance.Z.ToString());
                            decChainIk1 = ClsCalculation.CalcIk1(baseCapacity, strVoltageOfPhase, impedanceIk1.Z.ToString());
                            decChainIk1PE = ClsCalculation.CalcIk1(baseCapacity, strVoltageOfPhase, impedanceIk1PE.Z.ToString());
                        }
                        else if (deviceChain.LastOrDefault().Type == E_DEVICE_TYPES.E_GENERATOR)
                        {
                            // The generator's rating, reactances, time constants and stator
                            // resistance come from the device at the end of the route, so the
                            // route's own R and X are passed in addition to them.
                            var generatorInfo = deviceChain.LastOrDefault() as ClsGeneratorInfo;
                            deviceChainPartCurrent = ClsCalculation.CalcGeneratorShortCircuitCurrent(networkFrequency, strVoltageOfPhase,
                                                                                                    generatorInfo.Capacity,
                                                                                                    generatorInfo.TransientReactance,
                                                                                                    generatorInfo.InitialTransientReactance,
                                                                                                    generatorInfo.DCConstant,
                                                                                                    generatorInfo.InitialTransientTimeConstant,
                                                                                                    generatorInfo.StatorResistance,
                                                                                                    impedance.R.ToString(),
                                                                                                    impedance.X.ToString());

                            // The same generator formula is applied three times, once per
                            // impedance set. The only difference between the calls is the
                            // accumulated R and X passed at the end.
                            decChainIk1 = ClsCalculation.CalcGeneratorShortCircuitCurrent(networkFrequency, strVoltageOfPhase,
                                                                                         generatorInfo.Capacity,
                                                                                         generatorInfo.TransientReactance,
                                                                                         generatorInfo.InitialTransientReactance,
                                                                                         generatorInfo.DCConstant,
                                                                                         generatorInfo.InitialTransientTimeConstant,
                                                                                         generatorInfo.StatorResistance,
                                                                                         impedanceIk1.R.ToString(),
                                                                                         impedanceIk1.X.ToString());
                            decChainIk1PE = ClsCalculation.CalcGeneratorShortCircuitCurrent(networkFrequency, strVoltageOfPhase,
                                                                                         generatorInfo.Capacity,
                                                                                         generatorInfo.TransientReactance,
                                                                                         generatorInfo.InitialTransientReactance,
                                                                                         generatorInfo.DCConstant,
                                                                                         generatorInfo.InitialTransientTimeConstant,
                                                                                         generatorInfo.StatorResistance,
                                                                                         impedanceIk1PE.R.ToString(),
                                                                                         impedanceIk1PE.X.ToString());

                            // Motor contribution is looked up for the target device and added
                            // equally to all three currents, but only on routes that end at a
                            // generator. Routes ending at a source get no motor contribution here.
                            var totalMotorContribution = GetTotalMotorContribution(deviceInfo);
                            deviceChainPartCurrent += totalMotorContribution;
                            decChainIk1 += totalMotorContribution;
                            decChainIk1PE += totalMotorContribution;
                        }
                        // The route's currents are added into the device totals. Ik2 is not
                        // accumulated per route, because it is derived from the three-phase total
                        // after the loop.
                        intShortCircuitCurrent += deviceChainPartCurrent;
                        decIk1 += decChainIk1;
                        decIk1PE += decChainIk1PE;
                    }
                }

                // Ik2 is derived from the unrounded three-phase total, because that total is only
                // rounded afterwards. Moving the rounding above this line would change Ik2.
                decIk2 = ClsCalculation.CalcIk2(intShortCircuitCurrent.ToString());
                decIk2 = ClsCalculation.Round(decIk2, 3);
                // Values are rounded to three places and written as strings with exactly three
                // decimals. For example, 12.5 becomes "12.500".
                SetShortCircuitWithLineCurrent(deviceInfo, decIk2.ToString("F3"));

                intShortCircuitCurrent = ClsCalculation.Round(intShortCircuitCurrent, 3);
                // SetShortCircuitCurrent stores the value only for breakers, couplings, cables and
                // conductors. For any other device type the computed value is discarded.
                SetShortCircuitCurrent(deviceInfo, intShortCircuitCurrent.ToString("F3"));
                
                decIk1 = ClsCalculation.Round(decIk1, 3);
                SetShortCircuitWithNeutralCurrent(deviceInfo, decIk1.ToString("F3"));

                decIk1PE = ClsCalculation.Round(decIk1PE, 3);
                SetGroundFaultCurrent(deviceInfo, decIk1PE.ToString("F3"));
            }
            return blRes;
        }

        /// <summary>
        /// Fills the three impedance sets of each device according to its type. It returns false as
        /// soon as one device's calculation reports failure, which leaves later devices in the loop
        /// unprocessed.
        /// </summary>
        private bool CalcImpedanceAllDevices()
        {
            var blRes    = true;
            var sourceInfo = (ClsSourceInfo)null;
            var strVoltageOfPhase = string.Empty;

            string baseCapacity = mDataController.SystemSettings.ReferenceCapacity.ToString();
            decimal resistance = 0;
            decimal reactance = 0;
            // パラメータシートのインピーダンス計算を行います
            foreach (var deviceInfo in mModelMapEx.GetDevices())
            {
                // Each device type has its own calculator. Types that reach a case with only a
                // break are not written here, so they keep whatever impedance values they already
                // hold.
                switch (deviceInfo.Type)
                {
                    // 系統インピーダンス計算
                    case E_DEVICE_TYPES.E_SOURCE:
                        // A device whose type says source but that is not a ClsSourceInfo is
                        // skipped without error.
                        sourceInfo = deviceInfo as ClsSourceInfo;
                        if (sourceInfo != null)
                        {
                            // Source impedance depends on the reference capacity, the source
                            // capacity and its reactance-resistance ratio. The same R and X are
                            // then copied into all three sets.
                            ClsCalculation.CalcSourceImpedance(baseCapacity, sourceInfo.Capacity, sourceInfo.ReactanceResistance, out resistance, out reactance);

                            sourceInfo.Impedance.R = resistance;
                            sourceInfo.Impedance.X = reactance;
                            sourceInfo.ImpedanceIk1.R = resistance;
                            sourceInfo.ImpedanceIk1.X = reactance;
                            sourceInfo.ImpedanceIk1PE.R = resistance;
                            sourceInfo.ImpedanceIk1PE.X = reactance;
                        }
                        break;
                    // 変圧器インピーダンス計算
                    case E_DEVICE_TYPES.E_TRANSFORMER:
                        // The transformer calculator returns true in every path shown, so only
                        // cable lookups can stop this loop.
                        blRes = CalcTransformerImpedance(deviceInfo, baseCapacity);
                        break;
                    // 低圧ケーブルインピーダンス計算
                    case E_DEVICE_TYPES.E_LV_CABLE:
                        // Cable impedance needs the circuit voltage at the cable itself, so it is
                        // looked up per cable rather than once for the whole pass.
                        strVoltageOfPhase = GetCircuitVoltage(deviceInfo);
                        blRes = CalcCableImpedance(deviceInfo, baseCapacity, strVoltageOfPhase);
                        break;
                    // インバータケーブルインピーダンス計算
                    case E_DEVICE_TYPES.E_INV_CABLE:
                        strVoltageOfPhase = GetCircuitVoltage(deviceInfo);
                        blRes = CalcInverterCableImpedance(deviceInfo, baseCapacity, strVoltageOfPhase);
                        break;
                    // 発電機はインピーダンスを計算しない。
                    case E_DEVICE_TYPES.E_GENERATOR:
                        break;
                    // 許容電流・低インピーダンス導体はインピーダンスを計算しない。
                    case E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR:
                        break;
                    // 連結器はインピーダンスを０とする。
                    case E_DEVICE_TYPES.E_COUPLING:
                        break;
                    // その他の機器はインピーダンス計算結果を０とする。
                    default:
                        break;
                }
                // A false result ends the pass at this device, and that false is returned to
                // CalcShortCircuitCurrent, which then skips the current calculation.
                if (!blRes) break;
            }
            return blRes;
        }
        /// <summary>
        /// 変圧器のインピーダンス計算
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="baseCapacity">基準容量</param>
        /// <returns>判定結果</returns>
        private bool CalcTransformerImpedance(ClsDeviceInfo deviceInfo, string baseCapacity)
        {
            var blRes = true;
            decimal resistance = 0;
            decimal reactance = 0;

            var tranInfo = deviceInfo as ClsTransformerInfo;
            // A device of transformer type that is not a ClsTransformerInfo is left untouched, and
            // the method still reports success.
            if (tranInfo == null) return blRes;

            // Resistance and reactance are derived from the reference capacity, rated capacity,
            // self impedance, reactance-resistance ratio and contribution coefficient.
            ClsCalculation.CalcTransformerImpedance(baseCapacity, tranInfo.Capacity, tranInfo.SelfImpedance,
                                                    tranInfo.ReactanceResistance, tranInfo.ContributionCoefficient,
                                                    out resistance, out reactance);

            // A transformer has the same impedance in all three sets, so line-to-neutral and earth
            // faults see the same value as a three-phase fault.
            tranInfo.Impedance.R      = resistance;
            tranInfo.Impedance.X      = reactance;
            tranInfo.ImpedanceIk1.R   = resistance;
            tranInfo.ImpedanceIk1.X   = reactance;
            tranInfo.ImpedanceIk1PE.R = resistance;
            tranInfo.ImpedanceIk1PE.X = reactance;

            return blRes;
        }
        /// <summary>
        /// 低圧ケーブルのインピーダンス計算
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="baseCapacity">基準容量</param>
        /// <param name="voltage">回路電圧</param>
        /// <returns>判定結果</returns>
        private bool CalcCableImpedance(ClsDeviceInfo deviceInfo, string baseCapacity, string voltage)
        {
            var            blRes              = true;
            var            cableResult        = (ClsResult)null;
            var            resResistance      = string.Empty;
            var            resReactance       = string.Empty;
            decimal        calcResistance     = 0;
            decimal        calcReactance      = 0;

            var lvCableInfo = deviceInfo as ClsLVCableInfo;
            // A device that is not a ClsLVCableInfo is left untouched, and the method reports
            // success.
            if (lvCableInfo == null) return blRes;

            string frequency = mNewProjectInfo.ProjectParam.NetworkFrequency;
            // A locked per-meter value is one the user has fixed. Locked values are kept as
            // entered and are never overwritten by a database lookup.
            var    isResistanceLocked = lvCableInfo.CheckLocked("RESISTANCEPERMETERFORPH");
            var    isReactanceLocked  = lvCableInfo.CheckLocked("REACTANCEPERMETERFORPH");

            // CableType selects the lookup: "0" looks up a cable, "1" a busbar and "2" a busduct.
            // Any other value skips the phase calculation but still reaches the neutral step
            // below.
            if (lvCableInfo.CableType == "0")
            {
                // 相導体インピーダンスの計算
                if (!isResistanceLocked || !isReactanceLocked)
                {
                    // The database is queried only when at least one of resistance or reactance is
                    // unlocked. When both are locked, an empty ClsResult is switched on instead,
                    // and the locked values are used only if its Result reads as success.
                    cableResult = mDataController.GetCableResistanceReactance(lvCableInfo.LiveConductors, 
                                    frequency, lvCableInfo.SectionArea, lvCableInfo.ConductorMaterialOfPhase, 
                                    lvCableInfo.PlacementCondition1, out resResistance, out resReactance);
                }
                else cableResult = new ClsResult();

                switch (cableResult.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        // A locked resistance replaces whatever the lookup returned. An unlocked
                        // one stores the looked-up per-meter value and recomputes the
                        // length-scaled total.
                        if (isResistanceLocked)
                        {
                            resResistance = lvCableInfo.ResistancePerMeterOfPhaseCable;
                        }
                        else
                        {
                            lvCableInfo.ResistancePerMeterOfPhaseCable = resResistance;
                            var resRes = ClsCalculation.CalcResistanceByLength(
                                            lvCableInfo.ResistancePerMeterOfPhaseCable, lvCableInfo.Length);
                            // The format keeps up to 28 decimals and drops trailing zeros. For
                            // example, a decimal value of 0.0012300 is stored as "0.00123".
                            lvCableInfo.ResistanceOfPhaseCable = resRes.ToString("0.############################");
                        }

                        if (isReactanceLocked)
                        {
                            resReactance = lvCableInfo.ReactancePerMeterOfPhaseCable;
                        }
                        else
                        {
                            lvCableInfo.ReactancePerMeterOfPhaseCable = resReactance;
                            var resRea = ClsCalculation.CalcReactanceByLength(
                                            lvCableInfo.ReactancePerMeterOfPhaseCable, lvCableInfo.Length);
                            lvCableInfo.ReactanceOfPhaseCable = resRea.ToString("0.############################");
                        }

                        // インピーダンス計算
                        ClsCalculation.CalcCableImpedance(baseCapacity, voltage, resResistance, resReactance,
                                                          lvCableInfo.NumberOfWires, lvCableInfo.Length,
                                                          out calcResistance, out calcReactance);

                        // The phase result fills both the three-phase and the line-to-neutral
                        // sets. The earth-fault set is twice the phase value, so a cable with R
                        // 0.010 gets ImpedanceIk1PE.R 0.020.
                        lvCableInfo.Impedance.R = calcResistance;
                        lvCableInfo.Impedance.X = calcReactance;
                        lvCableInfo.ImpedanceIk1.R = calcResistance;
                        lvCableInfo.ImpedanceIk1.X = calcReactance;
                        lvCableInfo.ImpedanceIk1PE.R = calcResistance * 2;
                        lvCableInfo.ImpedanceIk1PE.X = calcReactance * 2;

                        break;
                    // When there is no matching database row, a critical selection alert is raised
                    // for this cable and all its impedances are zeroed, so the cable adds nothing
                    // to route sums. The method still returns true, so the calculation goes on.
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                     lvCableInfo.ParentModule.DispName, lvCableInfo.DispName,
                                     "ID1902027");
                        lvCableInfo.Impedance.R = 0;
                        lvCableInfo.Impedance.X = 0;
                        lvCableInfo.ImpedanceIk1.R = 0;
                        lvCableInfo.ImpedanceIk1.X = 0;
                        lvCableInfo.ImpedanceIk1PE.R = 0;
                        lvCableInfo.ImpedanceIk1PE.X = 0;
                        break;
                    // A database access failure raises a critical alert carrying the lookup's
                    // message and returns false. That false stops both the impedance pass and the
                    // short-circuit calculation.
                    case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                 string.Empty, string.Empty,
                                 "ID1902013", cableResult.Message);
                        blRes = false;
                        break;
                    // Any other result code leaves this cable's impedances as they were and does
                    // not change the success flag.
                    default:
                        break;
                }
            }
            else if (lvCableInfo.CableType == "1")
            {
                // 相導体インピーダンスの計算
                if (!isResistanceLocked || !isReactanceLocked)
                {
                    // A busbar is looked up by its busbar size and phase material. The number of
                    // wires passed to the impedance formula below is fixed at "1" instead of the
                    // cable's NumberOfWires.
                    cableResult = mDataController.GetBusbarImpedance(frequency, lvCableInfo.BusbarSize,
                                    lvCableInfo.ConductorMaterialOfPhase, out resResistance, out resReactance);
                }
                else cableResult = new ClsResult();
                
                switch (cableResult.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        // The locking rules are the same as in the cable branch. Locked per-meter
                        // values win, and unlocked ones are stored along with their length-scaled
                        // totals.
                        if (isResistanceLocked)
                        {
                            resResistance = lvCableInfo.ResistancePerMeterOfPhaseCable;
                        }
                        else
                        {
                            lvCableInfo.ResistancePerMeterOfPhaseCable = resResistance;
                            var resRes = ClsCalculation.CalcResistanceByLength(
                                            lvCableInfo.ResistancePerMeterOfPhaseCable, lvCableInfo.Length);
                            lvCableInfo.ResistanceOfPhaseCable = resRes.ToString("0.############################");
                        }

                        if (isReactanceLocked)
                        {
                            resReactance = lvCableInfo.ReactancePerMeterOfPhaseCable;
                        }
                        else
                        {
                            lvCableInfo.ReactancePerMeterOfPhaseCable = resReactance;
                            var resRea = ClsCalculation.CalcReactanceByLength(
                                            lvCableInfo.ReactancePerMeterOfPhaseCable, lvCableInfo.Length);
                            lvCableInfo.ReactanceOfPhaseCable = resRea.ToString("0.############################");
                        }

                        // インピーダンス計算
                        ClsCalculation.CalcCableImpedance(baseCapacity, voltage, resResistance, resReactance,
                                                          "1", lvCableInfo.Length,
                                                          out calcResistance, out calcReactance);

                        // The busbar result fills the three sets the same way as the cable result,
                        // with the earth-fault set doubled.
                        lvCableInfo.Impedance.R = calcResistance;
                        lvCableInfo.Impedance.X = calcReactance;
                        lvCableInfo.ImpedanceIk1.R = calcResistance;
                        lvCableInfo.ImpedanceIk1.X = calcReactance;
                        lvCableInfo.ImpedanceIk1PE.R = calcResistance * 2;
                        lvCableInfo.ImpedanceIk1PE.X = calcReactance * 2;

                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        // Only the alert ID differs from the cable branch. The cable's impedances
                        // are still zeroed, and the method still returns true.
                        AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                     lvCableInfo.ParentModule.DispName, lvCableInfo.DispName,
                                     "ID1902032");
                        lvCableInfo.Impedance.R = 0;
                        lvCableInfo.Impedance.X = 0;
                        lvCableInfo.ImpedanceIk1.R = 0;
                        lvCableInfo.ImpedanceIk1.X = 0;
                        lvCableInfo.ImpedanceIk1PE.R = 0;
                        lvCableInfo.ImpedanceIk1PE.X = 0;
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                 string.Empty, string.Empty,
                                 "ID1902013", cableResult.Message);
                        blRes = false;
                        break;
                    default:
                        break;
                }
            }
            else if (lvCableInfo.CableType == "2")
            {
                // 相導体インピーダンスの計算
                if (!isResistanceLocked || !isReactanceLocked)
                {
                    // A busduct is looked up by its busduct size and phase material, and like the
                    // busbar it is computed as a single wire.
                    cableResult = mDataController.GetBusductImpedance(frequency, lvCableInfo.BusductSize,
                                    lvCableInfo.ConductorMaterialOfPhase, out resResistance, out resReactance);
                }
                else cableResult = new ClsResult();

                switch (cableResult.Result)
                {
                    // The lock handling and the doubled earth-fault set match the other two
                    // conductor types.
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        if (isResistanceLocked)
                        {
                            resResistance = lvCableInfo.ResistancePerMeterOfPhaseCable;
                        }
                        else
                        {
                            lvCableInfo.ResistancePerMeterOfPhaseCable = resResistance;
                            var resRes = ClsCalculation.CalcResistanceByLength(
                                            lvCableInfo.ResistancePerMeterOfPhaseCable, lvCableInfo.Length);
                            lvCableInfo.ResistanceOfPhaseCable = resRes.ToString("0.############################");
                        }

                        if (isReactanceLocked)
                        {
                            resReactance = lvCableInfo.ReactancePerMeterOfPhaseCable;
                        }
                        else
                        {
                            lvCableInfo.ReactancePerMeterOfPhaseCable = resReactance;
                            var resRea = ClsCalculation.CalcReactanceByLength(
                                            lvCableInfo.ReactancePerMeterOfPhaseCable, lvCableInfo.Length);
                            lvCableInfo.ReactanceOfPhaseCable = resRea.ToString("0.############################");
                        }

                        // インピーダンス計算
                        ClsCalculation.CalcCableImpedance(baseCapacity, voltage, resResistance, resReactance,
                                                          "1", lvCableInfo.Length,
                                                          out calcResistance, out calcReactance);

                        lvCableInfo.Impedance.R = calcResistance;
                        lvCableInfo.Impedance.X = calcReactance;
                        lvCableInfo.ImpedanceIk1.R = calcResistance;
                        lvCableInfo.ImpedanceIk1.X = calcReactance;
                        lvCableInfo.ImpedanceIk1PE.R = calcResistance * 2;
                        lvCableInfo.ImpedanceIk1PE.X = calcReactance * 2;

                        break;
                    // When no busduct row is found, a critical selection alert is raised under its
                    // own ID and the cable's impedance is zeroed.
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                     lvCableInfo.ParentModule.DispName, lvCableInfo.DispName,
                                     "ID1902042");
                        lvCableInfo.Impedance.R = 0;
                        lvCableInfo.Impedance.X = 0;
                        lvCableInfo.ImpedanceIk1.R = 0;
                        lvCableInfo.ImpedanceIk1.X = 0;
                        lvCableInfo.ImpedanceIk1PE.R = 0;
                        lvCableInfo.ImpedanceIk1PE.X = 0;
                        break;
                    // A database access failure is reported with the same alert ID as the other
                    // branches and stops the pass.
                    case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                 string.Empty, string.Empty,
                                 "ID1902013", cableResult.Message);
                        blRes = false;
                        break;
                    default:
                        break;
                }
            }
            // The neutral step runs only after a successful phase step. It must come after it
            // because it adds onto ImpedanceIk1, which the phase step has just set or zeroed.
            if (blRes)
            {
                // 中性導体インピーダンスの計算 
                if (lvCableInfo.HasNeutralCable)
                {
                    blRes = CalcNeutralCableImpedance(lvCableInfo, baseCapacity, voltage);
                }
            }          

            return blRes;
        }
        /// <summary>
        /// 低圧ケーブルの中性導体のインピーダンス計算
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="baseCapacity">基準容量</param>
        /// <param name="voltage">回路電圧</param>
        /// <returns>判定結果</returns>
        private bool CalcNeutralCableImpedance(ClsDeviceInfo deviceInfo, string baseCapacity, string voltage)
        {
            // These locals mirror the phase calculation, but they are filled from the neutral
            // conductor's own size, material and lock keys.
            var            blRes              = true;
            var            cableResult        = (ClsResult)null;
            var            resResistance      = string.Empty;
            var            resReactance       = string.Empty;
            decimal        calcResistance     = 0;
            decimal        calcReactance      = 0;

            var lvCableInfo = deviceInfo as ClsLVCableInfo;
            if (lvCableInfo == null) return blRes;

            string frequency = mNewProjectInfo.ProjectParam.NetworkFrequency;
            // The neutral conductor has its own lock keys, so its per-meter values can be fixed
            // independently of the phase conductor's.
            var    isResistanceLocked = lvCableInfo.CheckLocked("RESISTANCEPERMETERFORN");
            var    isReactanceLocked  = lvCableInfo.CheckLocked("REACTANCEPERMETERFORN");

            // The neutral is computed as a cable or as a busbar depending on its flags. If neither
            // flag is set, nothing is added and the method returns true.
            if (lvCableInfo.IsCableOfNeutralCable)
            {
                // 中性導体インピーダンスの計算
                if (!isResistanceLocked || !isReactanceLocked)
                {
                    // The fixed arguments "0" and "ID9002303" are passed in place of the phase
                    // cable's LiveConductors and PlacementCondition1. Size and material come from
                    // the neutral conductor's own fields.
                    cableResult = mDataController.GetCableResistanceReactance("0", frequency,
                                    lvCableInfo.SectionAreaOfNeutralCable, lvCableInfo.ConductorMaterialOfNeutralCable,
                                    "ID9002303",
                                    out resResistance, out resReactance);
                }
                else cableResult = new ClsResult();
                
                switch (cableResult.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        // Locked neutral per-meter values are used as entered. Unlocked ones are
                        // stored along with their length-scaled totals, formatted without trailing
                        // zeros.
                        if (isResistanceLocked)
                        {
                            resResistance = lvCableInfo.ResistancePerMeterOfNeutralCable;
                        }
                        else
                        {
                            lvCableInfo.ResistancePerMeterOfNeutralCable = resResistance;
                            var resRes = ClsCalculation.CalcResistanceByLength(
                                            lvCableInfo.ResistancePerMeterOfNeutralCable, lvCableInfo.Length);
                            lvCableInfo.ResistanceOfNeutralCable = resRes.ToString("0.############################");                                
                        }

                        if (isReactanceLocked)
                        {
                            resReactance =lvCableInfo.ReactancePerMeterOfNeutralCable;
                        }
                        else
                        {
                            lvCableInfo.ReactancePerMeterOfNeutralCable = resReactance;
                            var resRea = ClsCalculation.CalcReactanceByLength(
                                            lvCableInfo.ReactancePerMeterOfNeutralCable, lvCableInfo.Length);
                            lvCableInfo.ReactanceOfNeutralCable = resRea.ToString("0.############################");
                        }

                        // インピーダンス計算
                        ClsCalculation.CalcCableImpedance(baseCapacity, voltage, resResistance, resReactance,
                                                          lvCableInfo.NumberOfWiresOfNeutralCable, lvCableInfo.Length,
                                                          out calcResistance, out calcReactance);
                            
                        // The neutral impedance is added to the line-to-neutral set only, because
                        // Impedance and ImpedanceIk1PE are left as the phase step set them. For
                        // example, a phase R of 0.010 plus a neutral R of 0.015 gives
                        // ImpedanceIk1.R 0.025.
                        lvCableInfo.ImpedanceIk1.R += calcResistance;
                        lvCableInfo.ImpedanceIk1.X += calcReactance;

                        break;
                    // When no neutral row is found, a selection alert is raised and ImpedanceIk1
                    // keeps the phase-only value. The method still returns true.
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                     lvCableInfo.ParentModule.DispName, lvCableInfo.DispName,
                                     "ID1902064");
                        break;
                    // Unlike the phase step, any result other than success or not-found is treated
                    // like a database failure here, so it raises an alert and returns false.
                    case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    default:
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                 string.Empty, string.Empty,
                                 "ID1902013", cableResult.Message);
                        blRes = false;
                        break;
                }
            }
            else if (lvCableInfo.IsBusbarOfNeutralCable)
            {
                // 中性導体インピーダンスの計算
                if (!isResistanceLocked || !isReactanceLocked)
                {
                    // A busbar neutral is looked up by the neutral's busbar size and material. It
                    // is then computed as a single wire and added to the line-to-neutral set only.
                    cableResult = mDataController.GetBusbarImpedance(frequency, lvCableInfo.BusbarSizeOfNeutralCable,
                                                                     lvCableInfo.ConductorMaterialOfNeutralCable,
                                                                     out resResistance, out resReactance);
                }
                else cableResult = new ClsResult();

                switch (cableResult.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        if (isResistanceLocked)
                        {
                            resResistance = lvCableInfo.ResistancePerMeterOfNeutralCable;
                        }
                        else
                        {
                            lvCableInfo.ResistancePerMeterOfNeutralCable = resResistance;
                            var resRes = ClsCalculation.CalcResistanceByLength(
                                            lvCableInfo.ResistancePerMeterOfNeutralCable, lvCableInfo.Length);
                            lvCableInfo.ResistanceOfNeutralCable = resRes.ToString("0.############################");
                        }

                        if (isReactanceLocked)
                        {
                            resReactance = lvCableInfo.ReactancePerMeterOfNeutralCable;
                        }
                        else
                        {
                            lvCableInfo.ReactancePerMeterOfNeutralCable = resReactance;
                            var resRea = ClsCalculation.CalcReactanceByLength(
                                            lvCableInfo.ReactancePerMeterOfNeutralCable, lvCableInfo.Length);
                            lvCableInfo.ReactanceOfNeutralCable = resRea.ToString("0.############################");
                        }

                        // インピーダンス計算
                        ClsCalculation.CalcCableImpedance(baseCapacity, voltage, resResistance, resReactance,
                                                          "1", lvCableInfo.Length,
                                                          out calcResistance, out calcReactance);
                        // The neutral value is added, not assigned, so the phase step must have
                        // written ImpedanceIk1 before this line runs.
                        lvCableInfo.ImpedanceIk1.R += calcResistance;
                        lvCableInfo.ImpedanceIk1.X += calcReactance;

                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        // A missing busbar row raises its own selection alert and leaves the Ik1
                        // set with its phase-only value.
                        AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                     lvCableInfo.ParentModule.DispName, lvCableInfo.DispName,
                                     "ID1902067");
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    // Failure and unknown result codes both stop the calculation with a
                    // database-error alert.
                    default:
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                 string.Empty, string.Empty,
                                 "ID1902013", cableResult.Message);
                        blRes = false;
                        break;
                }
            }

            return blRes;
        }
        /// <summary>
        /// インバータケーブルのインピーダンス計算
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="baseCapacity">基準容量</param>
        /// <param name="voltage">回路電圧</param>
        /// <returns>判定結果</returns>
        private bool CalcInverterCableImpedance(ClsDeviceInfo deviceInfo, string baseCapacity, string voltage)
        {
            var            blRes  = true;
            decimal        calcResistance     = 0;
            decimal        calcReactance      = 0;

            // A device that is not a ClsInvCableInfo, or one not fed by an inverter, keeps its
            // existing impedance, and the method reports success.
            var invCableInfo = deviceInfo as ClsInvCableInfo;
            if (invCableInfo == null) return blRes;

            // インバータ入力でない場合、インピーダンス計算を行わない
            if (!invCableInfo.IsInputByInverter) return blRes;
                
            // Inverter cables skip the database and the lock checks. Their per-meter resistance
            // and reactance come directly from the device, and nothing is written when IsCable is
            // false.
            if (invCableInfo.IsCable)
            {
                // インピーダンス計算
                ClsCalculation.CalcCableImpedance(baseCapacity, voltage, invCableInfo.ResistancePerMeter, invCableInfo.ReactancePerMeter,
                                                    invCableInfo.NumberOfWires, invCableInfo.Length,
                                                    out calcResistance, out calcReactance);

                invCableInfo.Impedance.R = calcResistance;
                invCableInfo.Impedance.X = calcReactance;
                invCableInfo.ImpedanceIk1.R = calcResistance;
                invCableInfo.ImpedanceIk1.X = calcReactance;
                // As with low-voltage cables, the earth-fault set is twice the phase impedance.
                invCableInfo.ImpedanceIk1PE.R = calcResistance * 2;
                invCableInfo.ImpedanceIk1PE.X = calcReactance * 2;
            }

            return blRes;
        }
        /// <summary>
        /// パラメータの短絡電流値を設定
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="shortCircuitCurrent">短絡電流</param>
        private void SetShortCircuitCurrent(ClsDeviceInfo deviceInfo, string shortCircuitCurrent)
        {
            // Only five device types have a ShortCircuit property to write, and a failed cast on
            // any of them is ignored without error.
            switch (deviceInfo.Type)
            {
                // 遮断器
                case E_DEVICE_TYPES.E_BREAKER :
                    var breakerInfo = deviceInfo as ClsBreakerInfo;
                    if (breakerInfo != null) breakerInfo.ShortCircuit = shortCircuitCurrent;
                    break;
                // 連結器
                case E_DEVICE_TYPES.E_COUPLING:
                    var couplingInfo = deviceInfo as ClsCouplingInfo;
                    if (couplingInfo != null) couplingInfo.ShortCircuit = shortCircuitCurrent;
                    break;
                // 低圧ケーブル
                case E_DEVICE_TYPES.E_LV_CABLE :
                    var lvCableInfo = deviceInfo as ClsLVCableInfo;
                    if (lvCableInfo != null) lvCableInfo.ShortCircuit = shortCircuitCurrent;
                    break;
                // インバータケーブル
                case E_DEVICE_TYPES.E_INV_CABLE :
                    var invCableInfo = deviceInfo as ClsInvCableInfo;
                    if (invCableInfo != null)
                    {
                        // An inverter cable stores a value only when it is fed by an inverter,
                        // which is the same condition under which its impedance is computed.
                        if(invCableInfo.IsInputByInverter)
                            invCableInfo.ShortCircuit = shortCircuitCurrent;
                    }
                    break;
                // 許容電流導体・低インピーダンス導体
                case E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR:
                    // Conductors of the zero-impedance type still receive the current computed
                    // along their route, even though the impedance pass does not write their
                    // impedance.
                    var condactorInfo = deviceInfo as ClsCondactorInfo;
                    if (condactorInfo != null) condactorInfo.ShortCircuit = shortCircuitCurrent;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 遮断器計算処理

        /// <summary>
        /// 遮断器選定計算
        /// </summary>
        /// <param name="calcType">計算タイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SelectBreaker(E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            // Selections run in this fixed order, and each step returns at the first false, so
            // later module types are not processed after a failure. Motor breaker selection is the
            // only step called without calcType.
            var blRes = true;
            // 一般負荷遮断器の選定
            blRes = SelectGeneralLoadBreaker(calcType);
            if (!blRes) return blRes;

            // 電動機用遮断器の選定
            blRes = SelectMotorBreaker(); 
            if (!blRes) return blRes;

            // 進相コンデンサ用遮断器の選定
            blRes = SelectCapacitorBankBreaker(calcType);
            if (!blRes) return blRes;

            // 連結器用遮断器の選定
            blRes = SelectCouplingBreaker(calcType);
            if (!blRes) return blRes;

            // 配電用変圧器用遮断器の選定
            blRes = SelectLvTransformerBreaker(calcType);
            if (!blRes) return blRes;

            // 幹線遮断器の選定
            blRes = SelectFeederBreaker(calcType);
            if (!blRes) return blRes;

            // 発電機用遮断器の選定
            blRes = SelectGeneratorBreaker(calcType);
            if (!blRes) return blRes;

            // 一次側遮断器の選定
            blRes = SelectMvSupplyBreaker(calcType);
            return blRes;
        }
        /// <summary>
        /// 一次側遮断器の選定
        /// </summary>
        /// <param name="calcType">計算タイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SelectMvSupplyBreaker(E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            var            blRes                       = true;
            var            supplyCurrent               = (decimal)0;

            // Only the first breaker of each medium-voltage supply module is selected. Modules
            // without a breaker are skipped.
            foreach (var moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_MV_SUPPLY))
            {
                // 一次側の遮断器を取得(１つの回路に１つ)
                var breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
                if (breakerInfo == null) continue;

                // 一次側負荷電流の取得
                blRes = GetSupplyLoadCurrent(moduleInfo, out supplyCurrent);
                if (!blRes) break;
                // 遮断器選定条件行を作成
                blRes = SetBreakerSelectionList(breakerInfo, supplyCurrent.ToString(), breakerInfo.ShortCircuit, calcType);
                if (!blRes) break;

            }
            return blRes;
        }
        /// <summary>
        /// 発電機用遮断器の選定
        /// </summary>
        /// <param name="calcType">計算タイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SelectGeneratorBreaker(E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            var blRes = true;     

            // Generator modules follow the same pattern as the supply modules: one breaker per
            // module, its supply load current, and its stored short-circuit value.
            foreach (var moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERATOR))
            {
                // 中の遮断器を取得
                var breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
                if (breakerInfo == null) continue;

                // 供給回路の負荷電流の取得
                var supplyCurrent = (decimal)0;
                blRes = GetSupplyLoadCurrent(moduleInfo, out supplyCurrent);
                if (!blRes) break;

                // 遮断器選定条件行を作成
                blRes = SetBreakerSelectionList(breakerInfo, supplyCurrent.ToString(), breakerInfo.ShortCircuit, calcType);
                if (!blRes) break;
            }
            return blRes;
        }
        /// <summary>
        /// 遮断器計算　（幹線遮断器）
        /// 遮断器（相導体の１次側）
        /// 計算方法　Ib=βINα+ΣINｋ
        /// </summary>
        /// <param name="calcType">計算タイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SelectFeederBreaker(E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            var blRes = true;
            var calcCurrent = (decimal)0;

            // Every breaker in a feeder module is selected, not just the first. The load current
            // depends only on the module, so each breaker in the same module receives the same
            // value.
            foreach (var moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_FEEDER))
            {
                // 負荷電流 I(A)
                foreach (ClsBreakerInfo breakerInfo in moduleInfo.GetDevices(E_DEVICE_TYPES.E_BREAKER))
                {
                    // The feeder load current is recomputed for each breaker, and a failure ends
                    // the inner loop.
                    blRes = GetFeederLoadCurrent(moduleInfo, out calcCurrent);
                    if (!blRes) break;

                    // 遮断器選定条件行を作成 
                    blRes = SetBreakerSelectionList(breakerInfo, calcCurrent.ToString(), breakerInfo.ShortCircuit, calcType);
                    if (!blRes) break;
                }
                // A break in the inner loop exits only that loop, so this check carries the
                // failure out of the module loop as well.
                if (!blRes) break;
            }

            return blRes;
        }
        /// <summary>
        /// 低圧トランスの供給回路の負荷電流検索
        /// </summary>
        /// <param name="moduleInfo">回路情報</param>
        /// <returns>負荷電流</returns>
        private decimal GetLvTransformerLoadCurrent(ClsModuleInfo moduleInfo)
        {
            // The method returns 0 when the module is null or holds no transformer.
            var loadCurrent = (decimal)0;

            if (moduleInfo != null)
            {
                // 低圧トランス情報を取得
                var transformerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;
                if (transformerInfo != null)
                {
                    // 変圧器二次側の負荷電流計算
                    var secondaryCurrent = ClsCalculation.CalcTransformerSecondaryCurrent(
                                                        transformerInfo.SecondaryVoltage, transformerInfo.Capacity);

                    // 変圧器一次側の負荷電流計算
                    loadCurrent = ClsCalculation.CalcTransformerPrimaryCurrent(
                                                GetCircuitVoltage(moduleInfo.GetFirstDevice()),
                                                transformerInfo.SecondaryVoltage, secondaryCurrent.ToString());
                }
            }

            return loadCurrent;
        }
        /// <summary>
        ///  一般負荷の遮断器選定計算
        ///  計算方法　ID≦Ib<In≦100
        /// </summary>
        /// <param name="calcType">計算タイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SelectGeneralLoadBreaker(E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            var blRes        = true;
            var saftyFactorCB = string.Empty;
            var loadRatedCurr = (decimal)0;

            // The breaker safety factor is a project-wide setting, read once and applied to every
            // general load.
            saftyFactorCB = mNewProjectInfo.ProjectParam.RatedSaftyFactorCB;

            // 一般負荷のlookup
            foreach (var moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERAL_LOAD))
            {
                // 一般負荷を取得（中の機器を取得）
                var generalLoadInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_GENERAL_LOAD) as ClsGeneralLoadInfo;
                // 中の機器を取得
                var breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;

                // A module needs both a general load and a breaker to be selected. Modules missing
                // either one are skipped without error.
                if (generalLoadInfo != null && breakerInfo != null)
                {
                    // 定格電流の算出
                    loadRatedCurr = ClsCalculation.CalcGeneralLoadRatedCurrent(generalLoadInfo.SelfLoadCurrent, saftyFactorCB);


                    // 遮断器選定条件行を作成
                    blRes = SetBreakerSelectionList(breakerInfo, loadRatedCurr.ToString(), 
                                                    breakerInfo.ShortCircuit, calcType);
                    if (!blRes) break;
                }
            }

            return blRes;
        }
        /// <summary>
        /// 進相コンデンサ用遮断器の選定計算
        /// </summary>
        /// <param name="calcType">計算タイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SelectCapacitorBankBreaker(E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            var blRes         = true;
            var moduleInfo    = (ClsModuleInfo)null;
            var capaRatedCurr = string.Empty;

            foreach (var module in mModelMapEx.GetModules(E_MODULE_TYPES.E_CAPACITOR_BANK))
            {
                moduleInfo = module;
                
                // The capacitor bank's rated current comes back as a string and is passed on to
                // selection unchanged.
                blRes = GetCapacitorBankRatedCurrent(calcType, false, moduleInfo, out capaRatedCurr);

                var breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;

                // A capacitor module without a breaker builds no selection row. Only a failed
                // selection row ends the loop.
                if(breakerInfo != null)
                {
                    blRes = SetBreakerSelectionList(breakerInfo, capaRatedCurr, breakerInfo.ShortCircuit, calcType);
                    if(!blRes)
                        break;
                }
            }
            return blRes;
        }
        /// <summary>
        /// 遮断器計算　（連結器）
        /// 遮断器（相導体の１次側）
        /// 計算方法　（親配線1)Ikd+ΣQッド、+（親配線2)Ikd+ΣQッド、です。
        /// </summary>
        /// <param name="calcType">計算タイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SelectCouplingBreaker(E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            var            blRes             = true;
            decimal        calcCurrent       = (decimal)0;

            foreach (var moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_COUPLING))
            {
                // For coupling modules, the coupling device itself is passed to the selection
                // builder, together with its own ShortCircuit value.
                var couplingInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_COUPLING) as ClsCouplingInfo;
                if (couplingInfo != null)
                {
                    // The coupling load current is computed by SetCouplingLoadCurrent for each
                    // coupling module and then converted to a string.
                    calcCurrent = SetCouplingLoadCurrent(moduleInfo);
                    blRes = SetBreakerSelectionList(couplingInfo, calcCurrent.ToString(), 
                                                    couplingInfo.ShortCircuit, calcType);
                    if (!blRes) break;
                }
            }

            return blRes;
        }
        /// <summary>
        /// 配電用変圧器用遮断器の選定
        /// </summary>
        /// <param name="calcType">計算タイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SelectLvTransformerBreaker(E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            var            blRes = true;

            // Distribution transformer breakers are selected with their own RatedCurrent as the
            // load current, so no load-current calculation happens for them here.
            foreach (var moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_LV_TRANSFORMER))
            {
                // 遮断器の定格電流,短絡電流の取得
                foreach (var device in moduleInfo.GetDevices(E_DEVICE_TYPES.E_BREAKER))
                {
                    // Devices that are not ClsBreakerInfo are skipped. A failed selection ends
                    // first the breaker loop and then the module loop.
                    var tmpBreakerInfo = device as ClsBreakerInfo;
                    if (tmpBreakerInfo == null) continue;
                    var breakerInfo = tmpBreakerInfo;
                 
                    if (breakerInfo != null)
                    {
                        blRes = SetBreakerSelectionList(breakerInfo, breakerInfo.RatedCurrent, breakerInfo.ShortCircuit, calcType);
                        if (!blRes) break;
                    }
                }
                if (!blRes) break;
            }

            return blRes;
        }
        #endregion
    }
}
