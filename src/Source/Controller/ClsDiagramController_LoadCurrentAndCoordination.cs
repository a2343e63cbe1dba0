/*
 * Computes load currents for cables, feeders, supplies and generators by summing downstream loads,
 * checks cable voltage drops against project limits, fills supply and inverter enclosure devices
 * from computed or table-selected ratings, and applies or clears selective and cascade breaking. A
 * feeder's load is gathered recursively over its destination modules, descending into sub-feeders.
 * A supply or generator takes that sum from its own destinations, or from the last module of its
 * first main supply route, and scales it by its own and the area's supply capacity. Voltage-drop
 * results are stored as display strings on devices, and the check methods parse these back.
 * Breaking coordination is delegated to rule objects, and the error lists they collect are turned
 * into alerts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelroVia.Source.Models;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.ViewModel;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// ダイアグラム画面用コントローラー
    /// </summary>
    public partial class ClsDiagramController
    {
        /// <summary>
        /// フィーダのケーブル負荷電流を負荷容量から計算する
        /// </summary>
        /// <param name="cableInfo">ケーブル情報</param>
        /// <param name="loadCurrent">負荷電流</param>
        /// <returns>true：負荷電流計算成功、false：失敗</returns>
        private bool GetCableLoadCurrentWithoutSaftyFactor(ClsLVCableInfo cableInfo, out string loadCurrent)
        {
            // A null cable or a cable without a parent module returns true and leaves loadCurrent
            // as an empty string rather than a number.
            var ret = true;
            var resultCurrent = 0.0M;
            loadCurrent = string.Empty;

            if (cableInfo == null || cableInfo.ParentModule == null)
            {
                return ret;
            }

            // The current is taken from the module that owns the cable: supplies and generators
            // use the capacity-scaled supply sum, feeders sum their downstream loads, and single
            // loads read their own value.
            var parentModuleType = cableInfo.ParentModule.Type;
            switch (parentModuleType)
            {
                case E_MODULE_TYPES.E_MV_SUPPLY:
                case E_MODULE_TYPES.E_GENERATOR:
                    ret = GetSupplyLoadCurrentWithoutSaftyFactor(cableInfo.ParentModule, out resultCurrent);
                    break;
                case E_MODULE_TYPES.E_LV_TRANSFORMER:
                    // In an LV transformer module, a cable the module reports as on the
                    // transformer's underside takes the transformer's own load current; any other
                    // cable there sums the module's destinations like a feeder.
                    if (cableInfo.ParentModule.ExistTransformerUnderside(cableInfo))
                    {
                        resultCurrent = this.GetLvTransformerLoadCurrent(cableInfo.ParentModule);
                    }
                    else
                    {
                        ret = GetFeederLoadCurrentWithoutSaftyFactor(cableInfo.ParentModule, out resultCurrent);
                    }
                    break;
                case E_MODULE_TYPES.E_FEEDER:
                    ret = GetFeederLoadCurrentWithoutSaftyFactor(cableInfo.ParentModule, out resultCurrent);
                    break;
                case E_MODULE_TYPES.E_GENERAL_LOAD:
                    var generalLoadInfo = cableInfo.ParentModule.GetDevice(E_DEVICE_TYPES.E_GENERAL_LOAD) as ClsGeneralLoadInfo;
                    if (generalLoadInfo != null)
                    {
                        resultCurrent = ClsCalculation.ToDecimal(generalLoadInfo.SelfLoadCurrent);
                    }
                    break;
                case E_MODULE_TYPES.E_MOTOR:
                case E_MODULE_TYPES.E_CAPACITOR_BANK:
                    // Motors and capacitor banks use the load current already stored on the cable
                    // itself, cast to decimal.
                    resultCurrent = (decimal)cableInfo.LoadCurrent;
                    break;
                // Other module types leave resultCurrent at 0, so the text becomes "0" and the
                // flag stays true.
                default:
                    break;
            }

            // decimal.ToString uses the current culture, so the decimal separator in loadCurrent
            // follows the running thread's settings.
            loadCurrent = resultCurrent.ToString();

            return ret;
        }
        /// <summary>
        /// 電源、発電機の負荷電流（負荷容量から計算した値）を取得する
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        /// <param name="loadCurrent">負荷電流</param>
        /// <returns>true：計算成功 false：計算失敗</returns>
        private bool GetSupplyLoadCurrentWithoutSaftyFactor(ClsModuleInfo moduleInfo, out decimal loadCurrent)
        {
            var ret = true;
            var feederLoadCurrent = 0.0M;
            loadCurrent = 0.0M;

            if (moduleInfo == null)
            {
                return ret;
            }

            // This count chooses the summing path below and also decides whether the generator
            // rated-current cap can apply.
            var supplyDestModulesCount = moduleInfo.GetDestModulesWithoutCC().Count;
            if (supplyDestModulesCount > 0)
            {
                // With direct destinations the supply itself is summed as if it were a feeder,
                // recursing through its destination modules.
                ret = GetFeederLoadCurrentWithoutSaftyFactor(moduleInfo, out feederLoadCurrent);
            }
            else
            {
                // Without direct destinations, the first destination module's first device starts
                // a main supply route search; the parent module of the last device on the first
                // route found is summed as a feeder. If any step yields nothing, feederLoadCurrent
                // stays 0 and ret stays true.
                var busBarDeviceInfo = moduleInfo.GetDestModules().FirstOrDefault()?.GetFirstDevice();
                var lastFeeder = busBarDeviceInfo == null ? null : this.mModelMapEx.GetMainSupplyRoutes(busBarDeviceInfo).FirstOrDefault()?.LastOrDefault()?.ParentModule;

                if (lastFeeder != null)
                {
                    ret = this.GetFeederLoadCurrentWithoutSaftyFactor(lastFeeder, out feederLoadCurrent);
                }
            }

            // When summing failed, the capacity step is skipped and the method returns false with
            // loadCurrent still 0.
            if (ret)
            {
                var supplyCapacity = 0.0M;
                var ratedCurrent = 0.0M;
                var totalSupplyCapacity = 0.0M;
                // Only MV supplies (transformer capacity) and generators (generator capacity) get
                // an own capacity; a missing device leaves supplyCapacity at 0 when it reaches the
                // ratio calculation.
                switch (moduleInfo.Type)
                {
                    case E_MODULE_TYPES.E_MV_SUPPLY:
                        var transformerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;
                        if (transformerInfo != null)
                        {
                            supplyCapacity = ClsCalculation.ToDecimal(transformerInfo.Capacity);
                        }
                        break;
                    case E_MODULE_TYPES.E_GENERATOR:
                        var generatorInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_GENERATOR) as ClsGeneratorInfo;

                        if (generatorInfo != null)
                        {
                            supplyCapacity = ClsCalculation.ToDecimal(generatorInfo.Capacity);
                            if (supplyDestModulesCount == 0)
                            {
                                ratedCurrent = ClsCalculation.ToDecimal(generatorInfo.RatedCurrent);
                            }
                        }
                        break;
                    default:
                        break;
                }

                // The area total is looked up from the model map by this module's destinations and
                // passed with supplyCapacity to CalcLoadCurrentWithCapacityRatio, which derives
                // this supply's load current from the summed current and the two capacities.
                totalSupplyCapacity = this.mModelMapEx.GetTotalSupplyCapacityInSameAreaByDestModule(moduleInfo);

                loadCurrent = ClsCalculation.CalcLoadCurrentWithCapacityRatio(feederLoadCurrent, totalSupplyCapacity, supplyCapacity);

                // The rated-current cap only applies to a generator on the path with no direct
                // destination modules; ratedCurrent is set only there.
                if (supplyDestModulesCount == 0 && moduleInfo.Type == E_MODULE_TYPES.E_GENERATOR && ratedCurrent < loadCurrent)
                {
                    // Example: a computed 120 against a generator rating of 100 returns 100; a
                    // computed 80 is kept as it is.
                    loadCurrent = ratedCurrent;
                }
            }

            return ret;
        }
        /// <summary>
        /// フィーダの負荷電流（安全率除く）を計算する
        /// </summary>
        /// <param name="moduleInfo">フィーダ情報</param>
        /// <param name="loadCurrent">負荷電流</param>
        /// <returns>true：計算成功 false：計算失敗</returns>
        private bool GetFeederLoadCurrentWithoutSaftyFactor(ClsModuleInfo moduleInfo, out decimal loadCurrent)
        {
            // Precondition: moduleInfo must not be null, since it is dereferenced directly; the
            // callers above check it before calling.
            var ret = true;
            var currentStr = string.Empty;
            var subLoadCurrent = 0.0M;
            var cableAdded = false;
            var calcCapacitor = false;
            loadCurrent = 0.0M;

            // next module is load
            if (moduleInfo.GetDestModules(new List<E_MODULE_TYPES>() { E_MODULE_TYPES.E_LV_TRANSFORMER, E_MODULE_TYPES.E_GENERAL_LOAD, E_MODULE_TYPES.E_MOTOR }).Count > 0)
            {
                // calcCapacitor marks that this module feeds loads directly; in that case
                // capacitor banks are ignored and sub-feeders count only when they also feed loads
                // directly.
                calcCapacitor = true;
            }

            // Each destination contributes subLoadCurrent, which is reset to 0 first so that an
            // unmatched module type adds nothing.
            foreach (var destModule in moduleInfo.GetDestModulesWithoutCC())
            {
                subLoadCurrent = 0.0M;
                switch (destModule.Type)
                {
                    case E_MODULE_TYPES.E_FEEDER:
                        if (calcCapacitor)
                        {
                            // A sub-feeder with no direct load destinations contributes 0; this
                            // break leaves only the switch, so the 0 is still added and the loop
                            // continues.
                            if (destModule.GetDestModules(new List<E_MODULE_TYPES>() { E_MODULE_TYPES.E_LV_TRANSFORMER, E_MODULE_TYPES.E_GENERAL_LOAD, E_MODULE_TYPES.E_MOTOR }).Count == 0)
                            {
                                subLoadCurrent = 0.0M;
                                break;
                            }
                        }

                        // Recursion descends the feeder tree; a failure anywhere below sets ret to
                        // false and stops this loop as well.
                        ret = GetFeederLoadCurrentWithoutSaftyFactor(destModule, out subLoadCurrent);
                        break;
                    case E_MODULE_TYPES.E_CAPACITOR_BANK:
                        // Only the first capacitor bank is counted, and only when this module has
                        // no direct loads. Example: a feeder with banks A and B and no loads adds
                        // A's current and skips B; a feeder with a motor and a bank counts only
                        // the motor.
                        if (calcCapacitor == false && cableAdded == false)
                        {
                            cableAdded = true;
                            ret = this.GetCapacitorBankLoadCurrent(destModule, out currentStr);
                            if (ret)
                            {
                                subLoadCurrent = ClsCalculation.ToDecimal(currentStr);
                            }
                        }

                        break;
                    case E_MODULE_TYPES.E_GENERAL_LOAD:
                        var generalLoadInfo = destModule.GetDevice(E_DEVICE_TYPES.E_GENERAL_LOAD) as ClsGeneralLoadInfo;
                        if (generalLoadInfo != null)
                        {
                            subLoadCurrent = ClsCalculation.ToDecimal(generalLoadInfo.SelfLoadCurrent);
                        }
                        break;
                    case E_MODULE_TYPES.E_MOTOR:
                        var motorInfo = destModule.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
                        if (motorInfo != null)
                        {
                            subLoadCurrent = ClsCalculation.ToDecimal(motorInfo.SelfLoadCurrent);
                        }
                        break;
                    case E_MODULE_TYPES.E_LV_TRANSFORMER:
                        // LV transformers contribute their own computed load current instead of
                        // recursing through their outputs.
                        subLoadCurrent = this.GetLvTransformerLoadCurrent(destModule);
                        break;
                    default:
                        break;
                }

                // On failure the loop stops and loadCurrent keeps the sum of the destinations
                // processed before the failing one, which itself is not added.
                if (!ret)
                {
                    break;
                }

                // Example: a motor at 10 A and a general load at 5 A sum to 15; a capacitor bank
                // beside them adds 0 because calcCapacitor is true.
                loadCurrent += subLoadCurrent;
            }

            return ret;
        }
        /// <summary>
        /// インバータケーブル（二次側出力→機器）の電圧降下を設定する
        /// </summary>
        /// <param name="targetDevice">機器</param>
        /// <param name="inputBaseVoltage">基準電圧</param>
        /// <param name="beforeDroppedVoltage">電圧降下前電圧</param>
        /// <param name="beforeDroppedVoltageRoundPercentage">電圧降下前電圧(丸め)</param>
        /// <param name="droppedVoltage">電圧降下後電圧</param>
        /// <param name="droppedVoltageRoundPercentage">電圧降下後電圧(丸め)</param>
        /// <returns>true：計算成功 false：計算失敗</returns>
        private bool SetInverterCableVoltageDrop(ClsDeviceInfo targetDevice, // 機器
                                                 ref decimal inputBaseVoltage, // 基準電圧 
                                                 ref decimal beforeDroppedVoltage, // 電圧降下前電圧
                                                 ref decimal beforeDroppedVoltageRoundPercentage, // 電圧降下前電圧(丸め)
                                                 ref decimal droppedVoltage, // 電圧降下後電圧
                                                 ref decimal droppedVoltageRoundPercentage) // 電圧降下後電圧(丸め)
        {
            // Precondition: targetDevice must be a ClsInvCableInfo, because the cast result is
            // used without a check.
            var ret = true;
            var cableInfo = targetDevice as ClsInvCableInfo;
            // nPole defaults to "1"; only cable type "0" passes the cable's number of wires
            // instead.
            var nPole = "1";

            if (cableInfo.CableType == "0")
            {
                nPole = cableInfo.NumberOfWires;
            }

            var resistanceWithLength = string.Empty;
            var reactanceWithLength = string.Empty;
            // Per-metre resistance and reactance are passed unchanged, and CalcDroppedVoltage
            // receives the cable length as a separate argument.
            resistanceWithLength = cableInfo.ResistancePerMeter;
            reactanceWithLength = cableInfo.ReactancePerMeter;

            var srcBreakerInfo = default(ClsBreakerInfo);
            // The breaker whose current drives the drop is searched upstream first: on the first
            // route toward a breaker, its last device is accepted only when no transformer lies on
            // the route and that device sits in the same module as the cable.
            var routes = cableInfo.GetSrcDevicesRoutes(new List<E_DEVICE_TYPES>() { E_DEVICE_TYPES.E_BREAKER }).FirstOrDefault();

            if (routes != null)
            {
                if (routes.Find(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER) == null)
                {
                    if (routes.LastOrDefault() != null)
                    {
                        if (routes.LastOrDefault().ParentModule.ModuleKey.Equals(cableInfo.ParentModule.ModuleKey))
                        {
                            srcBreakerInfo = routes.LastOrDefault() as ClsBreakerInfo;
                        }
                    }
                }
            }

            if (srcBreakerInfo == null)
            {
                // If nothing qualifies upstream, the same rules are applied to the first
                // downstream route to a breaker, so srcBreakerInfo may then hold a downstream
                // breaker.
                routes = cableInfo.GetDestDevicesRoutes(E_DEVICE_TYPES.E_BREAKER).FirstOrDefault();

                if (routes != null)
                {
                    if (routes.Find(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER) == null)
                    {
                        if (routes.LastOrDefault() != null)
                        {
                            if (routes.LastOrDefault().ParentModule.ModuleKey.Equals(cableInfo.ParentModule.ModuleKey))
                            {
                                srcBreakerInfo = routes.LastOrDefault() as ClsBreakerInfo;
                            }
                        }
                    }
                }
            }

            if (srcBreakerInfo == null)
            {
                // Without a qualifying breaker the method returns false and leaves every ref value
                // and both display strings unchanged.
                return false;
            }

            // The drop uses the breaker's load current, not the cable's, together with the voltage
            // before the drop, the pole count from the connected breaker and the cable impedance
            // data.
            droppedVoltage = ClsCalculation.CalcDroppedVoltage(beforeDroppedVoltage.ToString(),
                                                               cableInfo.NumberOfPolesByConnectBreaker,
                                                               srcBreakerInfo.LoadCurrent.ToString(),
                                                               resistanceWithLength,
                                                               reactanceWithLength,
                                                               nPole,
                                                               cableInfo.Length);

            //　電圧降下後の電圧が負の場合は0を設定する
            if (droppedVoltage < 0.0M)
            {
                // Clamping keeps the voltage and percentage at or above zero; for example a
                // computed -3.2 becomes 0.
                droppedVoltage = 0.0M;
            }

            // 電圧降下の割合
            var roundDefaultVoltage = ClsCalculation.Round(inputBaseVoltage, 3);
            // Both voltages are rounded to three places before the percentage is taken, so it is
            // computed from the same values the display shows.
            var roundDroppedVoltage = ClsCalculation.Round(droppedVoltage, 3);
            droppedVoltageRoundPercentage = ClsCalculation.CalcDropVoltageRetentionPercentage(roundDefaultVoltage, roundDroppedVoltage);
            // Display strings always carry exactly three decimals ("F3"); for example 398.5 is
            // written as "398.500".
            targetDevice.DispDroppedVoltage = ClsCalculation.Round(droppedVoltage, 3).ToString("F3");

            // CheckRouteVoltageDrop and CheckDeviceVoltageDrop parse this string back, so it has
            // to be written before those checks run.
            targetDevice.DispRouteVoltageDropPercentage = droppedVoltageRoundPercentage.ToString("F3");

            return ret;
        }
        /// <summary>
        /// 配線経路の電圧降下チェック
        /// </summary>
        /// <param name="targetDevice">配線機器</param>
        /// <returns>チェック結果</returns>
        private bool CheckRouteVoltageDrop(ClsDeviceInfo targetDevice)
        {
            // Only LV and inverter cables are checked; every other device type passes with true.
            var ret = true;
            var isCableDevice = false;

            switch (targetDevice.Type)
            {
                case E_DEVICE_TYPES.E_LV_CABLE:
                case E_DEVICE_TYPES.E_INV_CABLE:
                    if (targetDevice != null)
                    {
                        isCableDevice = true;
                    }

                    break;
                default:
                    break;
            }

            if (isCableDevice)
            {
                var dropVoltagePercentage = 0.0M;
                var routeVoltageDropLimit = 0.0M;

                dropVoltagePercentage = ClsCalculation.ToDecimal(targetDevice.DispRouteVoltageDropPercentage);
                // new decimal(100000, 0, 0, false, 3) is 100.000, that is 100000 scaled by three
                // decimal places, and diff is the stored percentage's distance from it. Example:
                // 96.500 with a limit of 3 gives 3.5 and fails; 97.500 gives 2.5 and passes.
                var diff = Math.Abs(new decimal(100000, 0, 0, false, 3) - dropVoltagePercentage);
                routeVoltageDropLimit = ClsCalculation.ToDecimal(this.mNewProjectInfo.ProjectParam.VoltageDrop);
                // Reaching the limit exactly also fails, because the comparison is >=.
                if (diff >= routeVoltageDropLimit)
                {
                    ret = false;
                }
            }

            return ret;
        }
        /// <summary>
        /// 配線ケーブルの電圧降下チェック
        /// </summary>
        /// <param name="basePercentage">基準パーセンテージ</param>
        /// <param name="targetDevice">配線機器</param>
        /// <returns>チェック結果</returns>
        private bool CheckDeviceVoltageDrop(decimal basePercentage, ClsDeviceInfo targetDevice)
        {
            // Unlike the route check, this compares against a base percentage supplied by the
            // caller and chooses the limit by cable class and type code.
            var ret = true;
            var percentage = 0.0M;
            var voltageDropLimit = 0.0M;

            if (targetDevice == null)
            {
                return ret;
            }

            if (targetDevice is ClsLVCableInfo)
            {
                var cableInfo = targetDevice as ClsLVCableInfo;
                // LV cable type codes "0", "1" and "2" select the LV cable, busbar and busduct
                // limits; any other code leaves the limit at 0.
                switch (cableInfo.CableType)
                {
                    case "0":
                        voltageDropLimit = ClsCalculation.ToDecimal(this.mNewProjectInfo.ProjectParam.LVcableVoltageDrop);
                        break;
                    case "1":
                        voltageDropLimit = ClsCalculation.ToDecimal(this.mNewProjectInfo.ProjectParam.BusbarVoltageDrop);
                        break;
                    case "2":
                        voltageDropLimit = ClsCalculation.ToDecimal(this.mNewProjectInfo.ProjectParam.BusductVoltageDrop);
                        break;
                    default:
                        break;
                }
            }
            else if (targetDevice is ClsInvCableInfo)
            {
                var cableInfo = targetDevice as ClsInvCableInfo;
                // For inverter cables only code "0" is mapped, to the LV cable limit.
                switch (cableInfo.CableType)
                {
                    case "0":
                        voltageDropLimit = ClsCalculation.ToDecimal(this.mNewProjectInfo.ProjectParam.LVcableVoltageDrop);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Devices that are neither cable class pass unchecked.
                return ret;
            }

            percentage = ClsCalculation.ToDecimal(targetDevice.DispRouteVoltageDropPercentage);
            // Example: a base of 98.000, a cable at 96.500 and a limit of 2 give 1.5, which
            // passes. With the limit left at 0 by an unmapped code, any cable whose percentage is
            // not above the base fails.
            if (basePercentage - percentage >= voltageDropLimit)
            {
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// NO設定の文言
        /// </summary>
        /// <returns>No設定の文言</returns>
        private string GetNoSelectionStrings()
        {
            // Returns whatever GetStrings yields for this fixed ID.
            return this.GetStrings("ID0101094");
        }
        /// <summary>
        /// 引き出し筐体の負荷電流と定格電流を設定する
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="loadCurrent">負荷電流</param>
        /// <param name="ratedCurrent">定格電流</param>
        private void SetSupplyLoadAndRatedCurrent(ClsDeviceInfo deviceInfo, string loadCurrent, string ratedCurrent)
        {
            // Only breakers in MV supply or generator modules are updated; any other device or
            // module type is left untouched.
            var breakerInfo = deviceInfo as ClsBreakerInfo;
            if (breakerInfo != null)
            {
                if (deviceInfo.ParentModule.Type == E_MODULE_TYPES.E_MV_SUPPLY ||
                    deviceInfo.ParentModule.Type == E_MODULE_TYPES.E_GENERATOR)
                {
                    // The rated and minimum rated currents are overwritten unless the model name
                    // is locked and a rated current is already present; a locked breaker with an
                    // empty rating still receives the new value.
                    if (!this.CheckLocked(breakerInfo, "MODELNAME") || string.IsNullOrEmpty(breakerInfo.RatedCurrent))
                    {
                        breakerInfo.RatedCurrent = ratedCurrent;
                        breakerInfo.MinRatedCurrent = ratedCurrent;
                    }

                    // The load current text is parsed to decimal and then converted to double for
                    // storage on the breaker.
                    breakerInfo.LoadCurrent = decimal.ToDouble(ClsCalculation.ToDecimal(loadCurrent));
                    // TemporaryRatedCurrent copies the rating after the possible update, so it
                    // matches RatedCurrent whether or not the lock kept the old value.
                    breakerInfo.TemporaryRatedCurrent = breakerInfo.RatedCurrent;
                }
            }
        }
        /// <summary>
        /// 電源、発電機の母線エリア内の定格電流合計が安全率込の負荷電流を下回る場合に警告を追加する
        /// </summary>
        private void CheckSupplyRatedCurrent()
        {
            // loadCurrent is shared across iterations; GetTotalLoadCurrentWithMargin resets it
            // through its out parameter for each supply.
            var loadCurrent = 0.0M;

            var supplyList = new List<ClsModuleInfo>();
            supplyList.AddRange(this.mModelMapEx.GetModules(E_MODULE_TYPES.E_MV_SUPPLY));
            supplyList.AddRange(this.mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERATOR));

            foreach (var supply in supplyList)
            {
                var supplyBreaker = supply.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
                if (supplyBreaker != null)
                {
                    // The first conductor module downstream defines the area whose total rated
                    // current is compared; supplies without a breaker or without such a conductor
                    // are skipped with no alert.
                    var busbar = supply.GetDestModules(E_MODULE_TYPES.E_CONDUCTOR).FirstOrDefault();
                    if (busbar != null)
                    {
                        var totalRatedCurrent = this.mModelMapEx.GetTotalRatedCurrentInArea(busbar);
                        this.GetTotalLoadCurrentWithMargin(supply, out loadCurrent);
                        // Example: an area total of 650 against a margin load of 700 adds a
                        // critical alert on this supply's breaker, while equal values pass.
                        if (totalRatedCurrent < loadCurrent)
                        {
                            AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, supply.DispName, supplyBreaker.DispName, "ID1902040");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 安全率込の負荷電流を取得する
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        /// <param name="totalLoadCurrent">負荷電流合計</param>
        private void GetTotalLoadCurrentWithMargin(ClsModuleInfo moduleInfo, out decimal totalLoadCurrent)
        {
            // Unlike the feeder sum without safety factor, general loads here use their calculated
            // rated current, capacitor banks and unlisted types add nothing, and sub-feeders are
            // not filtered by whether they feed loads.
            decimal destLoadCurrent = 0.0M;
            totalLoadCurrent = 0.0M;

            foreach (var destModule in moduleInfo.GetDestModulesWithoutCC())
            {
                destLoadCurrent = 0.0M;
                switch (destModule.Type)
                {
                    case E_MODULE_TYPES.E_FEEDER:
                        // Sub-feeders are summed recursively; with no result flag, failures inside
                        // the helper calls are not reported to the caller.
                        this.GetTotalLoadCurrentWithMargin(destModule, out destLoadCurrent);
                        break;
                    case E_MODULE_TYPES.E_GENERAL_LOAD:
                        var generalLoadInfo = destModule.GetDevice(E_DEVICE_TYPES.E_GENERAL_LOAD) as ClsGeneralLoadInfo;
                        if (generalLoadInfo != null)
                        {
                            destLoadCurrent = this.CalcGeneralLoadRatedCurren(generalLoadInfo);
                        }
                        break;
                    case E_MODULE_TYPES.E_MOTOR:
                        var motorInfo = destModule.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
                        if (motorInfo != null)
                        {
                            destLoadCurrent = ClsCalculation.ToDecimal(motorInfo.SelfLoadCurrent);
                        }
                        break;
                    case E_MODULE_TYPES.E_LV_TRANSFORMER:
                        destLoadCurrent = this.GetLvTransformerLoadCurrent(destModule);
                        break;
                }

                totalLoadCurrent += destLoadCurrent;
            }
        }
        /// <summary>
        /// デフォルトトリップリレーを再計算する必要があるか判定する
        /// 再計算する条件
        /// ・ロックされていない
        /// ・トリップリレーが存在しない（モデルチェンジが過去に行われている）
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <returns>true:再計算必要 false:再計算が不要</returns>
        private bool IsNecessaryUpdateTripRelay(ClsDeviceInfo deviceInfo)
        {
            // Anything that is not a breaker never needs an update.
            var ret = false;
            var breakerInfo = deviceInfo as ClsBreakerInfo;

            if (breakerInfo == null)
            {
                return ret;
            }

            //ロックされていない場合、常に再計算
            //トリップリレーがない場合再計算
            var isLocked = this.CheckLocked(breakerInfo, "MODELNAME");

            // Only the "MODELNAME" lock is considered; a locked breaker is still recalculated when
            // its relay data is missing or has no properties.
            if (!isLocked)
            {
                ret = true;
            }
            else if (breakerInfo.RelayInfo == null || breakerInfo.RelayInfo.Properties == null || breakerInfo.RelayInfo.Properties.Count == 0)
            {
                ret = true;
            }

            return ret;
        }
        /// <summary>
        /// インバータ筐体のブレーカの定格電流を設定する
        /// </summary>
        /// <param name="moduleInfo">筐体情報</param>
        private bool SetInverterRatedCurrentOfBreaker(ClsModuleInfo moduleInfo)
        {
            // Each missing prerequisite (module, motor, inverter or breaker) returns true without
            // changes, so false comes only from a failed table lookup.
            var ret = true;

            if (moduleInfo == null)
            {
                return ret;
            }

            var motorInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
            if (motorInfo == null)
            {
                return ret;
            }

            var inverterInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_INVERTER) as ClsInverterInfo;
            if (inverterInfo == null)
            {
                return ret;
            }

            var breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
            if (breakerInfo == null)
            {
                return ret;
            }

            // The inverter selection table is queried with the motor's secondary voltage, output
            // and self load current, the inverter model and reactor options, and the breaker type.
            var result = this.mDataController.GetInverterInfo(motorInfo.SecondaryVoltage,
                                                               motorInfo.PowerOutput,
                                                               motorInfo.SelfLoadCurrent,
                                                               inverterInfo.ModelName,
                                                               inverterInfo.ACReactor,
                                                               inverterInfo.DCReactor,
                                                               breakerInfo.BreakerType,
                                                               out var inverterSelectionTableInfo);

            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    this.SetInverterInfoForDevice(moduleInfo, inverterSelectionTableInfo);
                    break;
                // A missing table row is reported but not fatal: the devices are reset to defaults
                // through a null table and the method still returns true.
                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    this.AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, moduleInfo.DispName, inverterInfo.DispName, "ID1902058");
                    this.SetInverterInfoForDevice(moduleInfo, null);
                    break;
                default:
                    // Any other result code adds an alert carrying the result message and returns
                    // false without touching the devices.
                    this.AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902013", result.Message);
                    ret = false;
                    break;
            }

            return ret;
        }
        /// <summary>
        /// インバータ情報（インバータ用選定テーブル情報）をインバータ筐体情報の各機器情報にセットする
        /// </summary>
        /// <param name="moduleInfo">インバータ筐体情報</param>
        /// <param name="tableInfo">インバータ情報</param>
        private void SetInverterInfoForDevice(ClsModuleInfo moduleInfo, ClsInverterSelectionTableInfo tableInfo)
        {
            if (moduleInfo == null)
            {
                return;
            }

            // A null table means no matching row, so the motor breaker is given "0" as its rated
            // current.
            if (tableInfo != null)
            {
                this.SetLoadAndRatedCurrentWithMoterBreaker(moduleInfo, tableInfo.BreakerRatedCurrent.ToString());
            }
            else
            {
                this.SetLoadAndRatedCurrentWithMoterBreaker(moduleInfo, "0");
            }

            var mcInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_MC) as ClsMCInfo;
            if (mcInfo != null)
            {
                if (tableInfo != null)
                {
                    mcInfo.ModelName = tableInfo.MagneticContactor;
                }
                else
                {
                    mcInfo.ModelName = string.Empty;
                }

                // The thermal relay is cleared whether or not a table row was found.
                mcInfo.ThermalRelay = string.Empty;
            }

            var inverter = moduleInfo.GetDevice(E_DEVICE_TYPES.E_INVERTER) as ClsInverterInfo;
            if (inverter != null)
            {
                if (tableInfo != null)
                {
                    inverter.MultipleRatings = tableInfo.MultipleRatings.ToString();
                    inverter.BreakerRatedCurrent = tableInfo.BreakerRatedCurrent.ToString();
                }
                else
                {
                    inverter.MultipleRatings = string.Empty;
                    inverter.BreakerRatedCurrent = string.Empty;
                }
            }

            var inputCable = moduleInfo.GetDevice(E_DEVICE_TYPES.E_INV_CABLE, "INPUT") as ClsInvCableInfo;
            if (inputCable != null)
            {
                if (tableInfo != null)
                {
                    // With a table row, each choice list is replaced by a new one-item list
                    // holding the table value, and the selected value is set to match it.
                    inputCable.SectionAreaList = new List<string>() { tableInfo.InputCableCrossSection.ToString() };
                    inputCable.SectionArea = tableInfo.InputCableCrossSection.ToString();
                    inputCable.NumberOfWiresList = new List<string>() { tableInfo.InputCableNumber.ToString() };
                    inputCable.NumberOfWires = tableInfo.InputCableNumber.ToString();

                    // A locked per-metre value is kept. An unlocked one takes the table value, and
                    // its total is recomputed for the cable length and written with up to 28
                    // decimals and no trailing zeros.
                    if (!inputCable.CheckLocked("RESISTANCEPERMETER"))
                    {
                        inputCable.ResistancePerMeter = tableInfo.InputCableResistance.ToString();
                        inputCable.Resistance = (ClsCalculation.CalcResistanceByLength(inputCable.ResistancePerMeter, inputCable.Length)).ToString("0.############################");
                    }

                    if (!inputCable.CheckLocked("REACTANCEPERMETER"))
                    {
                        inputCable.ReactancePerMeter = tableInfo.InputCableReactance.ToString();
                        // Reactance is scaled by length with the same helper used for resistance.
                        inputCable.Reactance = (ClsCalculation.CalcResistanceByLength(inputCable.ReactancePerMeter, inputCable.Length)).ToString("0.############################");
                    }
                }
                else
                {
                    // Without a table row the existing lists are cleared in place and reset to a
                    // section of "0" and one wire.
                    inputCable.SectionAreaList.Clear();
                    inputCable.SectionAreaList.Add("0");
                    inputCable.SectionArea = "0";
                    inputCable.NumberOfWiresList.Clear();
                    inputCable.NumberOfWiresList.Add(1.ToString());
                    inputCable.NumberOfWires = 1.ToString();

                    if (!inputCable.CheckLocked("RESISTANCEPERMETER"))
                    {
                        inputCable.ResistancePerMeter = string.Empty;
                        inputCable.Resistance = string.Empty;
                    }

                    if (!inputCable.CheckLocked("REACTANCEPERMETER"))
                    {
                        inputCable.ReactancePerMeter = string.Empty;
                        inputCable.Reactance = string.Empty;
                    }
                }
            }

            // The output cable receives only the section and wire count; its resistance and
            // reactance are not changed here.
            var outputCable = moduleInfo.GetDevice(E_DEVICE_TYPES.E_INV_CABLE, "OUTPUT") as ClsInvCableInfo;
            if (outputCable != null)
            {
                if (tableInfo != null)
                {
                    outputCable.SectionAreaList = new List<string>() { tableInfo.OutputCableCrossSection.ToString() };
                    outputCable.SectionArea = tableInfo.OutputCableCrossSection.ToString();
                    outputCable.NumberOfWiresList = new List<string>() { tableInfo.OutputCableNumber.ToString() };
                    outputCable.NumberOfWires = tableInfo.OutputCableNumber.ToString();
                }
                else
                {
                    outputCable.SectionAreaList.Clear();
                    outputCable.SectionAreaList.Add("0");
                    outputCable.SectionArea = "0";
                    outputCable.NumberOfWiresList.Clear();
                    outputCable.NumberOfWiresList.Add(1.ToString());
                    outputCable.NumberOfWires = 1.ToString();
                }
            }
        }
    }

    #region 図面関連

    public partial class ClsDiagramController
    {
        /// <summary>
        /// デバイスリストの選択性協調遮断を設定する
        /// </summary>
        /// <param name="deviceKeyList">対象デバイスのリスト</param>
        public virtual ClsResult SetSelectiveBreaking(List<string> deviceKeyList)
        {
            var result = new ClsResult();

            DiagramController.IDiagramActionRule actionRule = new DiagramController.CustomCombinationBreakingRule.ClsSelectiveBreakingSettingRule(mDataController, mNewProjectInfo, deviceKeyList);
            // The rule performs the setting in Execute; its error list is read afterwards and
            // turned into alerts whatever result Execute returned.
            result = actionRule.Execute();

            var errorList = actionRule.GetErrorList();
            AddSelectiveBreakingAleart(errorList);

            return result;
        }

        /// <summary>
        /// デバイスリストの選択性協調遮断を解除する
        /// </summary>
        /// <param name="deviceKeyList">対象デバイスのリスト</param>
        public virtual ClsResult ClearSelectiveBreaking(List<string> deviceKeyList)
        {
            var result = new ClsResult();

            // Clearing needs only the project, not the data controller.
            DiagramController.IDiagramActionRule actionRule = new DiagramController.CustomCombinationBreakingRule.ClsSelectiveBreakingClearRule(this.mNewProjectInfo, deviceKeyList);
            result = actionRule.Execute();

            var errorList = actionRule.GetErrorList();
            AddSelectiveBreakingAleart(errorList);

            // With exactly one device key its property view is reloaded; with several keys nothing
            // is reloaded.
            if(deviceKeyList.Count == 1)
            {
                LoadDeviceProperty(deviceKeyList[0]);
            }

            return result;
        }

        /// <summary>
        ///     処理結果から選択性警報を追加する。
        /// </summary>
        /// <param name="resultList">処理結果リスト</param>
        private void AddSelectiveBreakingAleart(List<DiagramController.ClsDiagramActionResult> resultList)
        {
            foreach (var result in resultList)
            {
                // Every alert added by this method is a critical selective alert.
                ClsAlertViewRecord.E_ALERT_TYPE alertType = ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTIVE_ALERT;
                ClsAlertViewRecord.E_RIMPORTANCE_CODE impLevel = ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL;
                string source = string.Empty;
                string resource = string.Empty;
                string errorNumber = string.Empty;
                string detail = string.Empty;
                string detailFormat = string.Empty;

                // When the key resolves to no device, source and resource stay empty, but the
                // alert is still added.
                var targetDevice = this.mModelMapEx.GetDevice(result.TargetDeviceKey);
                if (targetDevice != null)
                {
                    source = targetDevice.ParentModule.DispName;
                    resource = targetDevice.DispName;
                }

                // Result codes map to message IDs; a code without a case leaves errorNumber empty,
                // and no alert is added for it.
                switch (result.Result)
                {
                    case DiagramController.ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                        errorNumber = "ID1902013";
                        break;
                    case DiagramController.ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_SELECTION_BREAKER:
                        errorNumber = "ID1902053";
                        break;
                    case DiagramController.ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_BREAKER_KIND:
                        errorNumber = "ID1902054";
                        break;
                    case DiagramController.ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_SELECTIVE_CONFIGURED:
                        errorNumber = "ID1902065";
                        break;
                    case DiagramController.ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_GET_PARAMETER_DATA:
                        errorNumber = "ID0102031";
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(errorNumber))
                {
                    detailFormat = this.mDataController.GetStrings(errorNumber);
                    var messageArgument = result.MessageArgument;
                    // The looked-up text is used as a format string filled with the result's
                    // MessageArgument.
                    detail = string.Format(detailFormat, messageArgument);

                    this.mAlertViewModel.AddAlert(new ClsAlertViewRecord(alertType, impLevel, source, resource, detail));
                }
            }
        }

        /// <summary>
        /// モデルから全ての選択性協調遮断を設定し直す
        /// </summary>
        /// <returns>処理結果</returns>
        private ClsResult UpdateAllSelectiveBreaking()
        {
            var result = new ClsResult();

            DiagramController.IDiagramActionRule actionRule = null;
            List<string> deviceKeyList = null;

            var errorList = new List<DiagramController.ClsDiagramActionResult>();

            // Each breaker with selective branch keys is re-applied as one group made of its
            // branch breakers plus itself, with its own key appended last.
            var deviceList = this.mModelMapEx.GetDevices();

            foreach (var device in deviceList)
            {
                var breaker = device as ClsBreakerInfo;

                if (breaker != null && breaker.SelectiveBranchBreakerDeviceKeys.Count > 0)
                {
                    deviceKeyList = new List<string>(breaker.SelectiveBranchBreakerDeviceKeys);
                    deviceKeyList.Add(breaker.DeviceKey);

                    actionRule = new DiagramController.CustomCombinationBreakingRule.ClsSelectiveBreakingSettingRule(this.mDataController, this.mNewProjectInfo, deviceKeyList);
                    // result is overwritten for each group, so only the last group's result is
                    // returned; a model without such breakers returns a new ClsResult.
                    result = actionRule.Execute();

                    errorList.AddRange(actionRule.GetErrorList());
                }
            }
            // Errors from all groups are collected first and then turned into alerts in one pass.
            AddSelectiveBreakingAleart(errorList);

            return result;
        }

        /// <summary>
        /// デバイスリストのカスケード遮断を設定する
        /// </summary>
        /// <param name="deviceKeyList">対象デバイスのリスト</param>
        public virtual ClsResult SetCascadeBreaking(List<string> deviceKeyList)
        {
            var result = new ClsResult();

            DiagramController.IDiagramActionRule actionRule = new DiagramController.CustomCombinationBreakingRule.ClsCascadeBreakingSettingRule(mDataController, mNewProjectInfo, deviceKeyList);
            result = actionRule.Execute();

            // When a model selection calculation type is set, UpdateViewWithUncalculated runs
            // before the alerts are added.
            if (this.mNewProjectInfo.DiagramSetting.ModelSelectionType != E_MODEL_SELCTION_CALC_TYPES.E_NONE)
            {
                this.UpdateViewWithUncalculated();
            }

            var errorList = actionRule.GetErrorList();
            AddCascadeBreakingAleart(errorList);

            // Setting refreshes all display info at the end; clearing does not, and instead
            // reloads the properties of the single device when exactly one key is given.
            this.UpdateAllDispInfo();
            return result;
        }

        /// <summary>
        /// デバイスリストのカスケード遮断を解除する
        /// </summary>
        /// <param name="deviceKeyList">対象デバイスのリスト</param>
        public virtual ClsResult ClearCascadeBreaking(List<string> deviceKeyList)
        {
            var result = new ClsResult();

            DiagramController.IDiagramActionRule actionRule = new DiagramController.CustomCombinationBreakingRule.ClsCascadeBreakingClearRule(mNewProjectInfo, deviceKeyList);
            result = actionRule.Execute();

            // The same model selection condition as in setting decides whether
            // UpdateViewWithUncalculated runs after clearing.
            if (this.mNewProjectInfo.DiagramSetting.ModelSelectionType != E_MODEL_SELCTION_CALC_TYPES.E_NONE)
            {
                this.UpdateViewWithUncalculated();
            }

            var errorList = actionRule.GetErrorList();
            AddCascadeBreakingAleart(errorList);

            if (deviceKeyList.Count == 1)
            {
                LoadDeviceProperty(deviceKeyList[0]);
            }

            return result;
        }
    }
    #endregion
}
