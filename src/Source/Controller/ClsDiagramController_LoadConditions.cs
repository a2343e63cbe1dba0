/*
 * Partial ClsDiagramController handlers that apply load, generator, cable-shape and
 * information-display conditions to one device, identified by its device key. Each calculation
 * handler reads its inputs with GetDeviceProperty using the Id/SubId pairs carried by the
 * condition object and runs a ClsCalculation formula only when every input passes
 * IsEnableToDecimal. It writes the results with UpdateDeviceProperty and then passes each written
 * property and value to ExecuteAllConditions, finishing all writes before the first
 * ExecuteAllConditions call. The three general-load handlers each derive two of load current,
 * capacity and output from the third, and first check TreatedList to skip targets already handled.
 * The display code builds header text through string.Format and per-device-type builders, and
 * raises the shared isDiagramUpdateRequest flag.
 */
using DevExpress.XtraDiagram;

using TelroVia.Source.Models.DataModel;

using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// ダイアグラム生成をコントロールするクラス。
    /// </summary>
    public partial class ClsDiagramController
    {
        /// <summary>
        /// 計算条件：変圧器突入電流波高値
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="condition">テーブルデータ</param>
        /// <returns>見直しの有無</returns>
        private ClsResult CalcInrushCurrentPeek(string deviceKey, ClsInrushCurrentPeekValueCalc condition)
        {
            // The result is created here and returned unchanged, so callers of this handler never
            // receive a failure code from it.
            ClsResult result = new ClsResult();

            // With a null condition nothing is read or written and the empty result is returned.
            if (condition != null)
            {
                ClsPartConditionItem peakVal = condition.PeakVal;
                ClsPartConditionItem scecondCurrtnt = condition.SecondaryCurrent;
                ClsPartConditionItem firstWave = condition.FirstWave;

                string currnet = string.Empty;
                // The secondary current and the first-wave value are both read from the same
                // device the peak value is written to.
                GetDeviceProperty(deviceKey, scecondCurrtnt.Id, scecondCurrtnt.SubId, out currnet);

                string wave = string.Empty;
                GetDeviceProperty(deviceKey, firstWave.Id, firstWave.SubId, out wave);

                string retVal = string.Empty;
                // If either input fails the decimal check, retVal stays empty and the empty string
                // is still written below, which clears any earlier peak value. The "0" format
                // rounds to a whole number: a computed 1234.6 becomes "1235".
                if (ClsCalculation.IsEnableToDecimal(currnet) && ClsCalculation.IsEnableToDecimal(wave))
                {
                    retVal = ClsCalculation.CalcTransformerInrushCurrentPeekValue(currnet, wave).ToString("0");
                }
                // The write happens before ExecuteAllConditions, so conditions run for the peak
                // value see the new value already stored on the device.
                UpdateDeviceProperty(deviceKey, peakVal.Id, peakVal.SubId, retVal, false);
                ExecuteAllConditions(deviceKey, peakVal.Id, peakVal.SubId, retVal);
            }
            return result;
        }

        /// <summary>
        /// 計算条件：負荷容量P-負荷定格電流
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="currentId">パラメータデータID</param>
        /// <param name="currentSubId">パラメータサブID</param>
        /// <param name="value">選択結果</param>
        /// <param name="condition">テーブルデータ</param>
        /// <returns>見直しの有無</returns>
        private ClsResult CalcLoadWithCurrent(string deviceKey, string currentId, string currentSubId, string value, ClsLoadCurrentCalc condition)
        {
            // Wrapper that turns the table row into plain Id/SubId strings and calls the
            // thirteen-argument overload. currentId/currentSubId identify the load-current
            // property that triggered the call.
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                ClsPartConditionItem capaId = condition.Capa;
                ClsPartConditionItem outputId = condition.Output;
                ClsPartConditionItem powerRateId = condition.PowerRate;
                ClsPartConditionItem polesId = condition.Poles;
                ClsPartConditionItem secondaryVoltId = condition.SecondaryVolt;

                // A match needs DeviceKey, MainID and SubID all equal. If either the capacity or
                // the output of this device already has an entry in TreatedList, the handler
                // returns at once and leaves both targets untouched.
                if (TreatedList.Find(info => info.DeviceKey == deviceKey && info.MainID == capaId.Id && info.SubID == capaId.SubId) != null
                    || TreatedList.Find(info => info.DeviceKey == deviceKey && info.MainID == outputId.Id && info.SubID == outputId.SubId) != null)
                {
                    return result;
                }

                // Forwards the triggering current property plus every Id/SubId pair taken from the
                // condition.
                result = CalcLoadWithCurrent(deviceKey, currentId, currentSubId, capaId.Id, capaId.SubId, outputId.Id, outputId.SubId,
                    powerRateId.Id, powerRateId.SubId, polesId.Id, polesId.SubId, secondaryVoltId.Id, secondaryVoltId.SubId);
            }
            return result;
        }

        /// <summary>
        /// Derives capacity from load current and then output from that capacity. Both targets are
        /// written even when empty, so a missing input clears the values stored before.
        /// </summary>
        private ClsResult CalcLoadWithCurrent(string deviceKey, string currentId, string currentSubId, string capaId, string capaSubId, string outId, string outSubId,
            string powerRateId, string powerRateSubId, string polesId, string polesIdmSubId, string secondaryVoltId, string secondaryVoltSubId)
        {
            ClsResult result = new ClsResult();

            string current = string.Empty;
            // The load current is read back from the device rather than taken from a parameter, so
            // it reflects whatever value is currently stored.
            GetDeviceProperty(deviceKey, currentId, currentSubId, out current);

            string powerRate = string.Empty;
            GetDeviceProperty(deviceKey, powerRateId, powerRateSubId, out powerRate);

            // The pole count is read from a nearby breaker, not from this device. If the lookup
            // returns null or an empty list, poles stays empty and both capacity and output come
            // out empty.
            var nearByBreakers = GetNearSourceByDeviceType(deviceKey, E_DEVICE_TYPES.E_BREAKER);

            string poles = string.Empty;
            if (nearByBreakers != null && 0 < nearByBreakers.Count)
            {
                // Only the first key in the returned list is used, so the list order decides which
                // breaker supplies the pole count.
                var devKey = nearByBreakers.FirstOrDefault();
                GetDeviceProperty(devKey, polesId, polesIdmSubId, out poles);
            }

            string secondaryVolt = string.Empty;
            GetDeviceProperty(deviceKey, secondaryVoltId, secondaryVoltSubId, out secondaryVolt);

            string capa = string.Empty;
            // Capacity needs poles, secondary voltage and current. The "0.###" format keeps at
            // most three decimals and drops trailing zeros: 12.34567 becomes "12.346" and 5.0
            // becomes "5".
            if (ClsCalculation.IsEnableToDecimal(poles) && ClsCalculation.IsEnableToDecimal(secondaryVolt) && ClsCalculation.IsEnableToDecimal(current))
            {
                capa = ClsCalculation.CalcGeneralLoadCapacityByLadCurrent(poles, secondaryVolt, current).ToString("0.###");
            }

            string output = string.Empty;
            // Output is computed from the capacity produced just above, so whenever capacity stays
            // empty the decimal check fails and output is empty too.
            if (ClsCalculation.IsEnableToDecimal(poles) && ClsCalculation.IsEnableToDecimal(capa) && ClsCalculation.IsEnableToDecimal(powerRate))
            {
                output = ClsCalculation.CalcGeneralLoadOutputByCapacity(poles, capa, powerRate).ToString("0.###");
            }

            // Both properties are written before either ExecuteAllConditions call, so conditions
            // run for the capacity already see the new output on the device.
            UpdateDeviceProperty(deviceKey, capaId, capaSubId, capa, false);
            UpdateDeviceProperty(deviceKey, outId, outSubId, output, false);
            ExecuteAllConditions(deviceKey, capaId, capaSubId, capa);
            ExecuteAllConditions(deviceKey, outId, outSubId, output);

            return result;
        }

        /// <summary>
        /// 計算条件：負荷容量P-負荷容量
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="capaId">パラメータデータID</param>
        /// <param name="capaSubId">パラメータサブID</param>
        /// <param name="value">選択結果</param>
        /// <param name="condition">テーブルデータ</param>
        /// <returns>見直しの有無</returns>
        private ClsResult CalcLoadWithCapacity(string deviceKey, string capaId, string capaSubId, string value, ClsCapacityCalc condition)
        {
            // Wrapper for a capacity change. It skips the work when this device's load current or
            // output is already in TreatedList, and otherwise calls the overload with
            // capaId/capaSubId as the source property.
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                ClsPartConditionItem currentId = condition.LoadCurrent;
                ClsPartConditionItem outputId = condition.Output;
                ClsPartConditionItem powerRateId = condition.PowerRate;
                ClsPartConditionItem polesId = condition.Poles;
                ClsPartConditionItem secondaryVoltId = condition.SecondaryVolt;

                // The same three-field TreatedList match as the current handler, applied here to
                // the two properties this handler would overwrite.
                if (TreatedList.Find(info => info.DeviceKey == deviceKey && info.MainID == currentId.Id && info.SubID == currentId.SubId) != null
                    || TreatedList.Find(info => info.DeviceKey == deviceKey && info.MainID == outputId.Id && info.SubID == outputId.SubId) != null)
                {
                    return result;
                }

                result = CalcLoadWithCapacity(deviceKey, currentId.Id, currentId.SubId, capaId, capaSubId, outputId.Id, outputId.SubId,
                    powerRateId.Id, powerRateId.SubId, polesId.Id, polesId.SubId, secondaryVoltId.Id, secondaryVoltId.SubId);
            }
            return result;
        }

        /// <summary>
        /// Derives load current and output independently from the stored capacity, so one result
        /// can be filled while the other stays empty.
        /// </summary>
        private ClsResult CalcLoadWithCapacity(string deviceKey, string currentId, string currentSubId, string capaId, string capaSubId, string outId, string outSubId,
            string powerRateId, string powerRateSubId, string polesId, string polesSubId, string secondaryVoltId, string secondaryVoltSubId)
        {
            ClsResult result = new ClsResult();

            var capacity = string.Empty;
            // Capacity is the source value and is read from the device. The two derived values
            // below both depend on it.
            GetDeviceProperty(deviceKey, capaId, capaSubId, out capacity);

            var powerRate = string.Empty;
            GetDeviceProperty(deviceKey, powerRateId, powerRateSubId, out powerRate);

            // As in the current overload, the pole count comes from the first breaker returned for
            // this device, and it stays empty when none is found.
            var nearByBreakers = GetNearSourceByDeviceType(deviceKey, E_DEVICE_TYPES.E_BREAKER);

            var poles = string.Empty;
            if (nearByBreakers != null && 0 < nearByBreakers.Count)
            {
                var devKey = nearByBreakers.FirstOrDefault();
                GetDeviceProperty(devKey, polesId, polesSubId, out poles);
            }

            var secondaryVolt = string.Empty;
            GetDeviceProperty(deviceKey, secondaryVoltId, secondaryVoltSubId, out secondaryVolt);

            var current = string.Empty;
            // Current needs poles, secondary voltage and capacity, and does not use the power
            // rate.
            if (ClsCalculation.IsEnableToDecimal(poles) && ClsCalculation.IsEnableToDecimal(secondaryVolt) && ClsCalculation.IsEnableToDecimal(capacity))
            {
                current = ClsCalculation.CalcGeneralLoadLadCurrentByCapacity(poles, secondaryVolt, capacity).ToString("0.###");
            }

            var output = string.Empty;
            // Output needs poles, capacity and power rate, and does not use the secondary voltage,
            // so a missing voltage blanks only the current.
            if (ClsCalculation.IsEnableToDecimal(poles) && ClsCalculation.IsEnableToDecimal(capacity) && ClsCalculation.IsEnableToDecimal(powerRate))
            {
                output = ClsCalculation.CalcGeneralLoadOutputByCapacity(poles, capacity, powerRate).ToString("0.###");
            }

            // The current and output writes both finish before either chain of
            // ExecuteAllConditions starts.
            UpdateDeviceProperty(deviceKey, currentId, currentSubId, current, false);
            UpdateDeviceProperty(deviceKey, outId, outSubId, output, false);
            ExecuteAllConditions(deviceKey, currentId, currentSubId, current);
            ExecuteAllConditions(deviceKey, outId, outSubId, output);

            return result;
        }

        /// <summary>
        /// 計算条件：負荷容量P-出力P
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="outId">パラメータデータID</param>
        /// <param name="outSubId">パラメータサブID</param>
        /// <param name="value">選択結果</param>
        /// <param name="condition">テーブルデータ</param>
        /// <returns>見直しの有無</returns>
        private ClsResult CalcLoadWithOutput(string deviceKey, string outId, string outSubId, string value, ClsOutputCalc condition)
        {
            // Wrapper for an output change. It returns early when this device's load current or
            // capacity is already in TreatedList, and otherwise calls the overload with
            // outId/outSubId as the source property.
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                ClsPartConditionItem currentId = condition.LoadCurrent;
                ClsPartConditionItem capaId = condition.Capa;
                ClsPartConditionItem powerRateId = condition.PowerRate;
                ClsPartConditionItem polesId = condition.Poles;
                ClsPartConditionItem secondaryVoltId = condition.SecondaryVolt;

                if (TreatedList.Find(info => info.DeviceKey == deviceKey && info.MainID == currentId.Id && info.SubID == currentId.SubId) != null
                    || TreatedList.Find(info => info.DeviceKey == deviceKey && info.MainID == capaId.Id && info.SubID == capaId.SubId) != null)
                {
                    return result;
                }

                result = CalcLoadWithOutput(deviceKey, currentId.Id, currentId.SubId, capaId.Id, capaId.SubId, outId, outSubId,
                    powerRateId.Id, powerRateId.SubId, polesId.Id, polesId.SubId, secondaryVoltId.Id, secondaryVoltId.SubId);
            }
            return result;
        }

        /// <summary>
        /// Derives capacity and load current from the stored output. The two formulas are computed
        /// separately, and neither uses the other's result.
        /// </summary>
        private ClsResult CalcLoadWithOutput(string deviceKey, string currentId, string currentSubId, string capaId, string capaSubId, string outId, string outSubId,
            string powerRateId, string powerRateSubId, string polesId, string polesSubId, string secondaryVoltId, string secondaryVoltSubId)
        {
            ClsResult result = new ClsResult();

            var output = string.Empty;
            // Output is the source value and is read from the device.
            GetDeviceProperty(deviceKey, outId, outSubId, out output);

            var powerRate = string.Empty;
            GetDeviceProperty(deviceKey, powerRateId, powerRateSubId, out powerRate);

            var nearByBreakers = GetNearSourceByDeviceType(deviceKey, E_DEVICE_TYPES.E_BREAKER);

            var poles = string.Empty;
            if (nearByBreakers != null && 0 < nearByBreakers.Count)
            {
                var devKey = nearByBreakers.FirstOrDefault();
                GetDeviceProperty(devKey, polesId, polesSubId, out poles);
            }

            var secondaryVolt = string.Empty;
            GetDeviceProperty(deviceKey, secondaryVoltId, secondaryVoltSubId, out secondaryVolt);
            var capa = string.Empty;
            // Capacity from output needs poles and power rate, but not the secondary voltage.
            if (ClsCalculation.IsEnableToDecimal(poles) && ClsCalculation.IsEnableToDecimal(output) && ClsCalculation.IsEnableToDecimal(powerRate))
            {
                capa = ClsCalculation.CalcGeneralLoadCapacityByOutput(poles, output, powerRate).ToString("0.###");
            }

            var current = string.Empty;
            // Current from output needs four inputs, poles, secondary voltage, output and power
            // rate, so it goes empty in more cases than capacity does.
            if(ClsCalculation.IsEnableToDecimal(poles) && ClsCalculation.IsEnableToDecimal(secondaryVolt) && ClsCalculation.IsEnableToDecimal(output) && ClsCalculation.IsEnableToDecimal(powerRate))
            {
                current = ClsCalculation.CalcGeneralLoadLadCurrentByOutput(poles,	secondaryVolt, output,	powerRate).ToString("0.###");
            }

            // The capacity and current writes come first, then both ExecuteAllConditions calls in
            // the same order.
            UpdateDeviceProperty(deviceKey, capaId, capaSubId, capa, false);
            UpdateDeviceProperty(deviceKey, currentId, currentSubId, current, false);
            ExecuteAllConditions(deviceKey, capaId, capaSubId, capa);
            ExecuteAllConditions(deviceKey, currentId, currentSubId, current);

            return result;
        }

        /// <summary>
        /// 条件：負荷容量F(遮断要求)
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="mainId">パラメータデータID</param>
        /// <param name="subId">パラメータサブID</param>
        /// <param name="condition">テーブルデータ</param>
        /// <returns>見直しの有無</returns>
        private ClsResult RetentionItemWithGeneralLoad(string deviceKey, string mainId, string subId, ClsChgItemGet condition)
        {
            // Records which load quantity is kept, through UpdateDeviceChangedItem, based on the
            // table's item parameter.
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                var chngCode = string.Empty;
                // Maps the table codes LOAD, CAPA and OUT to LOADCURRENT, CAPACITY and OUTPUT. Any
                // other code leaves chngCode empty.
                switch (condition.ItemChange.ItemParam)
                {
                    case "LOAD": // 負荷電流
                        chngCode = "LOADCURRENT";
                        break;
                    case "CAPA": // 負荷容量
                        chngCode = "CAPACITY";
                        break;
                    case "OUT": // 負荷出力
                        chngCode = "OUTPUT";
                        break;
                    default:
                        break;
                }
                
                var chngValue = string.Empty;
                // The value is set only when a code was mapped. For an unmapped code,
                // UpdateDeviceChangedItem is still called, with an empty code and an empty value.
                if (!string.IsNullOrEmpty(chngCode))
                {
                    // 変更なし = 1
                    chngValue = "1";
                }
                UpdateDeviceChangedItem(deviceKey, chngCode, chngValue);
            }
            return result;
        }

        /// <summary>
        /// Reacts to a power-rate change by re-running the load quantity last edited on this
        /// device. It writes the stored value back to that property and passes it to
        /// ExecuteAllConditions, so the power rate now stored on the device is used.
        /// </summary>
        private ClsResult CalcLoadWithPowerFactor(string deviceKey, string powerRatedId, string powerRatedSubId, ClsPowerFactorCalc condition)
        {
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                ClsPartConditionItem currentId = condition.LoadCurrent;
                ClsPartConditionItem capaId = condition.Capa;
                ClsPartConditionItem outputId = condition.Output;
                ClsPartConditionItem polesId = condition.Poles;
                ClsPartConditionItem secondaryVoltId = condition.SecondaryVolt;

                var changedMainId = string.Empty;
                var changedSubId = string.Empty;

                // A device missing from the module map leaves both ids empty, so the fallback
                // below applies to it as well.
                ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
                if (deviceInfo != null)
                {
                    // 前回更新項目保持
                    changedMainId = deviceInfo.LastUpdatePropertyID;
                    changedSubId = deviceInfo.LastUpdatePropertySubID;
                }
                // The fallback applies when either the main id or the sub id is empty. Example:
                // with no last-update record, the load-current property is treated as the one last
                // changed.
                if (string.IsNullOrEmpty(changedMainId) || string.IsNullOrEmpty(changedSubId))
                {
                // 前回変更がない場合、PチェンジDB記載の初期項目
                changedMainId = currentId.Id;
                    changedSubId = currentId.SubId;
                }
                // Only load current, capacity or output qualify, matched on both Id and SubId. If
                // the last update was, for example, the secondary voltage, isExecute is false and
                // nothing is written.
                var isExecute = (changedMainId == currentId.Id && changedSubId == currentId.SubId)
                    || (changedMainId == capaId.Id && changedSubId == capaId.SubId)
                    || (changedMainId == outputId.Id && changedSubId == outputId.SubId);

                if (!isExecute)
                {
                    return result;
                }

                var value = string.Empty;
                // The value is the one already stored, so the write below does not change the
                // property itself. What it adds is the ExecuteAllConditions call that follows.
                GetDeviceProperty(deviceKey, changedMainId, changedSubId, out value);

                UpdateDeviceProperty(deviceKey, changedMainId, changedSubId, value, false);
                ExecuteAllConditions(deviceKey, changedMainId, changedSubId, value);
            }
            return result;
        }
        /// <summary>
        /// ケーブル外形寸法形状の更新。
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="condition">テーブルデータ</param>
        /// <returns>見直しの有無</returns>
        private ClsResult SetCableShape(string deviceKey, ClsCableShape condition)
        {
            // Works out which LV cables should take the pole-count shape from the condition, then
            // applies it to each of them.
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                // 芯数名称
                ClsPartConditionItem polesName = condition.Poles;

                // 更新機器リスト
                List<string> deviceList = new List<string>();

                // An unknown device key returns the empty result without touching any cable.
                ClsDeviceInfo targetDevice = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
                if (targetDevice == null)
                {
                    return result;
                }
                // When the target is itself an LV cable, the list holds only that cable and the
                // module scan is skipped.
                if (targetDevice.Type == E_DEVICE_TYPES.E_LV_CABLE)
                {
                    // 対象がケーブルの場合そのまま格納
                    deviceList.Add(deviceKey);
                }
                else
                {
                    // 対象がケーブル以外の場合前後のケーブルを格納
                    List<ClsDeviceInfo> deviceInfoCollection = new List<ClsDeviceInfo>(targetDevice.ParentModule.Devices);
                    // Priorityで昇順ソート
                    deviceInfoCollection.Sort((left, right) => left.Priority.CompareTo(right.Priority));

                    // The walk keeps only cables that lie between the nearest breaker or
                    // transformer before the target and the first one after it. Example: with
                    // priorities cable 1, breaker 2, cable 3, target 4, cable 5, transformer 6,
                    // cable 7, reaching 2 clears the list, 3 and 5 are added, and 6 stops the
                    // walk, so the list ends as [3, 5] if both cables have matching poles.
                    foreach (ClsDeviceInfo deviceInfo in deviceInfoCollection)
                    {
                        if (deviceInfo.Type == E_DEVICE_TYPES.E_BREAKER || deviceInfo.Type == E_DEVICE_TYPES.E_TRANSFORMER)
                        {
                            if (deviceInfo.Priority < targetDevice.Priority)
                            {
                                // Clearing the list drops cables collected before this breaker or
                                // transformer, because they belong to an earlier segment.
                                deviceList.Clear();
                            }
                            else if (deviceInfo.Priority == targetDevice.Priority)
                            {
                                // 対象機器がブレーカかつブレーカで芯数が異なっているため無視
                                continue;
                            }
                            else
                            {
                                // The first breaker or transformer after the target ends the
                                // segment, so later cables are never reached.
                                break;
                            }
                        }
                        else if (deviceInfo.Type == E_DEVICE_TYPES.E_LV_CABLE)
                        {
                            // 自身と芯数が異なる場合無視
                            if ((deviceInfo as ClsLVCableInfo).NumberOfPolesByConnectBreaker != (targetDevice as ClsBreakerInfo).NumberOfPoles)
                            {
                                continue;
                            }

                            // A cable is added only when its NumberOfPolesByConnectBreaker equals
                            // the target's NumberOfPoles.
                            deviceList.Add(deviceInfo.DeviceKey);
                        }
                    }
                }

                // 対象の機器を変更チェック
                foreach (var key in deviceList)
                {
                    // 対象のケーブルの外形寸法を変更
                    UpdateCableShapeId(key, polesName.ItemParam);
                    // 図面更新をマーク
                    isDiagramUpdateRequest = true;
                }
            }
            // Every cable in the list gets UpdateCableShapeId with the condition's pole name. The
            // isDiagramUpdateRequest flag is raised only if at least one cable was listed, and
            // nothing in this file clears it.
            return result;
        }

        /// <summary>
        /// 機器画面の情報欄更新処理
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="condition">テーブルデータ</param>
        /// <returns>成否</returns>
        private ClsResult SetDispInformation(string deviceKey, ClsInformationDisp condition)
        {
            // Regenerates the header text of a device for each display stage, but only for a
            // condition whose PartInfo.ItemParam is "REFRESH"; any other condition returns the
            // empty result.
            ClsResult result = new ClsResult();

            if (condition != null && condition.PartInfo.ItemParam == "REFRESH")
            {
                // 機器情報ヘッダ項目取得
                ClsDeviceInfo targetDevice = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);

                // The INFORMATIONFORMAT property tells which parameter definition holds the
                // display conditions. If the device lacks it, the method returns without any
                // change.
                ClsPropertyInfo wrkPropInf = targetDevice.GetProperty("INFORMATIONFORMAT");
                if (wrkPropInf == null)
                {
                    // 表示形式が取得できなかったので抜ける
                    return result;
                }

                ClsPartsParameterModel wrkModel;
                // This is the only handler in the file that returns a result it did not create
                // itself. A failed GetPartsParameter result is passed straight back to the caller.
                result = mDataController.GetPartsParameter(targetDevice.Type, targetDevice.SubType, out wrkModel);
                if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    return result;
                }

                // The definition is matched on both ID and SubID of the INFORMATIONFORMAT
                // property.
                ClsPartsParamDefInfo wrkInfo = wrkModel.GetPartsParamDefInfoList().Find(info => info.Id == wrkPropInf.ID && info.SubId == wrkPropInf.SubID);
                if (wrkInfo == null)
                {
                    // 指定したパラメータデータが取得できなかったので無視 
                    return result;
                }

                // Entries that are not ClsInformationDisp are skipped. INITIAL, SELECT and CALC
                // fill DispValue, DispSelectResult and DispCalcResult respectively, and if two
                // entries share a stage, the later one overwrites the earlier.
                foreach (ClsPartConditionItems item in wrkInfo.GetDispInfoConditions())
                {
                    ClsInformationDisp disp = item as ClsInformationDisp;
                    if (disp == null)
                    {
                        continue;
                    }
                    var part = disp.PartInfo;
                    if (part.ItemParam == "INITIAL")
                    {
                        // 初期時
                        targetDevice.DispValue = GetDispInformationFormat(deviceKey, disp);
                        isDiagramUpdateRequest = true;
                    }
                    else if (part.ItemParam == "SELECT")
                    {
                        // 選定時
                        targetDevice.DispSelectResult = GetDispInformationFormat(deviceKey, disp);
                        isDiagramUpdateRequest = true;
                    }
                    else if (part.ItemParam == "CALC")
                    {
                        // 計算時
                        targetDevice.DispCalcResult = GetDispInformationFormat(deviceKey, disp);
                        isDiagramUpdateRequest = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 機器情報欄表記形式で成形された文字列に変換する。
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="condition">条件</param>
        /// <returns>成形された文字列</returns>
        private string GetDispInformationFormat(string deviceKey, ClsInformationDisp condition)
        {
            // Builds the header text by filling the condition's format with one value per
            // parameter entry, then lets a device-type builder adjust the text for the SELECT or
            // CALC stages.
            string retVal = string.Empty;
            string format = string.Empty;

            List<string> viewData = new List<string>();
            ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);

            if (condition != null)
            {
                format = condition.Format.ItemParam;
                // Replaces the two-character sequence backslash-n in the table text with a real
                // newline, so "A{0}\nB{1}" as stored becomes two lines.
                format = format.Replace("\\n", "\n");
            }

            // 機器情報ヘッダ「機器左・右上側」、「機器中帯右・左上側」項目を算出するための計算
            UpdateNameProperty(deviceInfo);

            // Values are appended in list order, so each entry's position in viewData is the index
            // its {n} placeholder in the format must use.
            foreach (var item in condition.ParameterDataList)
            {
                switch (item.ItemType)
                {
                    case E_PARAM_ITEM_TYPE.E_SELF_FILE:

                        // E_SELF_FILE entries read the device's own property by Id. A missing
                        // property or a null value still adds an empty string, which keeps later
                        // entries at their indexes.
                        var target = deviceInfo.GetProperty(item.Id);
                        if (target != null && target.Value != null)
                        {
                            // 情報見出しファイルのフラグが立っていた段のみ
                            if (mDataController.GetParameterControlType(deviceInfo.Type, deviceInfo.SubType, target.ID, target.SubID)
                                == E_CONTROL_TYPE.E_TYPE_COMBO)
                            {
                                TelroVia.Source.Models.DataModel.ClsPartsParameterModel wrkstockModel = null;
                                // 変更対象のDeviceKeyから機器を取得し、パラメータ定義パターン取得
                                var paramResult = mDataController.GetPartsParameter(deviceInfo.Type, deviceInfo.SubType, out wrkstockModel);
                                if (paramResult.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                                {
                                    // If the parameter model cannot be loaded, the raw value is
                                    // used, and continue moves straight to the next parameter
                                    // entry.
                                    viewData.Add(target.Value);
                                    continue;
                                }
                                // ミニパラ設定(パラメータに対して入力されるため、パラメータで絞込み)
                                var wrkInfo = wrkstockModel.GetPartsParamDefInfoList().Find(info => info.Id == target.ID && info.SubId == target.SubID && info.SetValue == target.Value);
                                if (wrkInfo != null)
                                {
                                    viewData.Add(wrkInfo.SelectCandidates);
                                }
                                else
                                {
                                    // テーブル上の値を採用
                                    viewData.Add(target.Value);
                                }
                            }
                            else
                            {
                                viewData.Add(target.Value);
                            }
                        }
                        else
                        {
                            // 対象プロパティに基づくデータがなければブランクを設定し、以下のStringとして成型させる
                            viewData.Add(string.Empty);
                        }
                        break;
                    case E_PARAM_ITEM_TYPE.E_PARAMETER_DATA:
                        // E_PARAMETER_DATA entries take a computed header value by code, which is
                        // an empty string when the code does not apply to this device type.
                        string vaule = GetPropertyValueWithConditionCode(deviceInfo.DeviceKey, item.ItemParam);
                        viewData.Add(vaule);
                        break;
                    default:
                        // Other item types add nothing to viewData, so placeholder indexes count
                        // only the two handled kinds.
                        break;
                }
            }

            try
            {
                // string.Format throws a FormatException when a placeholder index exceeds the
                // number of values. Example: "{0} / {1}" with one value fails, and the catch below
                // returns the format text as it is.
                retVal = string.Format(format, viewData.ToArray());

                // 「機器左・右上側」、「機器中帯右・左上側」表示データを計算する
                switch (deviceInfo.Type)
                {
                    // LV cables choose their builder by kind, checking IsLVCable, then IsBusbar,
                    // then IsBusduct, and the first true flag wins. INITIAL keeps the plain
                    // formatted text.
                    case E_DEVICE_TYPES.E_LV_CABLE:
                        ClsLVCableInfo cable = deviceInfo as ClsLVCableInfo;
                        if (cable != null)
                        {
                            if (cable.IsLVCable)
                            {  // LVケーブルの場合
                                if (condition.PartInfo.ItemParam == "INITIAL")
                                {  // 初期状態の場合
                                    ;  // この段では何もしない
                                }
                                else if (condition.PartInfo.ItemParam == "SELECT")
                                {  // 選定状態の場合
                                    retVal = MakeDispDataForCableSelection(cable, retVal);
                                }
                                else if (condition.PartInfo.ItemParam == "CALC")
                                {  // 計算状態の場合
                                    retVal = MakeDispDataForCableCalculation(cable, retVal);
                                }
                            }
                            else if (cable.IsBusbar)
                            {  // バスバーの場合
                                if (condition.PartInfo.ItemParam == "INITIAL")
                                {  // 初期状態の場合
                                    ;  // この段では何もしない
                                }
                                else if (condition.PartInfo.ItemParam == "SELECT")
                                {  // 選定状態の場合
                                    retVal = MakeDispDataForBusbarSelection(cable, retVal);
                                }
                                else if (condition.PartInfo.ItemParam == "CALC")
                                {  // 計算状態の場合
                                    retVal = MakeDispDataForBusbarCalculation(cable, retVal);
                                }
                            }
                            else if (cable.IsBusduct)
                            {  // バスダクトの場合
                                if (condition.PartInfo.ItemParam == "INITIAL")
                                {  // 初期状態の場合
                                    ;  // この段では何もしない
                                }
                                else if (condition.PartInfo.ItemParam == "SELECT")
                                {  // 選定状態の場合
                                    retVal = MakeDispDataForBusductSelection(cable, retVal);
                                }
                                else if (condition.PartInfo.ItemParam == "CALC")
                                {  // 計算状態の場合
                                    retVal = MakeDispDataForBusductCalculation(cable, retVal);
                                }
                            }
                        }
                        break;

                    case E_DEVICE_TYPES.E_BREAKER:
                        ClsBreakerInfo breaker = deviceInfo as ClsBreakerInfo;
                        if (breaker != null)
                        {
                            if (condition.PartInfo.ItemParam == "INITIAL")
                            { // 初期状態の場合
                                ; // この段では何もしない
                            }
                            else if (condition.PartInfo.ItemParam == "SELECT")
                            { // 選定状態の場合
                                retVal = MakeDispDataForBreakerSelection(breaker, retVal);
                            }
                            else if (condition.PartInfo.ItemParam == "CALC")
                            { // 計算状態の場合
                                retVal = MakeDispDataForBreakerCalculation(breaker, retVal);
                            }
                        }
                        break;

                    case E_DEVICE_TYPES.E_COUPLING:
                        ClsCouplingInfo coupling = deviceInfo as ClsCouplingInfo;
                        if (coupling != null)
                        {
                            if (condition.PartInfo.ItemParam == "INITIAL")
                            { // 初期状態の場合
                                ; // この段では何もしない
                            }
                            else if (condition.PartInfo.ItemParam == "SELECT")
                            { // 選定状態の場合
                                retVal = MakeDispDataForCouplingSelection(coupling, retVal);
                            }
                            else if (condition.PartInfo.ItemParam == "CALC")
                            { // 計算状態の場合
                                retVal = MakeDispDataForCouplingCalculation(coupling, retVal);
                            }
                        }
                        break;

                    // MC and inverter-cable devices have only a SELECT builder, so their INITIAL
                    // and CALC text is the plain formatted string.
                    case E_DEVICE_TYPES.E_MC:
                        ClsMCInfo mc = deviceInfo as ClsMCInfo;
                        if (mc != null)
                        {
                            if (condition.PartInfo.ItemParam == "SELECT")
                            { // 選定状態の場合
                                retVal = MakeDispDataForMCSelection(mc, retVal);
                            }
                        }
                        break;

                    case E_DEVICE_TYPES.E_INV_CABLE:
                        if (deviceInfo is ClsInvCableInfo)
                        {  // ケーブルの場合
                            ClsInvCableInfo invCable = (ClsInvCableInfo)deviceInfo;
                            if (condition.PartInfo.ItemParam == "SELECT")
                            {  // 選定状態の場合
                                retVal = MakeDispDataForInvCableSelection(invCable, retVal);
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            catch(Exception ex)
            {
                // Any exception, whether from string.Format or from a type-specific builder,
                // replaces the whole result with the format text after the newline conversion, and
                // the exception is logged.
                retVal = format;
                ClsLogger.Error(ex);
            }
            return retVal;
        }

        /// <summary>
        /// 機器情報ヘッダプロパティのための値を返す
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="targetItemCode">機器情報ヘッダプロパティとなる項目名称</param>
        /// <returns>機器情報ヘッダ項目文字列</returns>
        private string GetPropertyValueWithConditionCode(string deviceKey, string targetItemCode)
        {
            // Maps a header item code to a value held on the device or the project. An unknown
            // device, an unknown code, or a device type not listed under a code all yield an empty
            // string.
            string retVal = string.Empty;

            ClsDeviceInfo wrkInfo = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            if (wrkInfo == null)
            {
                return retVal;
            }

            switch (targetItemCode)
            {
                // MODEL is answered only for breakers and couplings. Other device types fall
                // through with an empty string.
                case "MODEL":
                    if (wrkInfo.Type == E_DEVICE_TYPES.E_BREAKER)
                    {
                        ClsBreakerInfo breaker = wrkInfo as ClsBreakerInfo;
                        if (breaker != null)
                        {
                            retVal = breaker.ModelName;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_COUPLING)
                    {
                        ClsCouplingInfo coupling = wrkInfo as ClsCouplingInfo;
                        if (coupling != null)
                        {
                            retVal = coupling.ModelName;
                        }
                    }
                    break;

                // CURRENT covers breakers, couplings and MCs, taking the RatedCurrent of each.
                case "CURRENT":
                    if (wrkInfo.Type == E_DEVICE_TYPES.E_BREAKER)
                    {
                        ClsBreakerInfo breaker = wrkInfo as ClsBreakerInfo;
                        if (breaker != null)
                        {
                            retVal = breaker.RatedCurrent;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_COUPLING)
                    {
                        ClsCouplingInfo coupling = wrkInfo as ClsCouplingInfo;
                        if (coupling != null)
                        {
                            retVal = coupling.RatedCurrent;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_MC)
                    {
                        ClsMCInfo mc = wrkInfo as ClsMCInfo;
                        if (mc != null)
                        {
                            retVal = mc.RatedCurrent;
                        }
                    }
                    break;

                case "SECTIONALAREA":
                    if (wrkInfo.Type == E_DEVICE_TYPES.E_LV_CABLE)
                    {
                        ClsLVCableInfo cable = wrkInfo as ClsLVCableInfo;
                        if (cable != null)
                        {
                            retVal = cable.SectionArea;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_INV_CABLE)
                    {
                        ClsInvCableInfo cable = wrkInfo as ClsInvCableInfo;
                        if (cable != null)
                        {
                            retVal = cable.SectionArea;
                        }
                    }
                    break;

                // FREQUENCY comes from the project parameters and is the same for every device.
                case "FREQUENCY":
                    retVal = mNewProjectInfo.ProjectParam.NetworkFrequency;
                    break;

                case "RELAY":
                    if (wrkInfo.Type == E_DEVICE_TYPES.E_MC)
                    {
                        ClsMCInfo mc = wrkInfo as ClsMCInfo;
                        if (mc != null)
                        {
                            retVal = mc.ThermalRelay;
                        }
                    }
                    break;

                // IK3 covers five device types, including the zero-impedance conductor and the
                // inverter cable. IK1 and IK1PE below cover only breakers, couplings and LV
                // cables.
                case "IK3":
                    if (wrkInfo.Type == E_DEVICE_TYPES.E_BREAKER)
                    {
                        ClsBreakerInfo breaker = wrkInfo as ClsBreakerInfo;
                        if (breaker != null)
                        {
                            retVal = breaker.ShortCircuit;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_COUPLING)
                    {
                        ClsCouplingInfo coupling = wrkInfo as ClsCouplingInfo;
                        if (coupling != null)
                        {
                            retVal = coupling.ShortCircuit;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_LV_CABLE)
                    {
                        ClsLVCableInfo cable = wrkInfo as ClsLVCableInfo;
                        if (cable != null)
                        {
                            retVal = cable.ShortCircuit;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR)
                    {
                        ClsCondactorInfo condactor = wrkInfo as ClsCondactorInfo;
                        if (condactor != null)
                        {
                            retVal = condactor.ShortCircuit;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_INV_CABLE)
                    {
                        ClsInvCableInfo invcable = wrkInfo as ClsInvCableInfo;
                        if (invcable != null)
                        {
                            retVal = invcable.ShortCircuit;
                        }
                    }
                    break;

                case "IK1":
                    if (wrkInfo.Type == E_DEVICE_TYPES.E_BREAKER)
                    {
                        ClsBreakerInfo breaker = wrkInfo as ClsBreakerInfo;
                        if (breaker != null)
                        {
                            retVal = breaker.ShortCircuitWithNeutral;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_COUPLING)
                    {
                        ClsCouplingInfo coupling = wrkInfo as ClsCouplingInfo;
                        if (coupling != null)
                        {
                            retVal = coupling.ShortCircuitWithNeutral;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_LV_CABLE)
                    {
                        ClsLVCableInfo cable = wrkInfo as ClsLVCableInfo;
                        if (cable != null)
                        {
                            retVal = cable.ShortCircuitWithNeutral;
                        }
                    }
                    break;

                case "IK1PE":
                    if (wrkInfo.Type == E_DEVICE_TYPES.E_BREAKER)
                    {
                        ClsBreakerInfo breaker = wrkInfo as ClsBreakerInfo;
                        if (breaker != null)
                        {
                            retVal = breaker.GroundFault;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_COUPLING)
                    {
                        ClsCouplingInfo coupling = wrkInfo as ClsCouplingInfo;
                        if (coupling != null)
                        {
                            retVal = coupling.GroundFault;
                        }
                    }
                    else if (wrkInfo.Type == E_DEVICE_TYPES.E_LV_CABLE)
                    {
                        ClsLVCableInfo cable = wrkInfo as ClsLVCableInfo;
                        if (cable != null)
                        {
                            retVal = cable.GroundFault;
                        }
                    }
                    break;

                // The two voltage-drop codes read base-class display fields, so they return a
                // value for any device type.
                case "VOLTAGEDROP":
                    retVal = wrkInfo.DispDroppedVoltage;
                    break;

                case "VOLTAGEDROPPERCENTAGE":
                    retVal = wrkInfo.DispRouteVoltageDropPercentage;
                    
                    break;
                default:break;
            }
           
            return retVal;
        }

        /// <summary>
        /// 計算条件：発電機定格電流算出処理
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="condition">発電機定格電流算出する</param>
        /// <returns>見直しの有無</returns>
        private ClsResult CalcRatedCurrent(string deviceKey, ClsRatedCurrentCalc condition)
        {
            // Computes a generator's rated current from the voltage and capacity read from the
            // same device.
            ClsResult result = new ClsResult();

            if (condition != null)
            {
                ClsPartConditionItem currentId = condition.RatedCurrent;
                ClsPartConditionItem voltId = condition.Voltage;
                ClsPartConditionItem capaId = condition.Capa;

                // 定格電圧取得
                string voltage = string.Empty;
                GetDeviceProperty(deviceKey, voltId.Id, voltId.SubId, out voltage);
                // 定格容量取得
                string capacity = string.Empty;
                GetDeviceProperty(deviceKey, capaId.Id, capaId.SubId, out capacity);

                // 定格電流算出
                string ratedCurrent = string.Empty;
                // If either input fails the decimal check, an empty rated current is written and
                // passed on. The "0" format rounds to a whole number, so a computed 173.2 becomes
                // "173".
                if (ClsCalculation.IsEnableToDecimal(voltage) && ClsCalculation.IsEnableToDecimal(capacity))
                {
                    ratedCurrent = ClsCalculation.CalcGeneratorRatedCurrent(voltage, capacity).ToString("0");
                }

                // The value is written before ExecuteAllConditions runs, so any condition run for
                // the rated current reads the new value from the device.
                UpdateDeviceProperty(deviceKey, currentId.Id, currentId.SubId, ratedCurrent, false);
                ExecuteAllConditions(deviceKey, currentId.Id, currentId.SubId, ratedCurrent);
            }
            return result;
        }
    }
}
