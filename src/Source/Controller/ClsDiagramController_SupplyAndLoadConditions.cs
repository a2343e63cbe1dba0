/*
 * Evaluates property conditions for devices in the single-line diagram: interlocked option
 * switches, transformer primary voltage propagation, source impedance, transformer secondary
 * current, and motor, load and inrush current lookups. Most handlers follow the same pattern: read
 * inputs with GetDeviceProperty, compute with ClsCalculation or look the value up through
 * mDataController, write the result with UpdateDeviceProperty, then call ExecuteAllConditions so
 * dependent conditions run on the new value. A handler with no input to read leaves the written
 * value as an empty string. All handlers share the project's ModuleMap for device lookup, and
 * several record pass or fail on the device with UpdateAlertWithResult. Because each write is
 * followed by ExecuteAllConditions, one handler can trigger a chain of further handlers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.ViewModel;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// 単線図コントローラクラス
    /// </summary>
    public partial class ClsDiagramController
    {
        /// <summary>
        /// Interlockの処理を実施する
        /// 処理結果が取得できない場合は内部エラーが返却される
        /// </summary>
        private ClsResult ExecuteInterLock(string deviceKey, string targetId, string targetSubId)
        {
            // The result starts as a fresh ClsResult and is returned unchanged on the no-op path
            // below. Null ids are the only inputs rejected as an internal error.
            ClsResult result = new ClsResult();
            if (targetId == null || targetSubId == null)
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return result;
            }
            // The device is looked up by key and its current property for targetId is fetched.
            // Both are used to decide whether the selected sub ID actually changed.
            ClsDeviceInfo device = this.mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            ClsPropertyInfo computeProperty = device.GetProperty(targetId);
            // Nothing is rebuilt when the device has no property with this ID, or when its current
            // sub ID already equals the requested one. This keeps a repeated selection from
            // resetting values or re-running conditions.
            if( computeProperty == null || computeProperty.SubID.Equals(targetSubId) )
            {
                return result;
            }
            ClsPartsParameterModel partsModel = null;
            // Loads the parameter template for this device's Type and SubType. On any non-success
            // code the progress view is advanced and the device is left untouched.
            result = this.mDataController.GetPartsParameter(device.Type, device.SubType, out partsModel);
            if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                this.mPartsParameterViewModel.UpdateProgress();
                return result;
            }
            // The template tree is used as scratch space. The device's current values are copied
            // onto matching entries here, edited below, and finally copied back as the device's
            // complete property list.
            ClsPartsParameterTree tree = partsModel.GetPartsParameterTree();
            // Changing the installation method of a low-voltage cable takes its own path, because
            // properties tied to the installation method must not keep the device's old values.
            if( device.Type == E_DEVICE_TYPES.E_LV_CABLE && targetId == "INSTALLATIONMETHOD" )
            {
                // 低圧ケーブルの施設方法選択時に、施設環境と接地に関するプロパティを設定値から取得
                foreach (var propertyInfo in device.Properties)
                {
                    // Find returns null when the template has no entry with this ID. Such a device
                    // property is not carried over, since the list is rebuilt only from the tree.
                    ClsPartsParameterInfo parameterInfo = tree.PartsParameterList.Find(s => s.Id == propertyInfo.ID);

                    // 低圧ケーブルの施設方法により、連動する条件部が存在するID
                    if (ClsCommon.C_CABLE_INSTALLATION_ID_LIST.Contains(propertyInfo.ID))
                    {
                        // 空中気温のみユーザー入力値に上書きされる
                        if (propertyInfo.ID == "AMBIENTTEMPERATURE")
                        {
                            parameterInfo.SubId  = propertyInfo.SubID;
                            parameterInfo.Value = this.mNewProjectInfo.ProjectParam.LVcableTemperature;
                        }
                    }
                    else
                    {
                        // Properties outside the installation list keep the device's current sub
                        // ID and value when the template has a matching entry.
                        if (parameterInfo != null)
                        {
                            parameterInfo.SubId  = propertyInfo.SubID;
                            parameterInfo.Value = propertyInfo.Value;
                        }
                    }
                    
                }
            }
            else
            {
                // 汎用的なプロパティ取得
                foreach (var propertyInfo in device.Properties)
                {
                    // For every other device or property change, each device property with a
                    // matching template entry copies its sub ID and value into the tree.
                    ClsPartsParameterInfo parameterInfo = tree.PartsParameterList.Find(s => s.Id == propertyInfo.ID);
                    if (parameterInfo != null)
                    {
                        parameterInfo.SubId  = propertyInfo.SubID;
                        parameterInfo.Value = propertyInfo.Value;
                    }
                }
            }

            // Locates the changed entry and the option whose Subid equals the requested sub ID,
            // then switches the entry to that option. Its value is then reinitialised according to
            // the control type.
            int targetIndex = tree.PartsParameterList.FindIndex(s => s.Id == targetId);
            ClsPartsParameterInfo partsParameterInfo = tree.PartsParameterList[targetIndex];
            ClsPartsParameterOption partsOption = partsParameterInfo.Options.Find(s => s.Subid == targetSubId);
            partsParameterInfo.SubId  = partsOption.Subid;
            // デバイスプロパティとサブIDの紐付け取得し、値の初期化を補正する
            if (partsParameterInfo.Type != E_CONTROL_TYPE.E_TYPE_LABEL)
            {
                switch (device.Type)
                {
                    case E_DEVICE_TYPES.E_LV_CABLE:
                        ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                        if (partsParameterInfo.Id == "CROSSSECTIONAREA")
                        {
                            partsParameterInfo.Value = lvCableInfo.SectionArea;
                        }
                        else if (partsParameterInfo.Id == "NUMBEROFWIRES")
                        {
                            partsParameterInfo.Value = lvCableInfo.NumberOfWires;
                        }
                        else if (partsParameterInfo.Id == "BUSBARSIZE")
                        {
                            partsParameterInfo.Value = lvCableInfo.BusbarSize;
                        }
                        else if (partsParameterInfo.Id == "BUSDUCTSIZE")
                        {
                            partsParameterInfo.Value = lvCableInfo.BusductSize;
                        }
                        else if (partsParameterInfo.Id.Equals("NEUTRALRATIOSETTINGS"))
                        {
                            partsParameterInfo.Value = lvCableInfo.NeutralSectionAreaRatioSettings;
                        }
                        else if (partsParameterInfo.Id.Equals("TYPEFORN"))
                        {
                            partsParameterInfo.Value = lvCableInfo.CableTypeOfNeutralCable;
                        }
                        else if (partsParameterInfo.Id.Equals("CONDUCTORMATERIALOFN"))
                        {
                            partsParameterInfo.Value = lvCableInfo.ConductorMaterialOfNeutralCable;
                        }
                        else if (partsParameterInfo.Id.Equals("CROSSSECTIONAREAFORN"))
                        {
                            partsParameterInfo.Value = lvCableInfo.SectionAreaOfNeutralCable;
                        }
                        else if (partsParameterInfo.Id.Equals("NUMBEROFWIRESFORN"))
                        {
                            partsParameterInfo.Value = lvCableInfo.NumberOfWiresOfNeutralCable;
                        }
                        else if (partsParameterInfo.Id.Equals("BUSBARSIZEFORN"))
                        {
                            partsParameterInfo.Value = lvCableInfo.BusbarSizeOfNeutralCable;
                        }
                        else if (partsParameterInfo.Id.Equals("RESISTANCEPERMETERFORN"))
                        {
                            partsParameterInfo.Value = lvCableInfo.ResistancePerMeterOfNeutralCable;
                        }
                        else if (partsParameterInfo.Id.Equals("RESISTANCEFORN"))
                        {
                            partsParameterInfo.Value = lvCableInfo.ResistanceOfNeutralCable;
                        }
                        else if (partsParameterInfo.Id.Equals("REACTANCEPERMETERFORN"))
                        {
                            partsParameterInfo.Value = lvCableInfo.ReactancePerMeterOfNeutralCable;
                        }
                        else if (partsParameterInfo.Id.Equals("REACTANCEFORN"))
                        {
                            partsParameterInfo.Value = lvCableInfo.ReactanceOfNeutralCable;
                        }
                        else
                        {
                            partsParameterInfo.Value = partsOption.DefaultValue;
                        }
                        break;
                    default:
                        partsParameterInfo.Value = partsOption.DefaultValue;
                        break;
                }
            }
            else
            {
                // Label controls start from the candidate at Defaultidx. A device-held value then
                // replaces it only in the cases listed per device type below.
                partsParameterInfo.Value = partsOption.Candidates[partsOption.Defaultidx].Value;
                switch (device.Type)
                {
                    // For a breaker, MODELNAME uses the device's ModelName only when a model list
                    // exists. NUMBEROFPOLES uses the device's value only when it appears among the
                    // option's candidates. For example, with candidates "3" and "4", a device
                    // value of "2" leaves the default candidate.
                    case E_DEVICE_TYPES.E_BREAKER:
                        if (partsParameterInfo.Id == "MODELNAME")
                        {
                            ClsBreakerInfo breakerInfo = device as ClsBreakerInfo;
                            if (breakerInfo != null && breakerInfo.ModelList != null)
                            {
                                partsParameterInfo.Value = breakerInfo.ModelName;
                            }
                        }
                        else if (partsParameterInfo.Id == "NUMBEROFPOLES")
                        {
                            ClsBreakerInfo breakerInfo = device as ClsBreakerInfo;
                            if (partsOption.Candidates.Find(target => target.Value == breakerInfo.NumberOfPoles) != null )
                            {
                                partsParameterInfo.Value = breakerInfo.NumberOfPoles;
                            }
                        }
                        break;
                    // A coupling follows the same MODELNAME and NUMBEROFPOLES rules as a breaker.
                    case E_DEVICE_TYPES.E_COUPLING:
                        if (partsParameterInfo.Id == "MODELNAME")
                        {
                            ClsCouplingInfo couplingInfo = device as ClsCouplingInfo;
                            if (couplingInfo != null && couplingInfo.ModelList != null)
                            {
                                partsParameterInfo.Value = couplingInfo.ModelName;
                            }
                        }
                        else if (partsParameterInfo.Id == "NUMBEROFPOLES")
                        {
                            ClsCouplingInfo couplingInfo = device as ClsCouplingInfo;
                            if (partsOption.Candidates.Find(target => target.Value == couplingInfo.NumberOfPoles) != null )
                            {
                                partsParameterInfo.Value = couplingInfo.NumberOfPoles;
                            }
                        }
                        break;
                    // For a low-voltage cable, list-backed fields such as section area, wire
                    // count, busbar size and busduct size override the default only when their
                    // list is non-null. NUMBEROFPOLES must match a candidate. The neutral-cable
                    // fields override only when the value itself is non-null.
                    case E_DEVICE_TYPES.E_LV_CABLE:
                        if (partsParameterInfo.Id == "CROSSSECTIONAREA")
                        {
                            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                            if (lvCableInfo != null && lvCableInfo.SectionAreaList != null )
                            {
                                partsParameterInfo.Value = lvCableInfo.SectionArea;
                            }
                        }
                        else if (partsParameterInfo.Id == "NUMBEROFWIRES")
                        {
                            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                            if (lvCableInfo != null && lvCableInfo.NumberOfWiresList != null )
                            {
                                partsParameterInfo.Value = lvCableInfo.NumberOfWires;
                            }
                        }
                        else if (partsParameterInfo.Id == "NUMBEROFPOLES")
                        {
                            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                            if (partsOption.Candidates.Find(target => target.Value == lvCableInfo.NumberOfPoles) != null )
                            {
                                partsParameterInfo.Value = lvCableInfo.NumberOfPoles;
                            }
                        }
                        else if (partsParameterInfo.Id == "BUSBARSIZE")
                        {
                            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                            if (lvCableInfo != null && lvCableInfo.BusbarSizeList != null )
                            {
                                partsParameterInfo.Value = lvCableInfo.BusbarSize;
                            }
                        }
                        else if (partsParameterInfo.Id == "BUSDUCTSIZE")
                        {
                            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                            if (lvCableInfo != null && lvCableInfo.BusductSizeList != null )
                            {
                                partsParameterInfo.Value = lvCableInfo.BusductSize;
                            }
                        }
                        else if (partsParameterInfo.Id.Equals("TYPEFORN"))
                        {
                            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                            if (lvCableInfo != null && lvCableInfo.CableTypeOfNeutralCable != null)
                            {
                                partsParameterInfo.Value = lvCableInfo.CableTypeOfNeutralCable;
                            }
                        }
                        else if (partsParameterInfo.Id.Equals("CONDUCTORMATERIALOFN"))
                        {
                            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                            if (lvCableInfo != null && lvCableInfo.ConductorMaterialOfNeutralCable != null)
                            {
                                partsParameterInfo.Value = lvCableInfo.ConductorMaterialOfNeutralCable;
                            }
                        }
                        else if (partsParameterInfo.Id.Equals("CROSSSECTIONAREAFORN"))
                        {
                            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                            if (lvCableInfo != null && lvCableInfo.SectionAreaOfNeutralCable != null)
                            {
                                partsParameterInfo.Value = lvCableInfo.SectionAreaOfNeutralCable;
                            }
                        }
                        else if (partsParameterInfo.Id.Equals("NUMBEROFWIRESFORN"))
                        {
                            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                            if (lvCableInfo != null && lvCableInfo.NumberOfWiresOfNeutralCable != null)
                            {
                                partsParameterInfo.Value = lvCableInfo.NumberOfWiresOfNeutralCable;
                            }
                        }
                        else if (partsParameterInfo.Id.Equals("BUSBARSIZEFORN"))
                        {
                            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
                            if (lvCableInfo != null && lvCableInfo.BusbarSizeOfNeutralCable != null)
                            {
                                partsParameterInfo.Value = lvCableInfo.BusbarSizeOfNeutralCable;
                            }
                        }
                        break;
                    case E_DEVICE_TYPES.E_MV_COMPONENT:
                        // プロパティを初期化することで、計算条件を再度実行させる
                        ClsMVComponent mvComponent = device as ClsMVComponent;
                        // Only a successful cast to ClsMVComponent gets its relay information
                        // replaced. Other devices filed under this type keep theirs.
                        if ( mvComponent != null)
                        {
                            mvComponent.RelayInfo = new ClsRelayInfo();
                        }
                        break;
                }
            }
            // The old properties are copied before ClearProperties. This lets Locked flags be
            // carried over and changed values be detected.
            List<ClsPropertyInfo> beforePropertyInfo = new List<ClsPropertyInfo>(device.Properties);
            device.ClearProperties();
            foreach (ClsPartsParameterInfo parameterInfo in tree.PartsParameterList)
            {
                ClsPropertyInfo setPropertyInfo = new ClsPropertyInfo();
                setPropertyInfo.ID = parameterInfo.Id;
                setPropertyInfo.SubID = parameterInfo.SubId;
                setPropertyInfo.Value = parameterInfo.Value;

                // Locked is inherited only when an old property matches on both ID and sub ID, so
                // an entry whose option changed keeps the new property's default. Separately, the
                // check below matches on ID alone, so any entry whose value differs from the old
                // one is queued for re-evaluation even if its sub ID also changed.
                if(beforePropertyInfo.Exists(info => info.ID == parameterInfo.Id && info.SubID == parameterInfo.SubId))
                {
                    setPropertyInfo.Locked = beforePropertyInfo.Find(info => info.ID == parameterInfo.Id && info.SubID == parameterInfo.SubId).Locked;
                }
                device.AddProperty(setPropertyInfo);

                // プロパティの値が初期化された場合、プロパティを更新する
                if (beforePropertyInfo.Exists(info => info.ID == parameterInfo.Id && !info.Value.Equals(parameterInfo.Value)))
                {
                    // 値変更時の条件を再評価させるため、設定されたプロパティを更新リストに入れる
                    device.UpdateProperty(setPropertyInfo);
                }
            }

            // 設定したプロパティが更新リストに入っていない場合、入れる
            ClsPropertyInfo propertyInfoToUpdate = device.GetProperty(targetId);
            device.UpdateProperty(propertyInfoToUpdate);
            // Cascades conditions starting from the changed property, using the value chosen for
            // it above.
            this.ExecuteAllConditions(deviceKey, targetId, targetSubId, partsParameterInfo.Value);
            return result;
        }

        /// <summary>
        /// Interlockの処理を実施する
        /// 処理結果が取得できない場合は内部エラーが返却される
        /// </summary>
        private ClsResult ExecuteInterLock(string deviceKey, ClsParamInterlockCondition condition)
        {
            // The condition's DispItem supplies the ID and sub ID to switch to. A null condition
            // is reported as an internal error without touching the device.
            ClsResult result = new ClsResult();
            if (condition == null)
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return result;
            }
            ClsPartConditionItem dispItem = condition.DispItem;
            string targetId = dispItem.Id;
            string targetSubId = dispItem.SubId;
            result = this.ExecuteInterLock(deviceKey, targetId, targetSubId);
            return result;
        }

        /// <summary>
        /// パーツのシステム選択を変更する
        /// </summary>
        /// <param name="deviceKey">対象のデバイスKey</param>
        /// <param name="condtion">条件</param>
        /// <returns>結果</returns>
        private ClsResult SetShapeId(string deviceKey, ClsShapeCondition condtion)
        {
            // Changes the device's shape ID to the condition's ItemParam and raises
            // isDiagramUpdateRequest. A null condition does nothing, and the fresh result is
            // returned either way.
            ClsResult result = new ClsResult();

            // データ取得
            if (condtion != null)
            {
                string shapeId = condtion.ShapeID.ItemParam;
                this.ChangeShapeId(deviceKey, shapeId);
                this.isDiagramUpdateRequest = true;
            }

            return result;
        }

        /// <summary>
        /// 2巻線変圧器、または3巻線変圧器の一次電圧を設定する
        /// </summary>
        /// <param name="deviceKey">デバイスKey</param>
        /// <param name="value">値</param>
        /// <param name="condition">条件設定</param>
        /// <returns>結果</returns>
        private ClsResult SetSourcePrimaryVoltage(string deviceKey, string value, ClsSourcePrimaryVoltageSet condition)
        {
            // Copies a primary voltage to transformers found from this device. A value that is not
            // a decimal is written as an empty string, which clears the transformers' property.
            ClsResult result = new ClsResult();
            if (condition != null)
            {
                ClsPartConditionItem myWindow = condition.PrimaryVolt;
                string primaryVoltage = string.Empty;
                if (ClsCalculation.IsEnableToDecimal(value))
                {
                    primaryVoltage = value;
                }
                // Every transformer key returned here is updated and its conditions re-run,
                // whether or not its value changes. This differs from
                // SetTransformerPrimaryVoltage, which skips transformers whose value already
                // matches.
                List<string> trans = this.GetNearDestByDeviceType(deviceKey, E_DEVICE_TYPES.E_TRANSFORMER);
                foreach (var destKey in trans)
                {
                    this.UpdateDeviceProperty(destKey, myWindow.Id, myWindow.SubId, primaryVoltage, false);
                    this.ExecuteAllConditions(destKey, myWindow.Id, myWindow.SubId, primaryVoltage);
                }
            }
            return result;
        }

        /// <summary>
        /// 電源側電源インピーダンス計算
        /// </summary>
        /// <param name="deviceKey"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        private ClsResult CalcSouceImpedance(string deviceKey, ClsSourceImpedanceCalc condition)
        {
            // The reference capacity comes from system settings rather than the device. The source
            // short-circuit capacity and reactance are read from the device properties named by
            // the condition.
            ClsResult result = new ClsResult();
            if (condition != null)
            {
                ClsPartConditionItem myWindow = condition.Impedance;
                ClsPartConditionItem srcShortCapaWindow = condition.ShortCapa;
                ClsPartConditionItem srcReactanceWindow = condition.Reactance;
                string referenceCapacity = string.Empty;
                string srcShortCircuitCapa = string.Empty;
                string srcReasctance = string.Empty;
                decimal referenceCapacityTemp = this.mDataController.SystemSettings.ReferenceCapacity;
                referenceCapacity = referenceCapacityTemp.ToString();
                this.GetDeviceProperty(deviceKey, srcShortCapaWindow.Id, srcShortCapaWindow.SubId, out srcShortCircuitCapa);
                this.GetDeviceProperty(deviceKey, srcReactanceWindow.Id, srcReactanceWindow.SubId, out srcReasctance);
                string impedance = string.Empty;
                // The impedance is computed only when both device inputs parse as decimals.
                // Otherwise an empty string is written, which still cascades through
                // ExecuteAllConditions.
                if (ClsCalculation.IsEnableToDecimal(srcShortCircuitCapa) && ClsCalculation.IsEnableToDecimal(srcReasctance))
                {
                    // The "0.###" format keeps at most three decimals and drops trailing zeros, so
                    // 1.23456 becomes "1.235" and 2.500 becomes "2.5".
                    impedance = ClsCalculation.CalcSourceImpedance( referenceCapacity, srcShortCircuitCapa, srcReasctance ).ToString("0.###");
                }
                this.UpdateDeviceProperty(deviceKey, myWindow.Id, myWindow.SubId, impedance, false);
                this.ExecuteAllConditions(deviceKey, myWindow.Id, myWindow.SubId, impedance);
            }
            return result;
        }

        /// <summary>
        /// 2巻線変圧器、または3巻線変圧器の一次電圧を設定する
        /// </summary>
        /// <param name="deviceKey"></param>
        /// <param name="value"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        private ClsResult SetTransformerPrimaryVoltage(string deviceKey, string value, ClsTransformerPrimaryVoltageSet condition)
        {
            // Propagates a primary voltage to transformers found from this device. Non-decimal
            // input becomes an empty string.
            ClsResult result = new ClsResult();
            if (condition != null)
            {
                ClsPartConditionItem myWindow = condition.PrimaryVolt;
                string primaryVoltage = string.Empty;
                if (ClsCalculation.IsEnableToDecimal(value))
                {
                    primaryVoltage = value;
                }
                List<string> trans = this.GetNearDestByDeviceType(deviceKey, E_DEVICE_TYPES.E_TRANSFORMER);
                foreach (var destKey in trans)
                {
                    var device = this.mNewProjectInfo.ModuleMap.GetDevice(destKey);
                    // null チェック
                    if (device != null && device.GetProperty(myWindow.Id) != null && primaryVoltage != device.GetProperty(myWindow.Id).Value)
                    {
                        this.UpdateDeviceProperty(destKey, myWindow.Id, myWindow.SubId, primaryVoltage, false);
                        this.ExecuteAllConditions(destKey, myWindow.Id, myWindow.SubId, primaryVoltage);
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// 2巻線変圧器の負荷二次電圧計算
        /// </summary>
        /// <param name="deviceKey">デバイスKey</param>
        /// <param name="condition">処理条件</param>
        /// <returns>結果</returns>
        private ClsResult CalcTransformerSecondaryVoltage(string deviceKey, ClsSecondaryCurrentCalc condition)
        {
            // Computes the load current from the device's capacity and secondary voltage
            // properties, and writes it to the condition's SecondaryCurrent item rather than to
            // the voltage item.
            ClsResult result = new ClsResult();
            if (condition != null)
            {
                ClsPartConditionItem myWindow = condition.SecondaryVolt;
                ClsPartConditionItem capaWindow = condition.TransCapa;
                ClsPartConditionItem currentWindow = condition.SecondaryCurrent;
                string secondaryVoltage = string.Empty;
                string transCapa = string.Empty;
                this.GetDeviceProperty(deviceKey, capaWindow.Id, capaWindow.SubId, out transCapa);
                this.GetDeviceProperty(deviceKey, myWindow.Id, myWindow.SubId, out secondaryVoltage);
                string loadCurrent = string.Empty;
                // The current is computed only when both inputs parse as decimals. Otherwise an
                // empty string is written.
                if (ClsCalculation.IsEnableToDecimal(transCapa) && ClsCalculation.IsEnableToDecimal(secondaryVoltage))
                {
                    // The "0" format rounds to a whole number, so 12.6 becomes "13".
                    loadCurrent = ClsCalculation.CalcTransformerSecondaryCurrent( secondaryVoltage, transCapa ).ToString("0");
                }
                this.UpdateDeviceProperty(deviceKey, currentWindow.Id, currentWindow.SubId, loadCurrent, false);
                this.ExecuteAllConditions(deviceKey, currentWindow.Id, currentWindow.SubId, loadCurrent);
            }
            return result;
        }

        /// <summary>
        /// トランスの二次電流チェック
        /// </summary>
        /// <param name="deviceKey">デバイスKey</param>
        /// <param name="condition">条件設定</param>
        private ClsResult CheckSecondaryCurrent(string deviceKey, ClsSecondaryCurrentChk condition)
        {
            // Checks that the load fed from each selected transformer or generator does not exceed
            // its capacity, and sets or clears the secondary-current alert on each one.
            ClsResult result = new ClsResult();
            if (condition != null)
            {
                //押し当てがyamlで定義されていない場合とnullを許容するようにしたのは、
                //複数のパーティのフォルダに情報が入っていた場合、条件配列から要素の数だけ本処理が呼ばれることによる。誤りではない。
                ClsPartConditionItem currentWindow1 = condition.LoadCurrent;
                ClsPartConditionItem currentWindow2 = condition.LoadCurrent2;
                ClsPartConditionItem fullLoadCurrentWindow2 = condition.SecondaryCurrent;
                ClsPartConditionItem primaryVoltageWindow = condition.PrimaryVoltage;
                ClsPartConditionItem secondaryVoltageWindow = condition.SecondaryVoltege;
                ClsPartConditionItem genRatedCurrrentWindow = condition.RatedCurrent;
                List<string> targetKeys = new List<string>();
                ClsDeviceInfo currentDevice = this.mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
                ClsDeviceInfo destDevice = null;
                // A transformer or generator with no zero-impedance conductor downstream checks
                // only itself. If it has one, the first such conductor is used, and every
                // transformer or generator feeding that conductor is checked. Any other device
                // type checks the transformers and generators feeding the device itself.
                if (currentDevice.Type == E_DEVICE_TYPES.E_TRANSFORMER || currentDevice.Type == E_DEVICE_TYPES.E_GENERATOR)
                {
                    List<ClsDeviceInfo> srcZeroImpCon = currentDevice.GetDestDevices(E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR);
                    if (srcZeroImpCon == null || srcZeroImpCon.Count == 0)
                    {
                        targetKeys.Add(currentDevice.DeviceKey);
                    }
                    else
                    {
                        destDevice = srcZeroImpCon.FirstOrDefault();
                    }
                }
                else
                {
                    destDevice = currentDevice;
                }
                if (destDevice != null)
                {
                    List<E_DEVICE_TYPES> types = new List<E_DEVICE_TYPES> {E_DEVICE_TYPES.E_TRANSFORMER, E_DEVICE_TYPES.E_GENERATOR };
                    foreach (var src in destDevice.GetSrcDevices(types))
                    {
                        targetKeys.Add(src.DeviceKey);
                    }
                }

                foreach (string trans in targetKeys)
                {
                    bool validateResuslt = true;
                    string fullLoadCurrent = string.Empty;
                    decimal loadCurrent;
                    loadCurrent = 0;
                    decimal fullLoadCurrent2;
                    // Capacity source: if the checked device feeds a zero-impedance conductor, the
                    // total supply current of that conductor's parent module is used. Otherwise a
                    // transformer uses its SecondaryCurrent item, and a generator uses the value
                    // read from its RatedCurrent item.
                    ClsDeviceInfo currentDevices = this.mNewProjectInfo.ModuleMap.GetDevice(trans);
                    List<ClsDeviceInfo> srczero = currentDevices.GetDestDevices(E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR);
                    if (0 < srczero.Count)
                    {
                        ClsModuleInfo module = srczero.FirstOrDefault().ParentModule;
                        fullLoadCurrent = this.mModelMapEx.GetTotalSupplyCurrentInArea(module).ToString();
                    }
                    else if (currentDevices.Type == E_DEVICE_TYPES.E_TRANSFORMER)
                    {
                        this.GetDeviceProperty(trans, fullLoadCurrentWindow2.Id, fullLoadCurrentWindow2.SubId
                        , out fullLoadCurrent);
                    }
                    else if( currentDevices.Type == E_DEVICE_TYPES.E_GENERATOR)
                    {
                        fullLoadCurrent = ((ClsGeneratorInfo)currentDevices).RatedCurrent;
                        this.GetDeviceProperty(trans, genRatedCurrrentWindow.Id, genRatedCurrrentWindow.SubId, out fullLoadCurrent);
                    }

                    // An unparsable capacity fails the check immediately, and no loads are summed.
                    if (!decimal.TryParse(fullLoadCurrent, out fullLoadCurrent2))
                    {
                        validateResuslt = false;
                    }
                    else
                    {
                        List<string> destLdRelDevKey = new List<string>();
                        List<string> destLdRelMvKey = new List<string>();

                        // Sums the loads of the general loads, motors and transformers returned
                        // for this device.
                        destLdRelDevKey.AddRange(this.GetNearDestByDeviceType(trans, E_DEVICE_TYPES.E_GENERAL_LOAD));
                        destLdRelDevKey.AddRange(this.GetNearDestByDeviceType(trans, E_DEVICE_TYPES.E_MOTOR));
                        destLdRelDevKey.AddRange(this.GetNearDestByDeviceType(trans, E_DEVICE_TYPES.E_TRANSFORMER));
                        foreach (string destKey in destLdRelDevKey)
                        {
                            string conLoadCurrent = string.Empty;
                            decimal currentTemp = 0;
                            E_DEVICE_TYPES destType = this.mNewProjectInfo.ModuleMap.GetDevice(destKey).Type;
                            switch (destType)
                            {
                                case E_DEVICE_TYPES.E_GENERAL_LOAD:
                                    this.GetDeviceProperty(destKey, currentWindow1.Id, currentWindow1.SubId
                                    , out conLoadCurrent);
                                    break;
                                case E_DEVICE_TYPES.E_MOTOR:
                                    this.GetDeviceProperty(destKey, currentWindow1.Id, currentWindow1.SubId
                                    , out conLoadCurrent);
                                    break;
                                // A downstream transformer contributes its primary-side current,
                                // computed from its own full-load secondary current and its
                                // primary and secondary voltages. If any of the three fails to
                                // parse, the check fails, and its empty load string then stops the
                                // loop below.
                                case E_DEVICE_TYPES.E_TRANSFORMER:
                                    string conFullCurrent = string.Empty;
                                    string conVp = string.Empty;
                                    string conVs = string.Empty;
                                    decimal conFullCurrent2 = 0;
                                    decimal conVp2 = 0;
                                    decimal conVs2 = 0;
                                    this.GetDeviceProperty(destKey, fullLoadCurrentWindow2.Id, fullLoadCurrentWindow2.SubId
                                    , out conFullCurrent);
                                    this.GetDeviceProperty(destKey, primaryVoltageWindow.Id, primaryVoltageWindow.SubId
                                    , out conVp);
                                    this.GetDeviceProperty(destKey, secondaryVoltageWindow.Id, secondaryVoltageWindow.SubId
                                    , out conVs);
                                    if (!decimal.TryParse(conFullCurrent, out conFullCurrent2) || !decimal.TryParse(conVp, out conVp2) || !decimal.TryParse(conVs, out conVs2))
                                    {
                                        validateResuslt = false;
                                    }
                                    else
                                    {
                                        conLoadCurrent = ClsCalculation.CalcTransformerPrimaryCurrent(conVp, conVs, conFullCurrent ).ToString();
                                    }
                                    break;
                            }
                            // The first load whose current cannot be parsed fails the check and
                            // stops the summing. Loads that follow it are not added.
                            if (!decimal.TryParse(conLoadCurrent, out currentTemp))
                            {
                                validateResuslt = false;
                                break;
                            }
                            else
                            {
                                loadCurrent = decimal.Add(loadCurrent, currentTemp);
                            }
                        }
                    }
                    // FALSE ===《 トランスパーティ後方にある負荷の計算結果の合計値 》 ＞ 《 Trans の 全負荷時二次電流Value 》
                    bool validateResult = validateResuslt && !(decimal.Compare(loadCurrent, fullLoadCurrent2) > 0);
                    if (this.mNewProjectInfo.ModuleMap.GetDevice(trans) != null)
                    {
                        // The alert is updated on every checked device, not only on the device
                        // whose condition triggered this method.
                        this.mNewProjectInfo.ModuleMap.GetDevice(trans).UpdateAlertWithResult(validateResult, E_PROPERTY_ALERT_KIND.E_TRANS_SECONDARY_CURRENT_CHK_FAILED);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 2巻線変圧器、または3巻線の変圧器のインピーダンスとX/R値を求め、設定する
        /// </summary>
        /// <param name="deviceKey">デバイスKey</param>
        /// <param name="value">値</param>
        /// <param name="condition">条件設定</param>
        /// <returns>結果</returns>
        private ClsResult SetImpedanceAndXr(string deviceKey, string value, ClsImpedanceXR condition)
        {
            // Looks up the transformer impedance and reactance for the given value from the
            // database. A value that is not a decimal skips the lookup and is reported as an
            // internal error.
            ClsResult result = new ClsResult();
            if (condition != null)
            {
                ClsPartConditionItem myImpedance = condition.Impedance;
                ClsPartConditionItem reactanceWindow = condition.Reactance;
                string myImpedanceValue = string.Empty;
                string reactanceValue = string.Empty;
                if (ClsCalculation.IsEnableToDecimal(value))
                {
                    result = this.mDataController.GetTransformerImpedanceXr(value, out myImpedanceValue, out reactanceValue);
                }
                else
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                }
                // The success, not-found and internal-error codes pass through unchanged. Any
                // other code is reported as a database access failure.
                switch (result.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR:
                        break;
                    default:
                        result.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE;
                        break;
                }
                // Both properties are written and cascaded even after a failure, using whatever
                // the lookup returned through its out parameters, or empty strings if no lookup
                // was made.
                this.UpdateDeviceProperty(deviceKey, myImpedance.Id, myImpedance.SubId, myImpedanceValue, false);
                this.UpdateDeviceProperty(deviceKey, reactanceWindow.Id, reactanceWindow.SubId, reactanceValue, false);
                this.ExecuteAllConditions(deviceKey, myImpedance.Id, myImpedance.SubId, myImpedanceValue);
                this.ExecuteAllConditions(deviceKey, reactanceWindow.Id, reactanceWindow.SubId, reactanceValue);
            }
            bool validateResult = result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS;
            // Runs even when the condition is null. It raises the impedance alert for any result
            // other than success and clears it on success.
            this.mNewProjectInfo.ModuleMap.GetDevice(deviceKey).UpdateAlertWithResult(validateResult, E_PROPERTY_ALERT_KIND.E_TRANS_IMPEDANCE_GET_FAILED);

            return result;
        }

        /// <summary>
        /// モータの負荷電流を計算して設定する
        /// </summary>
        /// <param name="deviceKey">デバイスKey</param>
        /// <param name="condition">条件設定</param>
        /// <returns>結果</returns>
        private ClsResult SetMotorLoadCurrent(string deviceKey, ClsMotorLoadCurrentSet condition)
        {
            // Looks up the motor load current from the database using the secondary voltage, start
            // system and output properties.
            ClsResult result = new ClsResult();
            if (condition != null)
            {
                ClsPartConditionItem myLoadCurrent = condition.LoadCurrent;
                ClsPartConditionItem startSystemWindow = condition.StartSystem;
                ClsPartConditionItem outputWindow = condition.Output;
                ClsPartConditionItem secondaryVoltageWindow = condition.SecondaryVolt;
                string startSystemValue = string.Empty;
                this.GetDeviceProperty(deviceKey, startSystemWindow.Id, startSystemWindow.SubId, out startSystemValue);
                string outputValue = string.Empty;
                this.GetDeviceProperty(deviceKey, outputWindow.Id, outputWindow.SubId, out outputValue);
                string secondaryVoltageValue = string.Empty;
                this.GetDeviceProperty(deviceKey, secondaryVoltageWindow.Id, secondaryVoltageWindow.SubId, out secondaryVoltageValue);
                string myLoadCurrentValue = string.Empty;
                // All three inputs, including the start system value, must parse as decimals
                // before the lookup is attempted.
                if (ClsCalculation.IsEnableToDecimal(secondaryVoltageValue) && ClsCalculation.IsEnableToDecimal(startSystemValue)
                && ClsCalculation.IsEnableToDecimal(outputValue))
                {
                    result = this.mDataController.GetMotorLoadCurrent(secondaryVoltageValue, startSystemValue, outputValue, out myLoadCurrentValue);
                }
                else
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                }
                // This switch has no case for an internal error, so non-numeric inputs end up
                // reported as a database access failure. Only success and not-found codes keep
                // their own value.
                switch (result.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        break;
                    default:
                        result.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE;
                        break;
                }
                this.UpdateDeviceProperty(deviceKey, myLoadCurrent.Id, myLoadCurrent.SubId, myLoadCurrentValue, false);
                this.ExecuteAllConditions(deviceKey, myLoadCurrent.Id, myLoadCurrent.SubId, myLoadCurrentValue);
            }
            bool validateResult = result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS;
            // The motor alert is raised for any result other than success and cleared on success.
            this.mNewProjectInfo.ModuleMap.GetDevice(deviceKey).UpdateAlertWithResult(validateResult, E_PROPERTY_ALERT_KIND.E_MOTOR_LOAD_CURRENT_GET_FAILED);

            return result;
        }

        /// <summary>
        /// 一般負荷の定格電流を計算して設定する
        /// </summary>
        /// <param name="deviceKey">デバイスKey</param>
        /// <param name="loadCurrentId">全負荷時電流プロパティ値</param>
        /// <param name="loadCurrentSubId">全負荷時電流プロパティサブID</param>
        /// <param name="condition">条件設定</param>
        /// <returns>結果</returns>
        private ClsResult SetGeneralLoadRatedCurrent(string deviceKey, string loadCurrentId, string loadCurrentSubId, ClsGeneralLoadRatedCurrentSet condition)
        {
            // [一般負荷]
            // 前方救済する遮断器の定格電流(IB)に対して、負荷の定格電流(IDAT)を以下の通り設定する
            ClsResult result = new ClsResult();

            // 前方救済する遮断器を取得する
            List<string> breakerList = this.GetNearSourceByDeviceType(deviceKey, E_DEVICE_TYPES.E_BREAKER);
            // Without a breaker returned toward the source, nothing is computed and the result is
            // returned as created.
            if (breakerList == null || breakerList.Count == 0)
            {
                return result;
            }
            string loadCurrentValue;
            // The load current is read from the property named by loadCurrentId and
            // loadCurrentSubId, not from the condition.
            this.GetDeviceProperty(deviceKey, loadCurrentId, loadCurrentSubId, out loadCurrentValue);
            string loadSafetyValue, safetyFactorValue;
            // The safety factor is scaled by 100 and rounded to a whole number before being passed
            // as a string. For example, a factor of 1.25 becomes "125".
            decimal safetyFactor = this.mDataController.SystemSettings.LoadSaftyFactor * 100 ;
            loadSafetyValue = safetyFactor.ToString("0");
            safetyFactorValue = string.Empty;
            // If the load current is not a decimal, the computed value stays empty, and each
            // breaker's RatedCurrent is set to an empty string.
            if (ClsCalculation.IsEnableToDecimal(loadCurrentValue) && ClsCalculation.IsEnableToDecimal(loadSafetyValue))
            {
                safetyFactorValue = ClsCalculation.CalcGeneralLoadRatedCurrent(loadCurrentValue, loadSafetyValue).ToString("0.###");
            }
            // Each breaker returned gets the same value, and any key that does not resolve to a
            // ClsBreakerInfo is skipped.
            foreach (string breakerKey in breakerList)
            {
                ClsBreakerInfo breakerDevice = this.mNewProjectInfo.ModuleMap.GetDevice(breakerKey) as ClsBreakerInfo;
                if (breakerDevice != null)
                {
                    // RatedCurrent is assigned on the breaker object directly, so no
                    // UpdateDeviceProperty or ExecuteAllConditions call follows for the breakers.
                    breakerDevice.RatedCurrent = safetyFactorValue;
                }
            }
            return result;
        }

        /// <summary>
        /// 2巻線変圧器の突入電流を求め、設定する
        /// </summary>
        /// <param name="deviceKey">デバイスKey</param>
        /// <param name="capaId">容量プロパティID</param>
        /// <param name="capaSubId">容量プロパティサブID</param>
        /// <param name="condition">条件設定</param>
        /// <returns>結果</returns>
        private ClsResult SetFirstWavePeek(string deviceKey, string capaId, string capaSubId, ClsFirstWavePeekValueSet condition)
        {
            // Looks up the transformer inrush peak from the property named by capaId and
            // capaSubId, and writes it to the condition's FirstWave item.
            ClsResult result = new ClsResult();
            if (condition != null)
            {
                ClsPartConditionItem myfirstWave = condition.FirstWave;
                string firstWaveValue = string.Empty;
                this.GetDeviceProperty(deviceKey, capaId, capaSubId, out firstWaveValue);
                string myFirstWaveValue = string.Empty;
                // A non-decimal input skips the database lookup and is reported as an internal
                // error. Success, not-found and internal-error codes pass through, and any other
                // code becomes a database access failure.
                if (ClsCalculation.IsEnableToDecimal(firstWaveValue))
                {
                    result = this.mDataController.GetTransformerFirstWavePeekValue(firstWaveValue, out myFirstWaveValue);
                }
                else
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                }
                switch (result.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR:
                        break;
                    default:
                        result.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE;
                        break;
                }
                // The value is written and cascaded even after a failure, so a failed lookup still
                // triggers the dependent conditions.
                this.UpdateDeviceProperty(deviceKey, myfirstWave.Id, myfirstWave.SubId, myFirstWaveValue, false);
                this.ExecuteAllConditions(deviceKey, myfirstWave.Id, myfirstWave.SubId, myFirstWaveValue);
            }
            bool validateResult = result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS;
            // Runs even when the condition is null. It raises the inrush alert for any result
            // other than success and clears it on success.
            this.mNewProjectInfo.ModuleMap.GetDevice(deviceKey).UpdateAlertWithResult(validateResult, E_PROPERTY_ALERT_KIND.E_TRANS_FIRST_WAVE_GET_FAILED);

            return result;
        }
    }
}
