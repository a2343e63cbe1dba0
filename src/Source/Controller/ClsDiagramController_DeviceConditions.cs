/*
 * Condition handlers that run when a device property changes: each recomputes a derived value, or
 * copies a value onto connected devices, and writes it back. Every handler receives a device key
 * and a condition object whose members carry property Id/SubId pairs. It reads inputs through
 * GetDeviceProperty, writes through UpdateDeviceProperty or UpdateDevicePropertyWithSubID, and
 * then calls ExecuteAllConditions for the written property so that dependent conditions run in
 * turn. State shared across the cascade includes mNewProjectInfo.ModuleMap (and mModelMapEx in the
 * inverter handlers) for device lookup, mDataController for database candidate lists, and
 * TreatedList, which records device/property pairs already handled so the load-current and
 * inverter handlers stop re-entering. UpdateDeviceProperty at the end is the common writer: it
 * sets the value, optionally adjusts locks, and clears breaker current fields on model or relay
 * changes.
 */
using DevExpress.XtraCharts;
using TelroVia.Source.Models.DataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TelroVia.Source.Controller
{
    public partial class ClsDiagramController
    {
        #region 単発学習系関数 条件Updateに書く
        /// <summary>
        /// 流用で出来てしまうが単独で切り出しておく。
        /// </summary>
        private ClsResult CalcStatorResistance(string deviceKey, ClsStatorResistanceCalc condition)
        {
            // Nothing in this method changes the result. A failed calculation appears only as an
            // empty stator resistance value, never as an error code.
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var statRes = condition.StatorResistance;
                var reactance = condition.InitialTransientReactance;
                var constant = condition.InitialTransientConstant;

                var networkFrequency = string.Empty;
                // The network frequency comes from the project-wide parameters, not from the
                // device. Only the reactance and the time constant are read from the device
                // itself.
                networkFrequency = mNewProjectInfo.ProjectParam.NetworkFrequency;

                var initialTransientReactance = string.Empty;
                GetDeviceProperty(deviceKey, reactance.Id, reactance.SubId, out initialTransientReactance);

                var initialTransientConstant = string.Empty;
                GetDeviceProperty(deviceKey, constant.Id, constant.SubId, out initialTransientConstant);

                // Stays empty unless all three inputs parse as decimals. The empty string is then
                // still written, which clears any earlier stator resistance instead of leaving a
                // stale one.
                var stress = string.Empty;
                if (ClsCalculation.IsEnableToDecimal(networkFrequency)
                    && ClsCalculation.IsEnableToDecimal(initialTransientReactance)
                    && ClsCalculation.IsEnableToDecimal(initialTransientConstant))
                {
                    //計算結果を桁区切りなしの小数第3位までにします。　※桁区切りなしです。
                    stress = ClsCalculation.CalcGeneratorStatorResistance(
                        networkFrequency,
                        initialTransientReactance,
                        initialTransientConstant)
                        .ToString("0.###");
                }

                //発電機／RL=ωLg／Tdｄで求めた値を出力します。
                UpdateDeviceProperty(deviceKey, statRes.Id, statRes.SubId, stress);
                // The value is stored first and then propagated with the same Id/SubId. Conditions
                // that depend on the stator resistance therefore run once per recalculation.
                ExecuteAllConditions(deviceKey, statRes.Id, statRes.SubId, stress);
            }
            return result;
        }
        #endregion

        #region 決まった条件の系関数

        /// <summary>
        /// 繋がっているブレーカ・カップラに違う値の場合、"接地極なし"に設定する。
        /// </summary>
        private ClsResult InterLockBreakEarthing(string deviceKey, ClsBreakerSystemEarthing condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                // Id names the system earthing property. SubId is the option selected on the
                // triggering device, and it is pushed to the connected breakers and couplings.
                var interParam = condition.BreakerSystemEarthing;

                // GetDestAllByDeviceType returns ClsDeviceInfo objects for every destination of
                // the given type. The coupling list is appended to this list so one loop handles
                // both kinds.
                List<ClsDeviceInfo> destBreakerInfoList =
                    GetDestAllByDeviceType(deviceKey, E_DEVICE_TYPES.E_BREAKER);

                List<ClsDeviceInfo> destCouplingInfoList =
                    GetDestAllByDeviceType(deviceKey, E_DEVICE_TYPES.E_COUPLING);

                destBreakerInfoList.AddRange(destCouplingInfoList);

                foreach (ClsDeviceInfo destBreak in destBreakerInfoList)
                {
                    // Each entry is looked up again in ModuleMap by its key, and the check below
                    // uses that instance.
                    ClsDeviceInfo breaker = mNewProjectInfo.ModuleMap.GetDevice(destBreak.DeviceKey);

                    // Only devices that have the property and whose SubID differs are changed. For
                    // example, with source SubId "2", a breaker at "1" is set to "2" and one
                    // already at "2" is skipped. This skip is what ends the cascade when devices
                    // interlock each other.
                    if ((breaker != null)
                        && (breaker.GetProperty(interParam.Id) != null)
                        && (interParam.SubId != breaker.GetProperty(interParam.Id).SubID))
                    {
                        // The SubID carries the selection. The value is passed as an empty string.
                        this.UpdateDevicePropertyWithSubID(destBreak.DeviceKey, interParam.Id, interParam.SubId, string.Empty);
                        ExecuteAllConditions(destBreak.DeviceKey, interParam.Id, interParam.SubId, string.Empty);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// モータに昇圧率を設定する（2次側昇圧モータの2次電圧のみ設定）
        /// </summary>
        private ClsResult SetMotorSecondaryVoltage(string deviceKey, string value,ClsMotorSecondaryVoltage condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var motor = condition.SecondarySideVolt;

                // input is simply the value passed in by the caller. It is the secondary-side
                // voltage written to every motor found.
                var input = string.Empty;
                input = value;

                // GetNearDestByDeviceType returns device keys as strings, whereas
                // GetDestAllByDeviceType returns device info objects.
                List<string> destAll = GetNearDestByDeviceType(deviceKey, E_DEVICE_TYPES.E_MOTOR);
                
                foreach (string destMotor in destAll)
                {
                    ClsDeviceInfo info = mNewProjectInfo.ModuleMap.GetDevice(destMotor);

                    // Motors without the property, and motors whose Value already equals input,
                    // are skipped. Only real changes trigger ExecuteAllConditions.
                    if ((info != null)
                        && (info.GetProperty(motor.Id) != null)
                        && (input != info.GetProperty(motor.Id).Value))
                    {
                        //モータの2次昇圧率に指定の値を設定
                        UpdateDeviceProperty(destMotor, motor.Id, motor.SubId, input);
                        ExecuteAllConditions(destMotor, motor.Id, motor.SubId, input);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// モータの出力を設定する。
        /// </summary>
        private ClsResult SetMotorOutput(string deviceKey, ClsMotorOutputSet condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var startSystem = condition.StartSystem;
                var output = condition.Output;
                var ssv = condition.SecondarySideVolt;

                // Starts as an empty list. If the inputs do not parse, the database query is never
                // made.
                var powerOutputList = new List<string>();

                string secondarySideVolt = string.Empty;
                string startSystemId = string.Empty;
                GetDeviceProperty(deviceKey, ssv.Id, ssv.SubId, out secondarySideVolt);
                // Both lookup keys are read from the triggering device itself. The start system
                // value is passed to the query as a string, but it must still parse as a decimal.
                GetDeviceProperty(deviceKey, startSystem.Id, startSystem.SubId, out startSystemId);

                string selectPowerOutput = string.Empty;
                
                if (ClsCalculation.IsEnableToDecimal(secondarySideVolt)
                    && ClsCalculation.IsEnableToDecimal(startSystemId))
                {
                    //モータ出力リストを取得
                    result = mDataController.GetMotorPowerOutputList(
                        secondarySideVolt,
                        startSystemId,
                        out powerOutputList);
                }
                else
                {
                    // Invalid inputs set an internal error. The switch below then leaves the
                    // motor's output list untouched, and the output property is cleared.
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                }

                // How the query outcome decides the list and the selected output: success with
                // entries selects the first entry; success with no entries becomes "not found";
                // any other code becomes a database failure.
                switch (result.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        // An empty list still reaches UpdateMotorOutputList, so the candidate list
                        // is emptied. The result is downgraded to "not found", and
                        // selectPowerOutput stays empty.
                        if (0 < powerOutputList.Count)
                        {
                            // The null check keeps a null first element from being selected. In
                            // that case the output is left as an empty string.
                            if (powerOutputList.FirstOrDefault() != null)
                            {
                                selectPowerOutput = powerOutputList.FirstOrDefault();
                            }
                        }
                        else
                        {
                            result.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE;
                        }

                        this.UpdateMotorOutputList(deviceKey, powerOutputList);
                        break;

                    // Reached only from the unparseable-input branch above. Nothing is sent to
                    // UpdateMotorOutputList here.
                    case ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR:
                        break;

                    default: // データベースアクセス失敗
                        // Every non-success code other than internal error is reported as a
                        // database access failure, and the candidate list is cleared.
                        result.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE;
                        this.UpdateMotorOutputList(deviceKey, new List<string>());
                        break;
                }

                //周波数より振り分けが決まるので、propertyを選択
                UpdateDeviceProperty(deviceKey, output.Id, output.SubId, selectPowerOutput);

                // success is true only when the query succeeded and returned at least one entry.
                // It is handed to UpdateAlertWithResult with the motor-power-output alert kind.
                bool success = (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS);
                mNewProjectInfo.ModuleMap.GetDevice(deviceKey).UpdateAlertWithResult(success, E_PROPERTY_ALERT_KIND.E_MOTOR_POWER_OUTPUT_GET_FAILED);
                // Dependent conditions are triggered with the literal SubId "1" rather than
                // output.SubId, together with the selected output. The output may be empty.
                ExecuteAllConditions(deviceKey, output.Id, "1", selectPowerOutput);
            }

            return result;
        }

        /// <summary>
        /// コンデンサバンクのモードに昇圧率を設定する。
        /// </summary>
        private ClsResult SetCapacitorbankVoltage(string deviceKey, string value, ClsCapacitorBankVoltageSet condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var capacitor = condition.Voltage;

                var input = string.Empty;
                // input is the voltage passed in by the caller, copied unchanged to each capacitor
                // bank found.
                input = value;

                List<string> destAll
                = GetNearDestByDeviceType(deviceKey, E_DEVICE_TYPES.E_CAPACITOR_BANK);

                // Unlike the motor handler, there is no existence or equality check. Every
                // capacitor bank found is written and triggered, even when its value is already
                // input. UpdateDeviceProperty's error result is ignored.
                foreach (string destCapacitor in destAll)
                {
                    //コンデンサバンクの昇圧率に指定の値を設定
                    UpdateDeviceProperty(destCapacitor, capacitor.Id, capacitor.SubId, input);
                    ExecuteAllConditions(destCapacitor, capacitor.Id, capacitor.SubId, input);
                }
            }
            return result;
        }

        /// <summary>
        /// 動力引出などの配線数を設定する。
        /// </summary>
        private ClsResult SetNumberOfWires(string deviceKey, string value, ClsWiresNumberSet condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var wires = condition.NumberOfWires;

                // Only LV cables are handled. For any other device type the cast yields null and
                // nothing is written.
                ClsLVCableInfo cable = (mNewProjectInfo.ModuleMap.GetDevice(deviceKey)) as ClsLVCableInfo;

                if (cable != null)
                {
                    // UpdateWiresNumber is called before cable.NumberOfWires is read. The value
                    // written and propagated is therefore whatever that call leaves on the cable.
                    this.UpdateWiresNumber(cable);

                    UpdateDeviceProperty(cable.DeviceKey, wires.Id, wires.SubId, cable.NumberOfWires);
                    ExecuteAllConditions(cable.DeviceKey, wires.Id, wires.SubId, cable.NumberOfWires);
                }
            }

            return result;
        }

        /// <summary>
        /// LVケーブルが繋がっているGeneralLoadの2次側電圧をLVケーブルの2次側電圧と同じ値に設定する。
        /// </summary>
        private ClsResult SetGeneralLoadSecondaryVoltage(string deviceKey,string value, ClsGeneralLoadSecondaryVoltageSet condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var genLoad = condition.SecondarySideVolt;

                var input = string.Empty;
                // input is the LV cable's secondary voltage passed in by the caller, copied to
                // each general load.
                input = value;

                //繋がっているGeneralLoadのリストを取得
                List<string> destAll = GetNearDestByDeviceType(deviceKey, E_DEVICE_TYPES.E_GENERAL_LOAD);
                
                foreach (string destLoad in destAll)
                {
                    ClsDeviceInfo info = mNewProjectInfo.ModuleMap.GetDevice(destLoad);

                    // Only loads that have the property are updated. There is no equality check,
                    // so unchanged loads still trigger their conditions.
                    if ((info != null)
                        && (info.GetProperty(genLoad.Id) != null))
                    {
                        //Loadの2次側電圧に指定の値を設定
                        UpdateDeviceProperty(destLoad, genLoad.Id, genLoad.SubId, input);
                        ExecuteAllConditions(destLoad, genLoad.Id, genLoad.SubId, input);
                    }
                }
            }
            return result;
        }

        //在線電流計算系

        //負荷電流(A)用(接続される全コンデンサバンクの定格電流(コンデンサバンク側)の合計)
        private ClsResult CalcLoadWithCurrentSecondaryVoltage(
            string deviceKey,
            string secondaryVoltageId,
            string secondaryVoltageSubId,
            string value,
            ClsLoadCurrentCalcSecondaryVoltage condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var loadCur = condition.LoadCurrent;
                var capa = condition.Capa;
                var ouPut = condition.Output;
                var pow = condition.PowerRate;
                var poles = condition.Poles;
                var sec = condition.SecondaryVolt;

                // If this device's capacity or output property was already handled earlier in the
                // same cascade, the load current is not recalculated. The result is returned as
                // constructed.
                if (TreatedList.Find(info =>
                       info.DeviceKey == deviceKey
                    && info.MainID == capa.Id && info.SubID == capa.SubId) != null)
                 {
                     return result;
                 }
                else if (TreatedList.Find(info =>
                         info.DeviceKey == deviceKey
                      && info.MainID == ouPut.Id && info.SubID == ouPut.SubId) != null)
                 {
                     return result;
                 }
                 else
                 {

                // Key for this device's load-current property, used to mark it as handled.
                ClsTargetDeviceParameter target = new ClsTargetDeviceParameter(deviceKey,
                                loadCur.Id, loadCur.SubId);

                // The entry is added before CalcLoadWithCurrent runs. Any later call in the same
                // cascade for this device's load current stops at this check.
                if(TreatedList.Find(info =>
                    info.DeviceKey == target.DeviceKey && 
                    info.MainID == target.MainID && info.SubID == target.SubID) == null)
                {
                    TreatedList.Add(target);
                }
                else
                {
                    return result;
                }

   
                        // The calculation works only from condition Id/SubId pairs. The load
                        // current, capacity, output, power rate, poles and secondary voltage
                        // properties are all addressed on this same device.
                        result = CalcLoadWithCurrent(deviceKey, loadCur.Id, loadCur.SubId, capa.Id, capa.SubId,
                            ouPut.Id, ouPut.SubId, pow.Id, pow.SubId, poles.Id, poles.SubId, sec.Id, sec.SubId);
                    
                 }
                
            }
            return result;
        }

        /// <summary>
        /// Derives a transformer's primary rated current from its primary and secondary line
        /// voltages and its secondary rated current. The result is rounded to a whole number.
        /// </summary>
        private ClsResult CalcTransformerPrimaryCurrent(string deviceKey,ClsPrimaryCurrentCalc condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var primVol = condition.PrimaryVolt;
                var secVol = condition.SecondaryVolt;
                var primCur = condition.PrimaryCurrent;
                var secCur = condition.SecondaryCurrent;

                #region 条件処理
                string primaryVoltage = string.Empty;
                string secondaryVoltage = string.Empty;
                // Stays empty unless all three inputs parse as decimals. The empty string is still
                // written, clearing any previous primary current.
                string primCurrent = string.Empty;
                string secondaryCurrent = string.Empty;

                //１次側線間電圧
                GetDeviceProperty(deviceKey, primVol.Id, primVol.SubId, out primaryVoltage);

                //２次側線間電圧
                GetDeviceProperty(deviceKey, secVol.Id, secVol.SubId, out secondaryVoltage);

                //２次側定格電流
                GetDeviceProperty(deviceKey, secCur.Id, secCur.SubId, out secondaryCurrent);

                // The "0" format keeps no decimals. For example, a computed 12.6 is stored as
                // "13".
                if(ClsCalculation.IsEnableToDecimal(primaryVoltage)
                    && ClsCalculation.IsEnableToDecimal(secondaryVoltage)
                    && ClsCalculation.IsEnableToDecimal(secondaryCurrent))
                {
                    //定格電流計算
                    primCurrent = ClsCalculation.CalcTransformerPrimaryCurrent(
                        primaryVoltage,
                        secondaryVoltage,
                        secondaryCurrent).ToString("0");
                }
                //１次側定格電流のプロパティに設定
                UpdateDeviceProperty(deviceKey, primCur.Id, primCur.SubId, primCurrent);
                // The primary current is stored first and then propagated with its own Id/SubId.
                ExecuteAllConditions(deviceKey, primCur.Id, primCur.SubId, primCurrent);

                #endregion
            }

            return result;
        }

        /// <summary>
        /// ケーブルが繋がっている遮断器などの系統接地を同じ値にする。
        /// </summary>
        private ClsResult InterLockCableEarthing(string deviceKey, ClsCableSystemEarthing condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                // Id names the earthing property. SubId is the selected option copied to connected
                // LV cables.
                var inter = condition.CableSystemEarthing;

                // Only LV cable destinations are collected. Breakers and couplings are handled by
                // InterLockBreakEarthing instead.
                List<ClsDeviceInfo> destAll
                    = GetDestAllByDeviceType(deviceKey, E_DEVICE_TYPES.E_LV_CABLE);

                foreach (ClsDeviceInfo destcab in destAll)
                {
                    ClsDeviceInfo info = mNewProjectInfo.ModuleMap.GetDevice(destcab.DeviceKey);

                    // As in the breaker handler, cables already at the same SubID are skipped.
                    // This ends the mutual interlock between cable and breaker earthing.
                    if ((info != null)
                        && (info.GetProperty(inter.Id) != null)
                        && (inter.SubId != info.GetProperty(inter.Id).SubID))
                    {
                        UpdateDevicePropertyWithSubID(destcab.DeviceKey, inter.Id, inter.SubId, string.Empty);
                        ExecuteAllConditions(destcab.DeviceKey, inter.Id, inter.SubId, string.Empty);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 遮断器系統接地設定
        /// インバータの
        /// ケーブルには連動しない
        /// </summary>
        private ClsResult ExecuteBusductInterLock(string deviceKey,ClsBusductParamInterlockCondition condition)
        {
            ClsResult result = new ClsResult();

            // This is the one handler that reports an internal error on a null condition. The
            // others return the result unchanged.
            if(condition==null)
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return result;
            }

            var disp = condition.DispItem;

            // The Id/SubId pair of the condition's display item is what ExecuteInterLock receives
            // as the value and sub id.
            string value = disp.Id;
            string subId = disp.SubId;

            //並列なら何もしない
            if ((mNewProjectInfo.ModuleMap.GetDevice(deviceKey) as ClsLVCableInfo).CableType != "2")
            {
                // Any CableType other than "2" returns here without an interlock. The existing
                // comment names that case as parallel.
                return result;
            }

            // The interlock result is returned as this handler's result.
            result = ExecuteInterLock(deviceKey, value, subId);
            return result;
        }

        /// <summary>
        /// Gensetの目標パラメータリフレッシュ
        /// </summary>
        private ClsResult RefreshTargetParameter(string deviceKey, ClsRefreshCableSystemEarthing condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var refItem = condition.RefreshItem;

                ClsDeviceInfo info = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
                // pInfo stays null when the device is missing, so the test below needs only one
                // branch to reject either case.
                ClsPropertyInfo pInfo = (info != null) ? info.GetProperty(refItem.Id) : null;
                if ((info != null)
                    && (pInfo != null))
                {
                    // The property's current ID, SubID and Value are written back unchanged. The
                    // effect is that the conditions bound to that property run again with its
                    // present value.
                    UpdateDevicePropertyWithSubID(deviceKey,
                                                    pInfo.ID, pInfo.SubID, pInfo.Value);
                    ExecuteAllConditions(deviceKey,
                                    pInfo.ID, pInfo. SubID, pInfo.Value);
                }
            }

            return result;

        }

        /// <summary>
        /// 途中に他のブレーカを挟まずに繋がっているGeneralLoadの負荷電流を計算する。
        /// </summary>
        private ClsResult CalcLoadWithNumberOfPoles(string deviceKey, ClsLoadCurrentCalcNumberOfPoles condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var loadCur = condition.LoadCurrent;
                var capa = condition.Capa;
                var ouPut = condition.Output;
                var pow = condition.PowerRate;
                var poles = condition.Poles;
                var sec = condition.SecondaryVolt;

                ClsDeviceInfo generalLoadInfo = null;

                // Each route is a list of devices. The loop treats the last element as the general
                // load. Routes that pass through any breaker other than this device are removed
                // first: [this breaker, cable, other breaker, load] is dropped, while [this
                // breaker, cable, load] is kept.
                List<List<ClsDeviceInfo>> routes =
                    mNewProjectInfo.ModuleMap.GetDevice(deviceKey).GetDestDevicesRoutes(E_DEVICE_TYPES.E_GENERAL_LOAD);

                //自分以外のブレーカを経由する経路は対象外
                routes.RemoveAll(route => route.FindIndex(item =>
                    item.Type == E_DEVICE_TYPES.E_BREAKER && item.DeviceKey != deviceKey) >= 0);

                foreach (List<ClsDeviceInfo> route in routes)
                {
                    // An empty route gives null and is skipped.
                    generalLoadInfo = route.LastOrDefault();

                    if (generalLoadInfo == null)
                    {
                        continue;
                    }

                    // Here a hit in TreatedList skips only this route. General loads on the
                    // other routes are still recalculated in this call.
                    if (TreatedList.Find(info =>
                           info.DeviceKey == generalLoadInfo.DeviceKey
                        && info.MainID == capa.Id && info.SubID == capa.SubId) != null)
                    {
                        continue;
                    }
                    else if (TreatedList.Find(info =>
                             info.DeviceKey == generalLoadInfo.DeviceKey
                          && info.MainID == ouPut.Id && info.SubID == ouPut.SubId) != null)
                    {
                        continue;
                    }

                    // Key for the general load's load-current property, used to mark it as handled
                    // in the cascade.
                    ClsTargetDeviceParameter target = new ClsTargetDeviceParameter(generalLoadInfo.DeviceKey,
                                    loadCur.Id, loadCur.SubId);

                    if (TreatedList.Find(info =>
                        info.DeviceKey == target.DeviceKey &&
                        info.MainID == target.MainID && info.SubID == target.SubID) == null)
                    {
                        // The entry is added before calculating, so a second route ending at the
                        // same load in this call is skipped.
                        TreatedList.Add(target);
                    }
                    else
                    {
                        continue;
                    }

                    // result is overwritten on each route. The returned value reflects only the
                    // last general load calculated.
                    result = CalcLoadWithCurrent(generalLoadInfo.DeviceKey, loadCur.Id, loadCur.SubId, capa.Id, capa.SubId,
                        ouPut.Id, ouPut.SubId, pow.Id, pow.SubId, poles.Id, poles.SubId, sec.Id, sec.SubId);
                }
            }
            return result;
        }

        /// <summary>
        /// 始動方式に合わせてモータモジュールの構成機器を作り直す。
        /// </summary>
        private ClsResult SetMotorComponent(string deviceKey, ClsMotorComponentSet condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var startSystem = condition.StartSystem;

                ClsDeviceInfo device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);

                // A device without a parent module has no motor module to rebuild, so nothing
                // changes.
                if ((device == null) || (device.ParentModule == null))
                {
                    return result;
                }

                // The motor module wrapper is built from the parent module. StartSystem is
                // assigned before Devices is read, and the loop treats components with No equal to
                // 0 as newly added.
                ClsMotorModuleInfo motorModule = new ClsMotorModuleInfo(device.ParentModule);

                string startSystemValue;
                GetDeviceProperty(deviceKey, startSystem.Id, startSystem.SubId, out startSystemValue);
                motorModule.StartSystem = startSystemValue;

                ClsLVCableInfo existingCable = null;
                ClsLVCableInfo addedCable = null;

                // Existing components keep their properties. Only an existing LV cable is
                // remembered, and if there are several, the last one seen wins.
                foreach (ClsDeviceInfo component in motorModule.Devices)
                {
                    if (component.No == 0)
                    {
                        //新しく追加された機器はプロパティを初期化
                        component.Properties.Clear();
                        // Replaces the new component's properties with a fresh list from
                        // CreatePropertyInfoList for its type and subtype.
                        foreach (ClsPropertyInfo property in CreatePropertyInfoList(component.Type, component.SubType))
                        {
                            component.AddProperty(property);
                        }

                        if (component.Type == E_DEVICE_TYPES.E_LV_CABLE)
                        {
                            addedCable = component as ClsLVCableInfo;
                        }
                    }
                    else if (component.Type == E_DEVICE_TYPES.E_LV_CABLE)
                    {
                        existingCable = component as ClsLVCableInfo;
                    }
                }

                // The rebuilt module is written back to the map before the earthing interlock runs
                // on the added cable's key.
                mNewProjectInfo.ModuleMap.UpdateModuleComponent(motorModule);

                //既存ケーブルの系統接地を追加ケーブルに連動させる
                if ((existingCable != null) && (addedCable != null))
                {
                    // The existing cable's system earthing selection is copied to the added cable,
                    // so both cables in the module share one earthing setting.
                    ClsPropertyInfo earthing = existingCable.GetProperty("TYPEOFSYSTEMEARTHING");

                    if (earthing != null)
                    {
                        // This is the only place the result changes. Without both cables, or
                        // without an earthing property, the result is returned as constructed.
                        result = ExecuteInterLock(addedCable.DeviceKey, earthing.ID, earthing.SubID);
                    }
                }

                // Display information for the whole parent module is refreshed after the rebuild.
                UpdateAllDispInfoWithModule(device.ParentModule);
            }

            return result;
        }

        /// <summary>
        /// 出力に応じてインバータのDCリアクトル設定を切り替える。
        /// </summary>
        private ClsResult SetInverterDcReactor(string deviceKey, ClsInverterDcReactorSet condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var output = condition.Output;
                var dcReactor = condition.DcReactor;

                // Devices here are looked up in mModelMapEx, not in mNewProjectInfo.ModuleMap.
                ClsDeviceInfo device = mModelMapEx.GetDevice(deviceKey);

                if ((device == null) || (device.ParentModule == null))
                {
                    return result;
                }

                // The inverter is the sibling device of type E_INVERTER in the same parent module.
                ClsInverterInfo inverter = device.ParentModule.GetDevice(E_DEVICE_TYPES.E_INVERTER) as ClsInverterInfo;

                if (inverter == null)
                {
                    return result;
                }

                ClsPropertyInfo reactorProperty = inverter.GetProperty(dcReactor.Id);

                if (reactorProperty == null)
                {
                    return result;
                }

                string outputValue;
                // The output value is read from the triggering device, not from the inverter.
                GetDeviceProperty(deviceKey, output.Id, output.SubId, out outputValue);

                // Below 75 the reactor SubID becomes "1"; from 75 upward it becomes "2" with value
                // "1". For example, an output of "55" selects "1" and "90" selects "2".
                if (ClsCalculation.ToDecimal(outputValue) < 75m)
                {
                    // The change and its cascade happen only when the SubID actually differs, so
                    // repeated output edits within the same band do nothing.
                    if (!reactorProperty.SubID.Equals("1"))
                    {
                        reactorProperty.SubID = "1";
                        // The property object is changed in place and stored with UpdateProperty
                        // directly. UpdateDeviceProperty's locking and breaker reset are not
                        // applied.
                        inverter.UpdateProperty(reactorProperty);
                        ExecuteAllConditions(inverter.DeviceKey, reactorProperty.ID, reactorProperty.SubID, reactorProperty.Value);
                    }
                }
                else if (!reactorProperty.SubID.Equals("2"))
                {
                    reactorProperty.SubID = "2";
                    // Only this branch forces the value to "1". The "1" branch keeps whatever
                    // value the property already had.
                    reactorProperty.Value = "1";
                    inverter.UpdateProperty(reactorProperty);
                    ExecuteAllConditions(inverter.DeviceKey, reactorProperty.ID, reactorProperty.SubID, reactorProperty.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// モータとインバータの設定からインバータ形名の候補を取得する。
        /// </summary>
        private ClsResult SetInverterCandidate(string deviceKey, ClsInverterCandidateSet condition)
        {
            ClsResult result = new ClsResult();
            // success stays true unless the query returns a non-success code. An empty but
            // successful list still counts as success.
            bool success = true;

            if (condition != null)
            {
                var secVolt = condition.SecondaryVolt;
                var output = condition.Output;
                var loadCur = condition.LoadCurrent;
                var acReactor = condition.AcReactor;
                var dcReactor = condition.DcReactor;
                var inverterModel = condition.InverterModel;

                // Lookups go through mModelMapEx. The motor and the inverter must both be siblings
                // in the triggering device's parent module.
                ClsDeviceInfo device = mModelMapEx.GetDevice(deviceKey);

                if ((device == null) || (device.ParentModule == null))
                {
                    return result;
                }

                ClsMotorInfo motor = device.ParentModule.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;

                if (motor == null)
                {
                    return result;
                }

                ClsInverterInfo inverter = device.ParentModule.GetDevice(E_DEVICE_TYPES.E_INVERTER) as ClsInverterInfo;

                if (inverter == null)
                {
                    return result;
                }

                // If the inverter model was already handled in this cascade, nothing is
                // recalculated. This method only reads TreatedList and never adds to it.
                if (TreatedList.Find(info =>
                       info.DeviceKey == inverter.DeviceKey
                    && info.MainID == inverterModel.Id && info.SubID == inverterModel.SubId) != null)
                {
                    return result;
                }

                string secondaryVoltage;
                // Secondary voltage, output and load current are read from the motor. The AC and
                // DC reactor settings are read from the inverter.
                GetDeviceProperty(motor.DeviceKey, secVolt.Id, secVolt.SubId, out secondaryVoltage);

                string motorOutput;
                GetDeviceProperty(motor.DeviceKey, output.Id, output.SubId, out motorOutput);

                string loadCurrent;
                GetDeviceProperty(motor.DeviceKey, loadCur.Id, loadCur.SubId, out loadCurrent);

                string acReactorValue;
                GetDeviceProperty(inverter.DeviceKey, acReactor.Id, acReactor.SubId, out acReactorValue);

                string dcReactorValue;
                GetDeviceProperty(inverter.DeviceKey, dcReactor.Id, dcReactor.SubId, out dcReactorValue);

                ClsPropertyInfo modelProperty = inverter.GetProperty(inverterModel.Id);

                if (modelProperty == null)
                {
                    return result;
                }

                // The candidate list and selected name are cleared before the query. After a
                // failure or an empty result, the inverter is left with no model.
                inverter.ModelNameList.Clear();
                inverter.ModelName = string.Empty;

                List<string> modelList;
                result = mDataController.GetInverterModelList(
                    secondaryVoltage,
                    motorOutput,
                    loadCurrent,
                    acReactorValue,
                    dcReactorValue,
                    out modelList);

                switch (result.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        // On success the first candidate becomes the model name. With no
                        // candidates the name stays empty, yet no alert is raised because success
                        // is still true.
                        if (modelList.Count > 0)
                        {
                            inverter.ModelNameList.AddRange(modelList);
                            inverter.ModelName = inverter.ModelNameList.FirstOrDefault();
                        }
                        break;

                    default: // データベースアクセス失敗・該当データなし
                        // Any non-success code, including no data, marks the alert kind as failed.
                        // The already cleared list and name stay empty.
                        success = false;
                        break;
                }

                inverter.UpdateAlertWithResult(success, E_PROPERTY_ALERT_KIND.E_INVERTER_CANDIDATE_GET_FAILED);
                // Dependent conditions are triggered with the model property's current ID, SubID
                // and Value as read above.
                ExecuteAllConditions(inverter.DeviceKey, modelProperty.ID, modelProperty.SubID, modelProperty.Value);
            }

            return result;
        }

        /// <summary> 
        /// 外線インピーダンス（誘導リアクタンス%)の計算 
        /// </summary> 
        /// <returns>処理結果</returns> 
        private ClsResult CalcImpedanceComponent(string deviceKey, ClsImpedanceComponentCalc condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var imp = condition.PercentImpedance;
                var xr = condition.XR;
                var resistance = condition.ResistanceComponent;
                var reactance = condition.ReactanceComponent;

                var percentImp = string.Empty;
                var xrRatio = string.Empty;

                // Both inputs come from the same device: the percent impedance and the X/R ratio.
                GetDeviceProperty(deviceKey, imp.Id, imp.SubId, out percentImp);
                GetDeviceProperty(deviceKey, xr.Id, xr.SubId, out xrRatio);

                string expResistance = string.Empty;
                string expReactance = string.Empty;

                // Unlike the other calculators, invalid inputs write nothing and trigger nothing,
                // so the previous resistance and reactance components are kept.
                if (ClsCalculation.IsEnableToDecimal(percentImp)
                    && ClsCalculation.IsEnableToDecimal(xrRatio))
                {
                    decimal calcResistance;
                    decimal calcReactance;

                    // ClsCalculation splits the percent impedance into resistance and reactance
                    // components using the X/R ratio. The two components are returned through out
                    // parameters.
                    ClsCalculation.CalcImpedanceComponent(
                        ClsCalculation.ToDecimal(percentImp),
                        ClsCalculation.ToDecimal(xrRatio),
                        out calcResistance,
                        out calcReactance);

                    // "0.###" keeps up to three decimals with no digit grouping and no trailing
                    // zeros. For example, 1.2500 becomes "1.25".
                    expResistance = calcResistance.ToString("0.###");
                    expReactance = calcReactance.ToString("0.###");

                    // Both components are stored before either is propagated, so conditions
                    // triggered by the first already see the second.
                    UpdateDeviceProperty(deviceKey, resistance.Id, resistance.SubId, expResistance);
                    UpdateDeviceProperty(deviceKey, reactance.Id, reactance.SubId, expReactance);

                    ExecuteAllConditions(deviceKey, resistance.Id, resistance.SubId, expResistance);
                    ExecuteAllConditions(deviceKey, reactance.Id, reactance.SubId, expReactance);
                }
            }

            return result;
        }

        /// <summary> 
        /// 長さと抵抗からオーミック抵抗[Ω]の計算 
        /// </summary> 
        /// <returns>処理結果</returns> 
        private ClsResult CalcResistanceByLength(string deviceKey, ClsResistanceByLengthCalc condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var cabLength = condition.CableLength;
                var resistance = condition.Resistance;
                var reactanceByLength = condition.ResistanceByLength;

                var length = string.Empty;
                var ratioResistance = string.Empty;

                GetDeviceProperty(deviceKey, cabLength.Id, cabLength.SubId, out length);
                GetDeviceProperty(deviceKey, resistance.Id, resistance.SubId, out ratioResistance);

                string calcResistance = string.Empty;
                if (ClsCalculation.IsEnableToDecimal(length)
                    && ClsCalculation.IsEnableToDecimal(ratioResistance))
                {
                    // The same ClsCalculation routine as in CalcReactanceByLength is used, here
                    // fed with the resistance ratio. The format keeps up to 28 decimals with
                    // trailing zeros dropped, for example 0.0450 becomes "0.045".
                    calcResistance = ClsCalculation.CalcReactanceByLength(
                        length,
                        ratioResistance)
                        .ToString("0.############################");
                }

                // The empty string is still written when an input does not parse, clearing the
                // previous value.
                UpdateDeviceProperty(deviceKey, reactanceByLength.Id, reactanceByLength.SubId, calcResistance);
                ExecuteAllConditions(deviceKey, reactanceByLength.Id, reactanceByLength.SubId, calcResistance);
            }

            return result;
        }

        //長さと抵抗からリアクタンスの計算
        private ClsResult CalcReactanceByLength(string deviceKey, ClsReactanceByLengthCalc condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var len = condition.CableLength;
                var react = condition.Reactance;
                var react2 = condition.ReactanceByLength;

                var length = string.Empty;
                var ratioResistance = string.Empty;

                GetDeviceProperty(deviceKey, len.Id, len.SubId, out length);
                GetDeviceProperty(deviceKey, react.Id, react.SubId, out ratioResistance);

                string reactance = string.Empty;

                if (ClsCalculation.IsEnableToDecimal(length)
                    && ClsCalculation.IsEnableToDecimal(ratioResistance))
                {
                    // The reactance ratio and the cable length go through the same routine and
                    // format as the resistance calculation above.
                    reactance = ClsCalculation.CalcReactanceByLength(
                        length,
                        ratioResistance).ToString("0.############################");
                }
                // An empty reactance is written and propagated when either input is not a decimal.
                UpdateDeviceProperty(deviceKey, react2.Id, react2.SubId, reactance);
                ExecuteAllConditions(deviceKey, react2.Id, react2.SubId, reactance);
            }

            return result;
        }

        //中性線の配線数を設定する。
        private ClsResult SetNumberOfWiresForNeutral(string deviceKey,ClsWiresNumberSetForNeutral condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var wires = condition.NumberOfWires;

                // Only LV cables are handled. Any other type casts to null and is ignored.
                ClsLVCableInfo cable = (mNewProjectInfo.ModuleMap.GetDevice(deviceKey)) as ClsLVCableInfo;

                if (cable != null)
                {
                    // UpdateWiresNumberOfNeutralCable runs before NumberOfWiresOfNeutralCable is
                    // read, so the propagated value is the one it leaves on the cable.
                    this.UpdateWiresNumberOfNeutralCable(cable);

                    UpdateDeviceProperty(cable.DeviceKey,
                        wires.Id, wires.SubId, cable.NumberOfWiresOfNeutralCable);
                    ExecuteAllConditions(cable.DeviceKey,
                        wires.Id, wires.SubId, cable.NumberOfWiresOfNeutralCable);
                }
            }

            return result;
        }

        /// <summary>
        /// 許容電流と定常電流が適していないビッド上に警告マーク
        /// </summary>
        private ClsResult CheckCrossSectionArea(string deviceKey, ClsCrossSectionAreaChk condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                ClsLVCableInfo lvcable = (mNewProjectInfo.ModuleMap.GetDevice(deviceKey)) as ClsLVCableInfo;

                if (lvcable != null)
                {
                    // The cable's CheckSectionArea flag is passed directly as the success argument
                    // for the cross-section alert kind. The condition object's members are not
                    // used.
                    bool enable = lvcable.CheckSectionArea;

                    lvcable.UpdateAlertWithResult(enable, E_PROPERTY_ALERT_KIND.E_CROSS_SECTION_AREA_ALERT);
                }
            }

            return result;
        }
        #endregion

        #region 他
        /// <summary>
        /// 指定デバイスの指定プロパティ値を更新する。
        /// </summary>
        /// <param name="deviceKey">更新対象デバイスキー</param>
        /// <param name="propertyMainID">更新対象プロパティインデックス</param>
        /// <param name="propertySubID">更新対象プロパティサブインデックス</param>
        /// <param name="value">更新値</param>
        /// <param name="isOrigin">ロック状態を更新するかどうか</param>
        private ClsResult UpdateDeviceProperty(
            string deviceKey,
            string propertyMainID,
            string propertySubID,
            string value,
            bool isOrigin=false)
        {
            ClsResult result = new ClsResult();

            //対象デバイス
            ClsDeviceInfo device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);

            // A missing device or property returns an internal error without writing anything.
            // Most callers in this file ignore the returned result.
            if (device == null)
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return result;
            }

            ClsPropertyInfo property = device.GetProperty(propertyMainID);

            if (property == null)
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return result;
            }

            // The value is set on the property object first. It is saved to the device only by
            // UpdateProperty at the end.
            property.Value = value;

            // UGキーの値を更新
            if (isOrigin)
            {
                // Lock state changes only when isOrigin is true. A lockable property with a
                // non-empty value is locked, and any other case unlocks, so clearing a lockable
                // value unlocks it.
                if (IsLockableProperty(device.DeviceKey, propertyMainID) && !string.IsNullOrEmpty(value))
                {
                    // ロック対象の設定値でかつ値が設定されていたらロックする
                    property.Locked = true;
                }
                else
                {
                    property.Locked = false;
                }

                // When the wire count is set with isOrigin, the matching cross-section area is
                // locked as well. The neutral-wire property locks its own cross-section area in
                // the same way.
                if (propertyMainID == "NUMBEROFWIRES")
                {
                    device.GetProperty("CROSSSECTIONAREA").Locked = true;
                }
                if (propertyMainID.Equals("NUMBEROFWIRESFORN"))
                {
                    device.GetProperty("CROSSSECTIONAREAFORN").Locked = true;
                }
            }
            // This runs whether or not isOrigin is set. On a breaker, changing the model name or
            // tripping relay clears its rated, minimum rated and CT rated currents and the CT
            // current list.
            if (propertyMainID == "MODELNAME"
                || propertyMainID == "TRIPPINGRELAY")
            {
                ClsBreakerInfo brInfo = device as ClsBreakerInfo;
                if (brInfo != null)
                {
                    brInfo.RatedCurrent = string.Empty;
                    brInfo.MinRatedCurrent = string.Empty;
                    brInfo.CTRatedCurrent = string.Empty;
                    brInfo.CTRatedCurrentList.Clear();
                }
            }

            // Saves the updated property back to the device.
            device.UpdateProperty(property);

            // The result is returned unchanged, so callers cannot tell a normal write from a write
            // that also changed locks or reset breaker fields.
            return result;
        }
        #endregion


    }
}
