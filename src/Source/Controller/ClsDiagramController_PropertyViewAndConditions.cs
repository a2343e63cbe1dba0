/*
 * Builds property-grid rows for one device from its parts parameter tree, decides when a row may
 * show a lock button, rounds secondary voltages into two bands, and runs the conditions attached
 * to one device property. CreatePartsParamViewRecordList first copies the device's stored SubID
 * and Value into the tree's parameter entries. It then turns each visible entry into a view
 * record, filling choice lists from device-specific lists or from the chosen option's candidates,
 * and calls IsLockablePropertyStates only after those lists are filled. ExecuteAllConditions
 * records each device, ID and SubID triple in the shared TreatedList so a property already handled
 * is not run again. It then loads the parameter definitions for the device's type and subtype,
 * picks one definition, and hands each of its conditions to a handler chosen by the condition's
 * runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelroVia.Source.Common;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.View;

namespace TelroVia.Source.Controller
{
    public partial class ClsDiagramController
    {
        #region メソッド

        /// <summary>
        /// Returns one row per visible parameter entry in tree order, skipping an entry whose Id
        /// equals that of the previous visible entry. deviceInfo supplies the stored values, lock
        /// flags, device-specific candidate lists and the key used for lock and condition lookups.
        /// </summary>
        private List<ClsPartsParameterViewRecord> CreatePartsParamViewRecordList(ClsDeviceInfo deviceInfo, ClsPartsParameterTree parameterTree)
        {
            List<ClsPartsParameterViewRecord> retPartsParameterViewRecord = new List<ClsPartsParameterViewRecord>();
            ClsPartsParameterViewRecord record = new ClsPartsParameterViewRecord();
            ClsPropertyInfo info;
            // id and subID carry over between iterations, and id holds the Id of the last row
            // built so repeated consecutive entries can be dropped. Because id starts empty, the
            // first visible entry is kept unless its own Id is empty.
            string id = string.Empty;
            string subID = string.Empty;

            // The new list holds the same entry objects as the tree, so the sync loop below also
            // changes the tree's entries.
            List<ClsPartsParameterInfo> PartsParameterList = new List<ClsPartsParameterInfo>(parameterTree.PartsParameterList);

            // 部品パラメータ情報の内容を機器情報に同期する。
            foreach (ClsPartsParameterInfo target in PartsParameterList)
            {
                // Matching is by ID only. When the device holds the property, the entry takes the
                // device's SubID and Value, so the later option lookup and the row value follow
                // the device rather than the tree defaults. For example, an entry with SubId "1"
                // whose device property has SubID "2" is looked up as "2" below.
                ClsPropertyInfo foundDeviceInfo =
                    deviceInfo.Properties.Find(property => property.ID == target.Id);

                if (foundDeviceInfo != null)
                {
                    target.SubId = foundDeviceInfo.SubID;
                    target.Value = foundDeviceInfo.Value;
                }
            }

            foreach (ClsPartsParameterInfo paraInfo in PartsParameterList)
            {
                // Invisible entries are dropped before the duplicate check and do not update id,
                // so a later entry is still compared with the last visible Id.
                if (paraInfo.Type == E_CONTROL_TYPE.E_TYPE_INVISIBLE)
                {
                    continue;
                }

                // Only consecutive visible entries are compared, so equal Ids separated by a
                // different Id each produce a row; for example, Ids A, A, B, A give rows A, B, A.
                if (id.Equals(paraInfo.Id) == true)
                {
                    continue;
                }

                id = paraInfo.Id;
                subID = paraInfo.SubId;

                info = null;

                // info stays null when the device lacks the property; the row then keeps the
                // entry's own SubId for the option lookup and the entry's own Value.
                if (deviceInfo != null)
                {
                    info = deviceInfo.Properties.Find(info2 => info2.ID == paraInfo.Id);
                }

                // 部品パラメータ情報から機器情報内で持っている部品パラメータの情報を特定する
                if (info != null)
                {
                    // Find matched on ID, so id is unchanged here; subID takes the device's SubID,
                    // which the sync loop already copied into the entry.
                    id = info.ID;
                    subID = info.SubID;
                }

                // The option chosen by SubID supplies the row's name, control type, unit, limits
                // and default candidates, so an entry with several options shows the one selected
                // by its current SubID.
                ClsPartsParameterOption option = paraInfo.Options.Find(opt => opt.Subid == subID);

                // 再取得した部品パラメータ情報をセットする
                record = new ClsPartsParameterViewRecord();

                // MainID and SubID come from the entry, which after the sync carries the device's
                // SubID whenever the device holds the property.
                record.MainID = paraInfo.Id;
                record.SubID = paraInfo.SubId;
                record.Value = paraInfo.Value;

                // The name comes from the option rather than the entry, so the same Id can show a
                // different name for each SubID.
                record.Name = option.Name;

                // The option's control type is mapped to the view's control type, and any type
                // without a case here becomes E_INVISIBLE.
                switch (option.Type)
                {
                    case E_CONTROL_TYPE.E_TYPE_INVISIBLE:
                        record.Type = E_PROPERTY_CONTROL_TYPE.E_INVISIBLE;
                        break;

                    case E_CONTROL_TYPE.E_TYPE_COMBO:
                        record.Type = E_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE;
                        break;

                    case E_CONTROL_TYPE.E_TYPE_TEXT:
                        record.Type = E_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE;
                        break;

                    case E_CONTROL_TYPE.E_TYPE_LABEL:
                        record.Type = E_PROPERTY_CONTROL_TYPE.E_LABEL_TYPE;
                        break;

                    case E_CONTROL_TYPE.E_DIALOG:
                        record.Type = E_PROPERTY_CONTROL_TYPE.E_LINK_TYPE;
                        break;

                    case E_CONTROL_TYPE.E_TYPE_ALLOW_BALNK_NUMBER_TEXT:
                        record.Type = E_PROPERTY_CONTROL_TYPE.E_ALLOWBLANK_TEXTBOX_FOR_NUMBER_TYPE;
                        break;

                    default:
                        record.Type = E_PROPERTY_CONTROL_TYPE.E_INVISIBLE;
                        break;
                }

                record.Unit = option.Unit;

                // For a combo, the image is that of the candidate whose Value equals the entry's
                // current value; with no match, ImageFile keeps the value the new record started
                // with. For example, candidates "A" and "B" with value "B" give B's image.
                if (option.Type == E_CONTROL_TYPE.E_TYPE_COMBO)
                {
                    if (option.Candidates.Find(s => s.Value == paraInfo.Value) != null)
                    {
                        record.ImageFile = option.Candidates.Find(candidate => candidate.Value == paraInfo.Value).ImageFile;
                    }
                }
                else
                {
                    // Non-combo rows take the first candidate's image, but only if the option has
                    // any candidates.
                    if (option.Candidates != null && 0 < option.Candidates.Count)
                    {
                        ClsPartsParameterOptionCandidate candidate = option.Candidates.FirstOrDefault();
                        record.ImageFile = candidate.ImageFile;
                    }
                }

                // Each id branch below fills Candidates from a device-specific list instead of the
                // option's candidates. When the device is not of the type a branch expects, or its
                // list is null, the row gets no candidates at all. Only the final else and the
                // motor fallback copy the option's candidates.
                if (id == "MODELNAME")
                {
                    // Only breaker, coupling and inverter devices supply model names; any other
                    // device type falls through the switch and the row gets no model candidates.
                    switch (deviceInfo.Type)
                    {
                        case E_DEVICE_TYPES.E_BREAKER:

                            ClsBreakerInfo breakerInfo = deviceInfo as ClsBreakerInfo;
                            if ((breakerInfo != null) &&
                                (breakerInfo.ModelList != null))
                            {
                                foreach (string model in breakerInfo.ModelList)
                                {
                                    // Each model string is used as both the displayed text and the
                                    // value, so the selected value is the model name itself.
                                    ClsSelectCandidate candidate = new ClsSelectCandidate();
                                    candidate.Text = model;
                                    candidate.Value = model;
                                    record.Candidates.Add(candidate);
                                }
                            }

                            break;

                        case E_DEVICE_TYPES.E_COUPLING:

                            ClsCouplingInfo couplingInfo = deviceInfo as ClsCouplingInfo;
                            if ((couplingInfo != null) &&
                                (couplingInfo.ModelList != null))
                            {
                                foreach (string model in couplingInfo.ModelList)
                                {
                                    ClsSelectCandidate candidate = new ClsSelectCandidate();
                                    candidate.Text = model;
                                    candidate.Value = model;
                                    record.Candidates.Add(candidate);
                                }
                            }

                            break;

                        case E_DEVICE_TYPES.E_INVERTER:

                            ClsInverterInfo invInfo = deviceInfo as ClsInverterInfo;
                            if ((invInfo != null) &&
                                (invInfo.ModelNameList != null))
                            {
                                foreach (string model in invInfo.ModelNameList)
                                {
                                    ClsSelectCandidate candidate = new ClsSelectCandidate();
                                    candidate.Text = model;
                                    candidate.Value = model;
                                    record.Candidates.Add(candidate);
                                }
                            }

                            break;
                    }
                }
                else if (id == "CROSSSECTIONAREA")
                {
                    // The LV cable and inverter cable lists are tried in turn, and each adds its
                    // list only when its cast succeeds, so the device's concrete type decides
                    // which list fills the row.
                    ClsLVCableInfo lvcableInfo = deviceInfo as ClsLVCableInfo;
                    if ((lvcableInfo != null) && (lvcableInfo.SectionAreaList != null))
                    {
                        foreach (string sectionArea in lvcableInfo.SectionAreaList)
                        {
                            ClsSelectCandidate candidate = new ClsSelectCandidate();
                            candidate.Text = sectionArea;
                            candidate.Value = sectionArea;
                            record.Candidates.Add(candidate);
                        }
                    }

                    ClsInvCableInfo invCableInfo = deviceInfo as ClsInvCableInfo;
                    if ((invCableInfo != null) && (invCableInfo.SectionAreaList != null))
                    {
                        foreach (string sectionArea in invCableInfo.SectionAreaList)
                        {
                            ClsSelectCandidate candidate = new ClsSelectCandidate();
                            candidate.Text = sectionArea;
                            candidate.Value = sectionArea;
                            record.Candidates.Add(candidate);
                        }
                    }
                }
                else if (id == "NUMBEROFWIRES")
                {
                    ClsLVCableInfo lvcableInfo = deviceInfo as ClsLVCableInfo;
                    if ((lvcableInfo != null) && (lvcableInfo.NumberOfWiresList != null))
                    {
                        foreach (string numberOfWires in lvcableInfo.NumberOfWiresList)
                        {
                            ClsSelectCandidate candidate = new ClsSelectCandidate();
                            candidate.Text = numberOfWires;
                            candidate.Value = numberOfWires;
                            record.Candidates.Add(candidate);
                        }
                    }

                    ClsInvCableInfo invCableInfo = deviceInfo as ClsInvCableInfo;
                    if ((invCableInfo != null) && (invCableInfo.NumberOfWiresList != null))
                    {
                        foreach (string numberOfWires in invCableInfo.NumberOfWiresList)
                        {
                            ClsSelectCandidate candidate = new ClsSelectCandidate();
                            candidate.Text = numberOfWires;
                            candidate.Value = numberOfWires;
                            record.Candidates.Add(candidate);
                        }
                    }
                }
                else if (id == "BUSBARSIZE")
                {
                    // Busbar and busduct sizes are read from an LV cable only; for any other
                    // device these rows get no candidates.
                    ClsLVCableInfo lvcableInfo = deviceInfo as ClsLVCableInfo;
                    if ((lvcableInfo != null) && (lvcableInfo.BusbarSizeList != null))
                    {
                        foreach (string busbarSize in lvcableInfo.BusbarSizeList)
                        {
                            ClsSelectCandidate candidate = new ClsSelectCandidate();
                            candidate.Text = busbarSize;
                            candidate.Value = busbarSize;
                            record.Candidates.Add(candidate);
                        }
                    }
                }
                else if (id == "BUSDUCTSIZE")
                {
                    ClsLVCableInfo lvcableInfo = deviceInfo as ClsLVCableInfo;
                    if ((lvcableInfo != null) && (lvcableInfo.BusductSizeList != null))
                    {
                        foreach (string busductSize in lvcableInfo.BusductSizeList)
                        {
                            ClsSelectCandidate candidate = new ClsSelectCandidate();
                            candidate.Text = busductSize;
                            candidate.Value = busductSize;
                            record.Candidates.Add(candidate);
                        }
                    }
                }
                else if (id.Equals("CROSSSECTIONAREAFORN"))
                {
                    // The neutral-cable ids read only the LV cable's neutral-cable lists, so an
                    // inverter cable gets no candidates for them.
                    ClsLVCableInfo lvcableInfo = deviceInfo as ClsLVCableInfo;
                    if ((lvcableInfo != null) && (lvcableInfo.SectionAreaListOfNeutralCable != null))
                    {
                        foreach (string sectionArea in lvcableInfo.SectionAreaListOfNeutralCable)
                        {
                            ClsSelectCandidate candidate = new ClsSelectCandidate();
                            candidate.Text = sectionArea;
                            candidate.Value = sectionArea;
                            record.Candidates.Add(candidate);
                        }
                    }
                }
                else if (id.Equals("NUMBEROFWIRESFORN"))
                {
                    ClsLVCableInfo lvcableInfo = deviceInfo as ClsLVCableInfo;
                    if ((lvcableInfo != null) && (lvcableInfo.NumberOfWiresListOfNeutralCable != null))
                    {
                        foreach (string numberOfWires in lvcableInfo.NumberOfWiresListOfNeutralCable)
                        {
                            ClsSelectCandidate candidate = new ClsSelectCandidate();
                            candidate.Text = numberOfWires;
                            candidate.Value = numberOfWires;
                            record.Candidates.Add(candidate);
                        }
                    }
                }
                else if (id.Equals("BUSBARSIZEFORN"))
                {
                    ClsLVCableInfo lvcableInfo = deviceInfo as ClsLVCableInfo;
                    if ((lvcableInfo != null) && (lvcableInfo.BusbarSizeListOfNeutralCable != null))
                    {
                        foreach (string busbarSize in lvcableInfo.BusbarSizeListOfNeutralCable)
                        {
                            ClsSelectCandidate candidate = new ClsSelectCandidate();
                            candidate.Text = busbarSize;
                            candidate.Value = busbarSize;
                            record.Candidates.Add(candidate);
                        }
                    }
                }
                else if (id == "POWEROUTPUT")
                {
                    // モータの定格出力が初期化時指定された場合は候補を再設定する
                    ClsMotorInfo motorInfo = deviceInfo as ClsMotorInfo;
                    // Power output candidates are set only for a motor whose PowerOutput is
                    // non-empty; otherwise the row gets none, not even the option's own
                    // candidates.
                    if ((motorInfo != null) && (!String.IsNullOrEmpty(motorInfo.PowerOutput)))
                    {
                        // The motor's own list is preferred, and when it is empty the option's
                        // candidates are copied instead.
                        if (0 < motorInfo.PowerOutputList.Count)
                        {
                            foreach (string candidate in motorInfo.PowerOutputList)
                            {
                                ClsSelectCandidate sCandidate = new ClsSelectCandidate();
                                sCandidate.Text = candidate;
                                sCandidate.Value = candidate;
                                record.Candidates.Add(sCandidate);
                            }
                        }
                        else
                        {
                            foreach (ClsPartsParameterOptionCandidate candidate in option.Candidates)
                            {
                                ClsSelectCandidate sCandidate = new ClsSelectCandidate();
                                sCandidate.Text = candidate.Text;
                                sCandidate.Value = candidate.Value;
                                record.Candidates.Add(sCandidate);
                            }
                        }
                    }
                }
                else if (id == "INSTALLATIONMETHOD")
                {
                    // Installation method rows get no candidates. Their image is replaced by the
                    // LV cable's ImageName when one is set, overriding the image chosen above.
                    ClsLVCableInfo lvcableInfo = deviceInfo as ClsLVCableInfo;
                    if ((lvcableInfo != null) && (lvcableInfo.ImageName != null))
                    {
                        record.ImageFile = lvcableInfo.ImageName;
                    }
                }
                else
                {
                    // Every other id copies the option's candidates, keeping their separate Text
                    // and Value.
                    foreach (ClsPartsParameterOptionCandidate candidate in option.Candidates)
                    {
                        ClsSelectCandidate sCandidate = new ClsSelectCandidate();
                        sCandidate.Text = candidate.Text;
                        sCandidate.Value = candidate.Value;
                        record.Candidates.Add(sCandidate);
                    }
                }

                // ロックボタン表示可否判定
                if (IsLockableProperty(deviceInfo.DeviceKey, id) && IsLockablePropertyStates(option, record))
                {
                    // Candidates must be filled before this check, because
                    // IsLockablePropertyStates refuses a combo with no candidates. The property
                    // must also pass IsLockableProperty for this device key and id.
                    record.IsLockabled = true;
                } 
                else
                {
                    record.IsLockabled = false;
                }
                
                // Every row is enabled here, whatever its type or lock state.
                record.IsEnabled = true;

                // The device's stored value and lock flag take over when the device holds the
                // property; otherwise the row keeps the entry's value, and IsLocked stays as the
                // new record set it.
                if (info != null)
                {
                    record.Value = info.Value;
                    record.IsLocked = info.Locked;
                }
                // Limits always come from the chosen option, not from the device.
                record.MaxValue = option.MaxValue;
                record.MinValue = option.MinValue;

                #region Link Dialog Ctrl
                // Only link rows look up dialog conditions, using the row's current value, which is
                // the device's value when the device holds the property.
                if (record.Type == E_PROPERTY_CONTROL_TYPE.E_LINK_TYPE)
                {
                    // 条件リストを取得する。
                    List<ClsPartConditionItems> conditions =
                        GetAllConditionsByProperty(deviceInfo.DeviceKey, id, subID, record.Value);

                    // Each dialog condition whose ItemParam is "CABLE" marks the row as the LV
                    // cable installation dialog; other conditions leave DialogType as the new
                    // record set it.
                    foreach (ClsPartConditionItems conditionItem in conditions)
                    {
                        // 条件リストの中でダイアログの条件があるか確認
                        if ((conditionItem is ClsDialogCondition) &&
                            ((conditionItem as ClsDialogCondition).Dialog.ItemParam == "CABLE"))
                        {
                            record.DialogType = E_DIALOG_TYPE.E_LV_CABLE_INST;
                        }
                    }
                }
                #endregion
                // Each visible, non-repeated entry adds exactly one row, in the order of the
                // tree's list.
                retPartsParameterViewRecord.Add(record);
            }

            return retPartsParameterViewRecord;
        }

        /// <summary>
        /// ロック可否判定
        /// </summary>
        /// <param name="propertyOption"></param>
        /// <param name="propertyViewRecord"></param>
        /// <returns></returns>
        private bool IsLockablePropertyStates(ClsPartsParameterOption propertyOption, ClsPartsParameterViewRecord propertyViewRecord)
        {
            // A combo is not lockable while its row has no candidates; the caller fills Candidates
            // before this call, so the count reflects the final list.
            if ((propertyOption.Type == E_CONTROL_TYPE.E_TYPE_COMBO) &&
                (propertyViewRecord.Candidates.Count == 0))
            {
                return false;
            }
            // A blank-allowed number field is not lockable while its value is null or empty. The
            // value checked is the one set from the entry, which the sync step already made equal
            // to the device's value when the device holds the property.
            if (propertyOption.Type == E_CONTROL_TYPE.E_TYPE_ALLOW_BALNK_NUMBER_TEXT && String.IsNullOrEmpty(propertyViewRecord.Value))
            {
                return false;
            }
            // Any other control type passes this check; the caller also requires
            // IsLockableProperty before showing the lock button.
            return true;
        }

        /// <summary>
        /// 二次電圧の電圧値丸め込み処理（日本用）
        /// </summary>
        /// <param name="secondaryVoltage">二次電圧</param>
        /// <returns>丸め込んだ電圧</returns>
        private string RoundSecondaryVoltage(string secondaryVoltage)
        {
            // The input string is returned unchanged unless its converted value falls in one of
            // the two bands.
            string roundedVoltage = secondaryVoltage;
            decimal targetVoltage = ClsCalculation.ToDecimal(secondaryVoltage);
            // Both bounds are inclusive, so 200 through 240 become "200" and 400 through 440
            // become "400". For example, "220" gives "200" and "440" gives "400", while "380" or
            // "241" come back as given.
            if (((decimal)(200) <= targetVoltage) && (targetVoltage <= (decimal)(240)))
            {
                // The result is the decimal's string form, so an input such as "230.5" returns
                // "200" with no fraction.
                roundedVoltage = ((decimal)(200)).ToString();
            }
            else if (((decimal)(400) <= targetVoltage) && (targetVoltage <= (decimal)(440)))
            {
                roundedVoltage = ((decimal)(400)).ToString();
            }
            else
            {
                roundedVoltage = secondaryVoltage;
            }
            return roundedVoltage;
        }
        #endregion

        #region 制御項目用メソッド

        /// <summary>
        /// 指定プロパティのコントロール制御を全実行する。
        /// 
        /// 再帰処理
        /// </summary>
        /// <param name="deviceKey">プロパティの所属する機器のキー</param>
        /// <param name="id">プロパティのID</param>
        /// <param name="subId">プロパティのSubID</param>
        private ClsResult ExecuteAllConditions(string deviceKey, string id, string subId, string value)
        {
            // ret is returned as constructed when the property was already handled or has no
            // matching definition.
            ClsResult ret = new ClsResult();

            TelroVia.Source.Models.DataModel.ClsPartsParameterModel partsParameterModel;
            // The device is looked up by key in the current project's module map. Its Type and
            // SubType choose the parameter model, and a transformer type also widens the secondary
            // current check.
            ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);

            ClsTargetDeviceParameter targetParameter =
                new ClsTargetDeviceParameter(deviceKey, id, subId);

            // The triple is added before any condition runs, so if a handler leads back to the
            // same device property, the call returns at once instead of running its conditions
            // again. This method never removes entries, so a triple stays skipped for as long as
            // it remains in TreatedList.
            if (TreatedList.Find(info =>
                    info.DeviceKey == targetParameter.DeviceKey &&
                    info.MainID == targetParameter.MainID &&
                    info.SubID == targetParameter.SubID) == null)
            {
                TreatedList.Add(targetParameter);
            }
            else
            {
                return ret;
            }

            // If loading the parameter model fails, progress is updated and that failure result is
            // returned, and no condition runs.
            ret = mDataController.GetPartsParameter(deviceInfo.Type, deviceInfo.SubType, out partsParameterModel);

            if (ret.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // 終了
                mPartsParameterViewModel.UpdateProgress();

                return ret;
            }

            // Definitions are filtered by both Id and SubId; finding none means there is nothing
            // to run, and ret from the model load is returned.
            List<ClsPartsParamDefInfo> temList = partsParameterModel.GetPartsParamDefInfoList();

            // 条件の情報を持っているパラメータ定義情報を取得する。
            temList = temList.FindAll(s => (s.Id == id) && (s.SubId == subId));
            if (temList == null || temList.Count == 0) { return ret; }

            List<ClsPartsParamDefInfo> defenitionsInfo = new List<ClsPartsParamDefInfo>();

            // When several definitions share Id and SubId, the one whose SetValue equals value is
            // chosen. With no match, or only one definition, the first is used. For example,
            // definitions with SetValue "A" and "B" pick the second for value "B" and the first
            // for value "C".
            if (1 < temList.Count)
            {
                defenitionsInfo = temList.FindAll(s => (s.Id == id) && (s.SubId == subId) && (s.SetValue == value));
            }

            ClsPartsParamDefInfo defenitionInfo = null;

            if (defenitionsInfo == null || defenitionsInfo.Count == 0)
            {
                defenitionInfo = temList.FirstOrDefault();
            }
            else
            {
                defenitionInfo = defenitionsInfo.FirstOrDefault();
            }

            // 条件リストを全て実行する。
            foreach (ClsPartConditionItems item in defenitionInfo.GetAllPartConditions())
            {
                // Conditions are dispatched by runtime type, in the order the definition returns
                // them. The first matching type test wins, so a condition class deriving from an
                // earlier-tested class would go to the earlier handler. Dialog conditions do
                // nothing here, because they are read when link rows are built. Condition types
                // not listed are skipped.
                if (item is ClsParamInterlockCondition)
                {
                    // Each handler's result replaces ret, so a failure in one condition does not
                    // stop later ones, and only the last result is returned.
                    ret = ExecuteInterLock(deviceKey, item as ClsParamInterlockCondition);
                }
                else if (item is ClsShapeCondition)
                {
                    ret = SetShapeId(deviceKey, item as ClsShapeCondition);
                }
                else if (item is ClsDialogCondition) 
                {
                }
                else if (item is ClsSourcePrimaryVoltageSet)
                {
                    // Handlers given value receive the value that started this run, the same one
                    // used above to choose the definition.
                    ret = SetSourcePrimaryVoltage(deviceKey, value, item as ClsSourcePrimaryVoltageSet);
                }
                else if (item is ClsSourceImpedanceCalc)
                {
                    ret = CalcSouceImpedance(deviceKey, item as ClsSourceImpedanceCalc);
                }
                else if (item is ClsTransformerPrimaryVoltageSet)
                {
                    ret = SetTransformerPrimaryVoltage(deviceKey, value, item as ClsTransformerPrimaryVoltageSet);
                }
                else if (item is ClsSecondaryCurrentCalc)
                {
                    ret = CalcTransformerSecondaryVoltage(deviceKey, item as ClsSecondaryCurrentCalc);
                }
                else if (item is ClsSecondaryCurrentChk)
                {
                    ret = CheckSecondaryCurrent(deviceKey, item as ClsSecondaryCurrentChk);

                    // トランスの場合は、二次側作用変圧器、二次側発電機のキックも行う。
                    if (deviceInfo.Type == E_DEVICE_TYPES.E_TRANSFORMER)
                    {
                        // For a transformer, the same check also runs on each source device of
                        // generator or transformer type returned by GetSrcDevices.
                        List<E_DEVICE_TYPES> filter = new List<E_DEVICE_TYPES>();
                        filter.Add(E_DEVICE_TYPES.E_GENERATOR);
                        filter.Add(E_DEVICE_TYPES.E_TRANSFORMER);

                        foreach (ClsDeviceInfo firstOrderSourceDevice in deviceInfo.GetSrcDevices(filter))
                        {
                            // ret ends as the last of these results; a transformer with no such
                            // source devices keeps the result of its own check.
                            ret = CheckSecondaryCurrent(firstOrderSourceDevice.DeviceKey, item as ClsSecondaryCurrentChk);
                        }
                    }
                }
                else if (item is ClsImpedanceXR)
                {
                    ret = SetImpedanceAndXr(deviceKey, value, item as ClsImpedanceXR);
                }
                else if (item is ClsMotorLoadCurrentSet)
                {
                    ret = SetMotorLoadCurrent(deviceKey, item as ClsMotorLoadCurrentSet);
                }
                else if (item is ClsGeneralLoadRatedCurrentSet)
                {
                    // These load handlers also receive id and subId, so they know which property
                    // started the run.
                    ret = SetGeneralLoadRatedCurrent(deviceKey, id, subId, item as ClsGeneralLoadRatedCurrentSet);
                }
                else if (item is ClsFirstWavePeekValueSet)
                {
                    ret = SetFirstWavePeek(deviceKey, id, subId, item as ClsFirstWavePeekValueSet);
                }
                else if (item is ClsInrushCurrentPeekValueCalc)
                {
                    ret = CalcInrushCurrentPeek(deviceKey, item as ClsInrushCurrentPeekValueCalc);
                }
                else if (item is ClsLoadCurrentCalc)
                {
                    ret = CalcLoadWithCurrent(deviceKey, id, subId, value, item as ClsLoadCurrentCalc);
                }
                else if (item is ClsCapacityCalc)
                {
                    ret = CalcLoadWithCapacity(deviceKey, id, subId, value, item as ClsCapacityCalc);
                }
                else if (item is ClsOutputCalc)
                {
                    ret = CalcLoadWithOutput(deviceKey, id, subId, value, item as ClsOutputCalc);
                }
                else if (item is ClsChgItemGet)
                {
                    ret = RetentionItemWithGeneralLoad(deviceKey, id, subId, item as ClsChgItemGet);
                }
                else if (item is ClsPowerFactorCalc)
                {
                    ret = CalcLoadWithPowerFactor(deviceKey, id, subId, item as ClsPowerFactorCalc);
                }
                else if (item is ClsCableShape)
                {
                    ret = SetCableShape(deviceKey, item as ClsCableShape);
                }
                else if (item is ClsInformationDisp)
                {
                    ret = SetDispInformation(deviceKey, item as ClsInformationDisp);
                }
                else if (item is ClsRatedCurrentCalc)
                {
                    ret = CalcRatedCurrent(deviceKey, item as ClsRatedCurrentCalc);
                }
                else if (item is ClsStatorResistanceCalc)
                {
                    ret = CalcStatorResistance(deviceKey, item as ClsStatorResistanceCalc);
                }
                else if (item is ClsBreakerSystemEarthing)
                {
                    ret = InterLockBreakEarthing(deviceKey, item as ClsBreakerSystemEarthing);
                }
                else if (item is ClsMotorSecondaryVoltage)
                {
                    ret = SetMotorSecondaryVoltage(deviceKey, value, item as ClsMotorSecondaryVoltage);
                }
                else if (item is ClsMotorOutputSet)
                {
                    ret = SetMotorOutput(deviceKey, item as ClsMotorOutputSet);
                }
                else if (item is ClsCapacitorBankVoltageSet)
                {
                    ret = SetCapacitorbankVoltage(deviceKey, value, item as ClsCapacitorBankVoltageSet);
                }
                else if (item is ClsWiresNumberSet)
                {
                    ret = SetNumberOfWires(deviceKey, value, item as ClsWiresNumberSet);
                }
                else if (item is ClsGeneralLoadSecondaryVoltageSet)
                {
                    ret = SetGeneralLoadSecondaryVoltage(deviceKey, value, item as ClsGeneralLoadSecondaryVoltageSet);
                }
                else if (item is ClsLoadCurrentCalcSecondaryVoltage)
                {
                    ret = CalcLoadWithCurrentSecondaryVoltage(deviceKey, id, subId, value, item as ClsLoadCurrentCalcSecondaryVoltage);
                }
                else if (item is ClsPrimaryCurrentCalc)
                {
                    // トランスの一次側電流計算（停電影響対象機器リスト再計算単体）
                    ret = CalcTransformerPrimaryCurrent(deviceKey, item as ClsPrimaryCurrentCalc);
                }
                else if (item is ClsCableSystemEarthing)
                {
                    ret = InterLockCableEarthing(deviceKey, item as ClsCableSystemEarthing);
                }
                else if (item is ClsBusductParamInterlockCondition)
                {
                    // 母線ダクトの系統接地抵抗値、X/R比の値設定のための条件計算（停電影響対象機器リスト再計算単体）
                    ret = ExecuteBusductInterLock(deviceKey, item as ClsBusductParamInterlockCondition);
                }
                else if (item is ClsRefreshCableSystemEarthing)
                {
                    ret = RefreshTargetParameter(deviceKey, item as ClsRefreshCableSystemEarthing);
                }
                else if (item is ClsLoadCurrentCalcNumberOfPoles)
                {
                    ret = CalcLoadWithNumberOfPoles(deviceKey, item as ClsLoadCurrentCalcNumberOfPoles);
                }
                else if (item is ClsMotorComponentSet)
                {
                    ret = SetMotorComponent(deviceKey, item as ClsMotorComponentSet);
                }
                else if (item is ClsInverterDcReactorSet)
                {
                    ret = SetInverterDcReactor(deviceKey, item as ClsInverterDcReactorSet);
                }
                else if (item is ClsInverterCandidateSet)
                {
                    ret = SetInverterCandidate(deviceKey, item as ClsInverterCandidateSet);
                }
                else if (item is ClsImpedanceComponentCalc)
                {
                    ret = CalcImpedanceComponent(deviceKey, item as ClsImpedanceComponentCalc);
                }
                else if (item is ClsResistanceByLengthCalc)
                {
                    ret = CalcResistanceByLength(deviceKey, item as ClsResistanceByLengthCalc);
                }
                else if (item is ClsReactanceByLengthCalc)
                {
                    ret = CalcReactanceByLength(deviceKey, item as ClsReactanceByLengthCalc);
                }
                else if (item is ClsWiresNumberSetForNeutral)
                {
                    ret = SetNumberOfWiresForNeutral(deviceKey, item as ClsWiresNumberSetForNeutral);
                }
                else if (item is ClsCrossSectionAreaChk)
                {
                    ret = CheckCrossSectionArea(deviceKey, item as ClsCrossSectionAreaChk);
                }
            }
            // The result comes from the last handler that ran, or from the model load when no
            // condition reached a handler.
            return ret;
        }

        #endregion
    }
}
