/*
 * Validates the diagram model before calculation, recording an alert through AddAlert for each
 * inconsistency and returning false from any check that finds one. The position checks require MV
 * supply modules to sit in the leftmost area, and require MV supply and generator modules to feed
 * only other MV supply or generator modules. CheckParameter drives the parameter checks. It first
 * clears calculated impedances, voltage-drop text and unlocked selections on every device while
 * reporting required properties left blank. It then compares supply, transformer, generator and
 * capacitor bank values across modules, weighs total load current against supply current, and
 * checks earthing types and LV cable conductor materials. All checks read the model through
 * mModelMapEx, and helpers sum load current recursively down feeders and look up capacitor bank
 * rated current through mDataController.
 */
using System.Collections.Generic;
using System.Linq;
using TelroVia.Source.Models.ViewModel;

/// <summary>
/// ClsDiagramController
/// </summary>
namespace TelroVia.Source.Controller
{
    #region 定数

    /// <summary>
    /// ClsDiagramController
    /// </summary>
    public partial class ClsDiagramController
    {
        /// <summary>
        /// データ整合性チェック(MV側)
        /// </summary>
        /// <returns>判断結果(true:整合エラー無し false:整合エラー有り)</returns>
        private bool CheckMVSupplyModulePosition()
        {
            // 判定結果
            bool ret = true;
            // Every MV supply module is checked. A module that fails gets its alert and the loop
            // carries on, so one call can report several modules.
            List<ClsModuleInfo> mvSupplyModules = this.mModelMapEx.GetModules(E_MODULE_TYPES.E_MV_SUPPLY);
            
            foreach (ClsModuleInfo module in mvSupplyModules)
            {
                // MV系統が最上位でないかチェックする
                if (!this.mModelMapEx.IsLeftMostArea(module))
                {
                    // HTキュービクル
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, module.DispName, string.Empty, "ID1902031");
                    // A module outside the leftmost area gets only the position alert. Its
                    // destination is not examined, because that test sits in the else branch.
                    ret = false;
                }
                else
                {
                    // 系統に接続されているモジュールを取得
                    ClsModuleInfo destModule = module.GetSameLevelModulesByDestModule().FirstOrDefault();

                    // Only the first module returned by GetSameLevelModulesByDestModule is
                    // examined. When none is returned, the module passes without any alert.
                    if (destModule != null)
                    {
                        // モジュールがMV電源、発電機以外の場合
                        if (destModule.Type != E_MODULE_TYPES.E_MV_SUPPLY && destModule.Type != E_MODULE_TYPES.E_GENERATOR)
                        {
                            // HTキュービクル
                            AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, module.DispName, string.Empty, "ID1902005");
                            ret = false;
                        }
                    }
                }
            }

            // True only when no MV supply module raised either alert. An empty module list also
            // yields true.
            return ret;
        }

        /// <summary>
        /// データ整合性チェック(LV側)
        /// </summary>
        /// <returns>判断結果(true:整合エラー無し false:整合エラー有り)</returns>
        private bool CheckGeneratorModulePosition()
        {
            // 判定結果
            bool ret = true;

            // Generator modules have no position rule. Each is checked only for what it feeds,
            // using the same rule as MV supply modules: the first same-level destination must be
            // an MV supply or a generator, otherwise alert ID1902037 is raised.
            foreach (ClsModuleInfo module in this.mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERATOR))
            {
                // 系統に接続されているモジュールを取得
                ClsModuleInfo destModule = module.GetSameLevelModulesByDestModule().FirstOrDefault();

                if (destModule != null)
                {
                    // モジュールがMV電源、発電機以外の場合
                    if (destModule.Type != E_MODULE_TYPES.E_MV_SUPPLY && destModule.Type != E_MODULE_TYPES.E_GENERATOR)
                    {
                        // 発電機
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, module.DispName, string.Empty, "ID1902037");
                        ret = false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// データ整合性チェック(パラメータ)
        /// </summary>
        /// <returns>判断結果(true:整合エラー無し false:整合エラー有り)</returns>
        private bool CheckParameter()
        {
            // 判定結果
            bool ret = true;

            // Every check is called even after an earlier one fails, so one run gathers the alerts
            // of all of them. CheckUnsetParameter comes first, so the reset it performs on every
            // device happens before the later checks run.
            if (!CheckUnsetParameter())
            {
                // 必須入力がセットされていない
                ret = false;
            }

            if (!CheckSupplyParameter())
            {
                // 電源パラメータ設定値間違い
                ret = false;
            }

            if (!CheckCapacitorBankParameter())
            {
                // コンデンサバンクパラメータ設定値間違い
                ret = false;
            }

            if (!CheckSupplyCapacityMargin())
            {
                // 電源容量不足
                ret = false;
            }

            if (!CheckTypeOfSystemEarthing())
            {
                // 系統接地形式が矛盾
                ret = false;
            }

            if (!CheckLvCableConductorMaterial())
            {
                // LVケーブルの導体材質が矛盾
                ret = false;
            }

            // False if any one of the six checks reported an inconsistency.
            return ret;
        }

        /// <summary>
        /// 未設定パラメータ値チェック
        /// </summary>
        /// <returns>判断結果(true:整合エラー無し false:整合エラー有り)</returns>
        private bool CheckUnsetParameter()
        {
            // 判定結果
            bool ret = true;

            // 装置リストを取得する
            List<ClsDeviceInfo> devices = this.mModelMapEx.GetDevices();

            // Each device is first stripped of results from a previous calculation: three
            // impedance pairs and the two voltage-drop display strings. This reset applies to
            // every device type, including those skipped by the type test below.
            foreach (ClsDeviceInfo device in devices)
            {
                // リセットインピーダンス
                device.Impedance.R = decimal.Zero;
                device.Impedance.X = decimal.Zero;

                // 1線地絡短絡電流
                device.ImpedanceIk1.R = decimal.Zero;
                device.ImpedanceIk1.X = decimal.Zero;

                // 地絡短絡電流
                device.ImpedanceIk1PE.R = decimal.Zero;
                device.ImpedanceIk1PE.X = decimal.Zero;

                // 線路電圧降下
                device.DispDroppedVoltage = string.Empty;
                device.DispRouteVoltageDropPercentage = string.Empty;

                // MV cables, MV components and the MC type keep their other values untouched and
                // are not checked for blank required properties. The loop moves straight on to the
                // next device.
                if (device.Type == E_DEVICE_TYPES.E_MV_CABLE || device.Type == E_DEVICE_TYPES.E_MV_COMPONENT || device.Type == E_DEVICE_TYPES.E_MC)
                {
                    // HTケーブル、HT系統内機器、開閉装置はスキップ
                    continue;
                }

                if (device.Type == E_DEVICE_TYPES.E_BREAKER)
                {
                    // 遮断器
                    ClsBreakerInfo breaker = (ClsBreakerInfo)device;
                    // A breaker whose model name is not locked loses its chosen model, its model
                    // candidate list and its selective and cascade breaking data, so all of these
                    // are chosen again. A locked model name keeps all of them.
                    if (!CheckLocked(breaker, "MODELNAME"))
                    {
                        breaker.ModelName = string.Empty;
                        breaker.ModelList.Clear();
                        breaker.ClearSelectiveBreakingInfoWithUnlock();
                        breaker.ClearCascadeBreakingInfoWithUnlock();
                    }
                }

                if (device.Type == E_DEVICE_TYPES.E_COUPLING)
                {
                    // 連結
                    ClsCouplingInfo coupling = (ClsCouplingInfo)device;
                    // Couplings follow the same rule as breakers, keyed on the same MODELNAME
                    // lock.
                    if (!CheckLocked(coupling, "MODELNAME"))
                    {
                        coupling.ModelName = string.Empty;
                        coupling.ModelList.Clear();
                        coupling.ClearSelectiveBreakingInfoWithUnlock();
                        coupling.ClearCascadeBreakingInfoWithUnlock();
                    }
                }

                if (device.Type == E_DEVICE_TYPES.E_LV_CABLE)
                {
                    // LVケーブル
                    ClsLVCableInfo lvCable = (ClsLVCableInfo)device;
                    // Each LV cable field group is cleared only when its own lock key is not set,
                    // so locking one value, such as the busbar size, still lets the others be
                    // reset. The CROSSSECTIONAREA lock guards section area and wire count
                    // together, and clearing a value also clears its candidate list.
                    if (!CheckLocked(lvCable, "CROSSSECTIONAREA"))
                    {
                        lvCable.SectionArea = string.Empty;
                        lvCable.SectionAreaList.Clear();

                        lvCable.NumberOfWires = string.Empty;
                        lvCable.NumberOfWiresList.Clear();
                    }

                    if (!CheckLocked(lvCable, "BUSBARSIZE"))
                    {
                        lvCable.BusbarSize = string.Empty;
                        lvCable.BusbarSizeList.Clear();
                    }

                    if (!CheckLocked(lvCable, "BUSDUCTSIZE"))
                    {
                        // The BUSDUCTSIZE lock also guards RatedCurrent, which is cleared together
                        // with the busduct size.
                        lvCable.RatedCurrent = string.Empty;

                        lvCable.BusductSize = string.Empty;
                        lvCable.BusductSizeList.Clear();
                    }

                    // From here the cable's own CheckLocked is called rather than the
                    // controller's. For each resistance or reactance lock, the per-metre value and
                    // the total value are cleared together.
                    if (!lvCable.CheckLocked("RESISTANCEPERMETERFORPH"))
                    {
                        lvCable.ResistancePerMeterOfPhaseCable = string.Empty;
                        lvCable.ResistanceOfPhaseCable = string.Empty;
                    }

                    if (!lvCable.CheckLocked("REACTANCEPERMETERFORPH"))
                    {
                        lvCable.ReactancePerMeterOfPhaseCable = string.Empty;
                        lvCable.ReactanceOfPhaseCable = string.Empty;
                    }

                    if (!lvCable.CheckLocked("RESISTANCEPERMETERFORN"))
                    {
                        lvCable.ResistancePerMeterOfNeutralCable = string.Empty;
                        lvCable.ResistanceOfNeutralCable = string.Empty;
                    }

                    if (!lvCable.CheckLocked("REACTANCEPERMETERFORN"))
                    {
                        lvCable.ReactancePerMeterOfNeutralCable = string.Empty;
                        lvCable.ReactanceOfNeutralCable = string.Empty;
                    }

                    if (!lvCable.CheckLocked("CROSSSECTIONAREAFORN"))
                    {
                        // 断面積（中性線）
                        lvCable.SectionAreaOfNeutralCable = string.Empty;
                        // The neutral conductor's section area and wire count share the
                        // CROSSSECTIONAREAFORN lock, mirroring the phase fields above.
                        lvCable.SectionAreaListOfNeutralCable.Clear();

                        // 単線数（中性線）
                        lvCable.NumberOfWiresOfNeutralCable = string.Empty;
                        lvCable.NumberOfWiresListOfNeutralCable.Clear();
                    }

                    if (!lvCable.CheckLocked("BUSBARSIZEFORN"))
                    {
                        // バー導体寸法（中性線）
                        lvCable.BusbarSizeOfNeutralCable = string.Empty;
                        lvCable.BusbarSizeListOfNeutralCable.Clear();
                    }
                }

                if (device.Type == E_DEVICE_TYPES.E_INV_CABLE)
                {
                    // インバータケーブル
                    ClsInvCableInfo invCable = (ClsInvCableInfo)device;

                    // Inverter cables lose their section area and wire count on every pass, with
                    // no lock check. Only the per-metre resistance and reactance and their totals
                    // respect locks, and those are cleared only when IsInputByInverter is true.
                    invCable.SectionArea = string.Empty;
                    invCable.SectionAreaList.Clear();

                    invCable.NumberOfWires = string.Empty;
                    invCable.NumberOfWiresList.Clear();

                    // インバータケーブルが入力値の場合
                    if (invCable.IsInputByInverter)
                    {
                        if (!device.CheckLocked("RESISTANCEPERMETER"))
                        {
                            invCable.ResistancePerMeter = string.Empty;
                            invCable.Resistance = string.Empty;
                        }

                        if (!device.CheckLocked("REACTANCEPERMETER"))
                        {
                            invCable.ReactancePerMeter = string.Empty;
                            invCable.Reactance = string.Empty;
                        }
                    }
                }
                // 整合性チェック
                foreach (ClsPropertyInfo propertyInfo in device.Properties)
                {
                    // チェック対象の場合
                    if (IsTargetForParameterCheck(device.Type, device.SubType, propertyInfo.ID, propertyInfo.SubID))
                    {
                        // デバイスが必須入力の場合
                        if (device.CheckNecessityToCheckedUnsetValue(propertyInfo.ID))
                        {
                            // A property is reported only when all three tests hold:
                            // IsTargetForParameterCheck selects it for this device type, subtype,
                            // ID and sub-ID; the device says it must be checked for unset values;
                            // and IsSetPropertyValue finds the value blank. Each blank property
                            // gets its own ID1902008 alert naming the module, the device and the
                            // property display name.
                            if (!IsSetPropertyValue(propertyInfo.Value))
                            {
                                // プロパティ表示名を取得する
                                string propertyDispName = GetPropertyDispName(device, propertyInfo);

                                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, device.ParentModule.DispName, device.DispName, "ID1902008", propertyDispName);

                                ret = false;
                            }
                        }
                    }
                }
            }

            // Devices that pass still had their calculated values reset. The result reflects only
            // blank required properties.
            return ret;
        }

        /// <summary>
        /// 値のセット状態判断
        /// </summary>
        /// <param name="value">チェック値</param>
        /// <returns>セット状態（true:セットされている false:セットされていない）</returns>
        private bool IsSetPropertyValue(string value)
        {
            // セット状態
            bool ret = true;

            // 無しまたはスペースの場合
            if (string.IsNullOrEmpty(value) || string.IsNullOrWhiteSpace(value))
            {
                // 無しを返す
                ret = false;
            }

            // Null, empty and whitespace-only strings all count as unset. For example, "  " gives
            // false, while "0" gives true.
            return ret;
        }

        /// <summary>
        /// データ整合性チェック（電源）
        /// </summary>
        /// <returns>判断結果(true:整合エラー無し false:整合エラー有り)</returns>
        private bool CheckSupplyParameter()
        {
            // 判定結果
            bool ret = true;

            // The MV supply, generator and input-voltage comparisons all run regardless of earlier
            // failures, so mismatches of each kind are reported in one pass.
            if (!CheckMvSupplyParameter())
            {
                // MV系の整合性チェック処理
                ret = false;
            }

            if (!CheckGeneratorParameter())
            {
                // LV系の整合性チェック処理
                ret = false;
            }

            if (!CheckInputModuleParameter())
            {
                // 入力モジュールの整合性チェック処理
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 入力箇所パラメータチェック(発電機  )
        /// </summary>
        /// <returns>判断結果(true:整合エラー無し false:整合エラー有り)</returns>
        private bool CheckGeneratorParameter()
        {
            // 判定結果
            bool ret = true;
            // 判定結果
            bool isMatch = true;

            // 親モジュール
            ClsModuleInfo srcModule = null;

            // 入力箇所の特定
            srcModule = mModelMapEx.GetBaseGeneratorModule();

            // 発電機が存在しない場合
            if (srcModule == null)
            {
                // 終了
                return ret;
            }

            // モジュールリストを取得する
            List<ClsModuleInfo> modules = mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERATOR);

            // モジュール間の整合性チェック
            foreach (ClsModuleInfo module in modules)
            {
                // The module returned by GetBaseGeneratorModule is the reference. It is skipped
                // here so it is not compared with itself, and every other generator module is
                // compared against it.
                if (srcModule.ModuleKey == module.ModuleKey)
                {
                    // 入力箇所の場合
                    continue;
                }

                // Modules are compared device by device at the same index, so the pairing needs
                // equal device counts. When the counts differ, the module is passed over without
                // any alert.
                if (srcModule.Devices.Count != module.Devices.Count)
                {
                    // 装置数が異なる場合
                    // 処理しない
                }
                else
                {
                    for (int devCnt = 0; devCnt < srcModule.Devices.Count; devCnt++)
                    {
                        // Only positions where the reference device is a generator are compared.
                        // CompareGeneratorParameter raises its own alerts, and this loop only
                        // folds the results into ret.
                        E_DEVICE_TYPES type = srcModule.Devices[devCnt].Type;

                        // 比較元は発電機の場合
                        if (type == E_DEVICE_TYPES.E_GENERATOR)
                        {
                            isMatch = CompareGeneratorParameter(srcModule.Devices[devCnt], module.Devices[devCnt]);
                        }

                        // 整合性チェック結果を収集する
                        if (!isMatch)
                        {
                            ret = false;
                        }
                    }
                }
            }

            // Also true when no base generator module exists, since the method returns early in
            // that case.
            return ret;
        }

        /// <summary>
        /// 発電機パラメータ比較
        /// </summary>
        /// <param name="srcDevice">比較元装置情報</param>
        /// <param name="destDevice">比較先装置情報</param>
        /// <returns>判定結果（true:一致している false:一致していない）</returns>
        private bool CompareGeneratorParameter(ClsDeviceInfo srcDevice, ClsDeviceInfo destDevice)
        {
            // 判定結果
            bool ret = true;

            // Devices of different types at the same position get one ID1902038 alert with no
            // property name and no source device name, and no properties are compared.
            if (srcDevice.Type != destDevice.Type)
            {
                // 装置パラメータが異なります。
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destDevice.ParentModule.DispName, destDevice.DispName, "ID1902038",
                          string.Empty, srcDevice.ParentModule.DispName, string.Empty);
                ret = false;
            }
            else
            {
                // Properties are paired by index, so both lists must have the same length. A
                // length mismatch gives the same generic ID1902038 alert.
                if (srcDevice.Properties.Count != destDevice.Properties.Count)
                {
                    // 装置パラメータが異なります。
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destDevice.ParentModule.DispName, destDevice.DispName, "ID1902038",
                              string.Empty, srcDevice.ParentModule.DispName, string.Empty);
                    ret = false;
                }
                else
                {
                    for (int propertycnt = 0; propertycnt < srcDevice.Properties.Count; propertycnt++)
                    {
                        // Only the property whose ID is VOLTAGE, matched in any letter case, is
                        // compared, so all other generator properties may differ. Its counterpart
                        // is taken from the same index in the destination list rather than looked
                        // up by ID.
                        if ("VOLTAGE" == srcDevice.Properties[propertycnt].ID.ToUpper())
                        {
                            // 発電機の定格電圧の相違を確認する
                            if (!CheckPartsParameterValueCompared(srcDevice.Properties[propertycnt].Value, destDevice.Properties[propertycnt].Value))
                            {
                                // 装置パラメータが異なります。
                                string propDispName = GetPropertyDispName(destDevice, destDevice.Properties[propertycnt]);
                                // The alert carries the destination module and device, the
                                // property display name, and the reference module and device
                                // names.
                                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destDevice.ParentModule.DispName, destDevice.DispName, "ID1902038",
                                          propDispName, srcDevice.ParentModule.DispName, srcDevice.DispName);
                                ret = false;
                            }
                        }
                    }
                }
            }

            // True when the types, the property counts and the voltage all agree.
            return ret;
        }

        /// <summary>
        /// 入力母線箇所整合性チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckInputModuleParameter()
        {
            // 判定結果
            bool ret = true;
            // 比較元モジュール
            ClsModuleInfo srcModule = null;
            // MV電源系モジュールリスト
            List<ClsModuleInfo> mvModules = mModelMapEx.GetModules(E_MODULE_TYPES.E_MV_SUPPLY);
            // 発電機モジュールリスト
            List<ClsModuleInfo> genModules = mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERATOR);

            // 変圧器系または発電機が存在しない場合
            if (mvModules.Count == 0 || genModules.Count == 0)
            {
                // 終了
                return ret;
            }

            // 入力箇所の特定
            srcModule = mModelMapEx.GetBaseSupplyModule();

            // 比較元モジュールなし
            if (srcModule == null)
            {
                // 終了
                return ret;
            }

            /** 入力箇所の整合性チェック **/
            // 比較元モジュール名
            string srcModuleName = string.Empty;
            // 装置名
            string srcEquipmentName = string.Empty;
            string srcPropertyName = string.Empty;
            // プロパティ値
            string srcPropertyValue = string.Empty;

            // プロパティ情報
            ClsPropertyInfo srcPropertyInfo = null;

            // The reference value depends on the kind of module GetBaseSupplyModule returns. An MV
            // supply module supplies its transformer's SecondaryVoltage, and a generator module
            // supplies its generator's Voltage. Any other module type matches neither case and
            // leaves the reference value empty.
            switch (srcModule.Type)
            {
                case E_MODULE_TYPES.E_MV_SUPPLY:
                    // 比較元モジュール名
                    srcModuleName = srcModule.DispName;

                    // 変圧器の装置情報を取得する
                    ClsTransformerInfo transformerInfo = srcModule.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;

                    // 装置名
                    srcEquipmentName = transformerInfo.DispName;

                    // The property object is fetched only to obtain its display name for the
                    // alert. The compared value itself comes from the SecondaryVoltage member.
                    srcPropertyInfo = transformerInfo.GetProperty("SECONDARYVOLTAGE");

                    // プロパティ名
                    srcPropertyName = GetPropertyDispName(transformerInfo, srcPropertyInfo);

                    // プロパティ値
                    srcPropertyValue = transformerInfo.SecondaryVoltage;
                    break;
                case E_MODULE_TYPES.E_GENERATOR:
                    // 比較元モジュール名
                    srcModuleName = srcModule.DispName;

                    // 発電機の装置情報を取得する
                    ClsGeneratorInfo generatorInfo = srcModule.GetDevice(E_DEVICE_TYPES.E_GENERATOR) as ClsGeneratorInfo;

                    // 装置名
                    srcEquipmentName = generatorInfo.DispName;

                    // As with the transformer, GetProperty("VOLTAGE") supplies the display name
                    // and the Voltage member supplies the compared value.
                    srcPropertyInfo = generatorInfo.GetProperty("VOLTAGE");
     
                    // プロパティ名
                    srcPropertyName = GetPropertyDispName(generatorInfo, srcPropertyInfo);

                    // プロパティ値
                    srcPropertyValue = generatorInfo.Voltage;
                    break;
            }
           
            // HT/LT系統（入力箇所）
            foreach (ClsModuleInfo moduleInfo in mModelMapEx.GetModules().FindAll(target => target.Type == E_MODULE_TYPES.E_MV_SUPPLY || target.Type == E_MODULE_TYPES.E_GENERATOR))
            {
                // Every MV supply and generator module is compared with the reference, the base
                // module itself included. These locals are re-created for each module, so nothing
                // carries over from the previous one.
                string destModuleKey = string.Empty;
                string destEquipmentKey = string.Empty;
                string destPropertyName = string.Empty;
                string destPropertyvalue = string.Empty;
                ClsPropertyInfo destPropertyInfo = null;

                // The same selection as above decides which voltage to read, so values cross
                // module kinds. For example, a base transformer's secondary voltage is compared
                // with each generator's voltage.
                switch (moduleInfo.Type)
                {
                    case E_MODULE_TYPES.E_MV_SUPPLY:
                        // 比較先モジュールキー
                        destModuleKey = moduleInfo.DispName;

                        // 変圧器の装置情報を取得する
                        ClsTransformerInfo destTransformerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;

                        // 比較先装置名
                        destEquipmentKey = destTransformerInfo.DispName;

                        // プロパティ情報
                        destPropertyInfo = destTransformerInfo.GetProperty("SECONDARYVOLTAGE");

                        // プロパティ名
                        destPropertyName = GetPropertyDispName(destTransformerInfo, destPropertyInfo);

                        // プロパティ値
                        destPropertyvalue = destTransformerInfo.SecondaryVoltage;

                        break;
                    case E_MODULE_TYPES.E_GENERATOR:
                        // 比較先モジュールキー
                        destModuleKey = moduleInfo.DispName;

                        // 発電機の装置情報を取得する
                        ClsGeneratorInfo destGeneratorInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_GENERATOR) as ClsGeneratorInfo;

                        // 比較先装置名
                        destEquipmentKey = destGeneratorInfo.DispName;

                        // プロパティ情報
                        destPropertyInfo = destGeneratorInfo.GetProperty("VOLTAGE");

                        // プロパティ名
                        destPropertyName = GetPropertyDispName(destGeneratorInfo, destPropertyInfo);

                        // プロパティ値
                        destPropertyvalue = destGeneratorInfo.Voltage;

                        break;
                }

                // 入力箇所プロパティと比較先プロパティの相違を確認する
                if (!CheckPartsParameterValueCompared(srcPropertyValue, destPropertyvalue))
                {
                    // Alert ID1902039 is raised on the destination and names both sides: first the
                    // destination module, device and property, then the reference module, device
                    // and property.
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destModuleKey, destEquipmentKey, "ID1902039",
                              destModuleKey, destEquipmentKey, destPropertyName, 
                              srcModuleName, srcEquipmentName, srcPropertyName);
                    ret = false;
                }
            }

            // True when every voltage matches the reference. Also true when the check was skipped
            // because MV supply or generator modules are missing or no base module was found.
            return ret;
        }

        /// <summary>
        /// 入力箇所パラメータチェック(変圧器  )
        /// </summary>
        /// <returns>判断結果(true:整合エラー無し false:整合エラー有り)</returns>
        private bool CheckMvSupplyParameter()
        {
            // 判定結果
            bool ret = true;
            // 判定結果
            bool isMatch = true;

            // 親モジュール
            ClsModuleInfo srcModule = null;

            // 入力箇所の特定
            srcModule = mModelMapEx.GetBaseMvSupplyModule();

            // 変圧器が存在しない場合
            if (srcModule == null)
            {
                // 終了
                return ret;
            }

            // モジュールリストを取得する
            List<ClsModuleInfo> modules = mModelMapEx.GetModules(E_MODULE_TYPES.E_MV_SUPPLY);

            // モジュール間の整合性チェック
            foreach (ClsModuleInfo module in modules)
            {
                // Same scheme as the generator check: GetBaseMvSupplyModule gives the reference,
                // and every other MV supply module with the same device count is compared with it
                // by device index.
                if (srcModule.ModuleKey == module.ModuleKey)
                {
                    // 入力箇所の場合
                    continue;
                }

                if (srcModule.Devices.Count != module.Devices.Count)
                {
                    // 装置数が異なる場合
                    // 処理しない
                }
                else
                {
                    for (int devCnt = 0; devCnt < srcModule.Devices.Count; devCnt++)
                    {
                        // Source devices are compared with CompareSupplyParameter and transformers
                        // with CompareTransformerParameter. Devices of other types at a position
                        // are not compared.
                        switch (srcModule.Devices[devCnt].Type)
                        {
                            case E_DEVICE_TYPES.E_SOURCE:
                                // 比較元は電源の場合
                                isMatch = CompareSupplyParameter(srcModule.Devices[devCnt], module.Devices[devCnt]);
                                break;

                            case E_DEVICE_TYPES.E_TRANSFORMER:
                                // 比較元は変圧器の場合
                                isMatch = CompareTransformerParameter(srcModule.Devices[devCnt], module.Devices[devCnt]);
                                break;
                            }

                        // 整合性チェック結果を収集する
                        if (!isMatch)
                        {
                            ret = false;
                        }
                    }
                }
            }

            // True when no compared device differed, or when there is no base MV supply module.
            return ret;
        }

        /// <summary>
        /// 電源パラメータ比較
        /// </summary>
        /// <param name="sourceDevice">比較元装置情報</param>
        /// <param name="destinationDevice">比較先装置情報</param>
        /// <returns>判定結果（true:一致している false:一致していない）</returns>
        private bool CompareSupplyParameter(ClsDeviceInfo sourceDevice, ClsDeviceInfo destinationDevice)
        {
            // 判定結果
            bool ret = true;

            // A type mismatch or a differing property count gives a single ID1902009 alert without
            // property detail, because properties can only be paired by index when both lists line
            // up.
            if (sourceDevice.Type != destinationDevice.Type)
            {
                // 装置パラメータが異なります。
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destinationDevice.ParentModule.DispName, destinationDevice.DispName, "ID1902009",
                          string.Empty, sourceDevice.ParentModule.DispName, string.Empty);
                ret = false;
            }
            else
            {
                if (sourceDevice.Properties.Count != destinationDevice.Properties.Count)
                {
                    // 装置パラメータが異なります。
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destinationDevice.ParentModule.DispName, destinationDevice.DispName, "ID1902009",
                              string.Empty, sourceDevice.ParentModule.DispName, string.Empty);
                    ret = false;
                }
                else
                {
                    // Unlike the generator comparison, every property that
                    // IsTargetForParameterCheck selects for the source's type, subtype, ID and
                    // sub-ID is compared, and each mismatch gets its own ID1902009 alert naming
                    // that property.
                    for (int propertycnt = 0; propertycnt < sourceDevice.Properties.Count; propertycnt++)
                    {
                        // チェック対象の場合
                        if (IsTargetForParameterCheck(sourceDevice.Type, sourceDevice.SubType, sourceDevice.Properties[propertycnt].ID, sourceDevice.Properties[propertycnt].SubID))
                        {
                            // 電源の短絡容量の相違を確認する
                            if (!CheckPartsParameterValueCompared(sourceDevice.Properties[propertycnt].Value, destinationDevice.Properties[propertycnt].Value))
                            {
                                // 装置パラメータが異なります。
                                string propDispName = GetPropertyDispName(destinationDevice, destinationDevice.Properties[propertycnt]);

                                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destinationDevice.ParentModule.DispName, destinationDevice.DispName, "ID1902009",
                                          propDispName, sourceDevice.ParentModule.DispName, sourceDevice.DispName);
                                ret = false;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 変圧器パラメータ比較
        /// </summary>
        /// <param name="srcDevice">比較元装置情報</param>
        /// <param name="destDevice">比較先装置情報</param>
        /// <returns>判定結果（true:一致している false:一致していない）</returns>
        private bool CompareTransformerParameter(ClsDeviceInfo srcDevice, ClsDeviceInfo destDevice)
        {
            // 判定結果
            bool ret = true;

            // Type and count mismatches are reported as in the supply comparison, here under
            // ID1902010.
            if (srcDevice.Type != destDevice.Type)
            {
                // 装置パラメータが異なります。
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destDevice.ParentModule.DispName, destDevice.DispName, "ID1902010",
                          string.Empty, srcDevice.ParentModule.DispName, string.Empty);
                ret = false;
            }
            else
            {
                if (srcDevice.Properties.Count != destDevice.Properties.Count)
                {
                    // 装置パラメータが異なります。
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destDevice.ParentModule.DispName, destDevice.DispName, "ID1902010",
                              string.Empty, srcDevice.ParentModule.DispName, string.Empty);
                    ret = false;
                }
                else
                {
                    for (int propertycnt = 0; propertycnt < srcDevice.Properties.Count; propertycnt++)
                    {
                        // チェック対象の場合
                        if (IsTargetForParameterCheck(srcDevice.Type, srcDevice.SubType, srcDevice.Properties[propertycnt].ID, srcDevice.Properties[propertycnt].SubID))
                        {
                            // Properties that pass IsTargetForParameterCheck are compared unless
                            // their upper-cased ID is one of the six listed: capacity, secondary
                            // rated current, impedance and its reactance and resistance
                            // components. Transformers in different MV supply modules can
                            // therefore differ in those values without an alert, while the
                            // remaining checked properties must agree.
                            if (!new List<string>() { "CAPACITY", "RATEDCURRENTOFSECONDARY", "IMPEDANCE", "REACTANCERESISTANCE", "RESISTANCECOMPONENT", "REACTANCECOMPONENT" }.Contains(srcDevice.Properties[propertycnt].ID.ToUpper()))
                            {
                                // 変圧器の定格電圧の相違を確認する
                                if (!CheckPartsParameterValueCompared(srcDevice.Properties[propertycnt].Value, destDevice.Properties[propertycnt].Value))
                                {
                                    // 装置パラメータが異なります。
                                    string propDispName = GetPropertyDispName(destDevice, destDevice.Properties[propertycnt]);

                                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destDevice.ParentModule.DispName, destDevice.DispName, "ID1902010",
                                              propDispName, srcDevice.ParentModule.DispName, srcDevice.DispName);
                                    ret = false;
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Groups capacitor bank modules by connection level and compares each bank in a group with
        /// the group's first module. It reports a capacity mismatch as ID1902022 or, only when
        /// capacities agree, a series reactor mismatch as ID1902049. checkedKeys collects the keys
        /// of modules already covered by a group.
        /// </summary>
        private bool CheckCapacitorBankParameter()
        {
            // 判定結果
            bool ret = true;
            ClsCapacitorBankInfo source = null;
            ClsCapacitorBankInfo destination = null;
            List<string> checkedKeys = new List<string>();

            // 電力コンデンサモジュールリスト
            foreach (ClsModuleInfo cpModule in this.mModelMapEx.GetModules(E_MODULE_TYPES.E_CAPACITOR_BANK))
            {
                if (0 < checkedKeys.IndexOf(cpModule.ModuleKey))
                {
                    continue;
                }

                // GetSameLevelModules returns the capacitor bank modules that share this module's
                // connection level. Its first entry becomes the reference for the whole group.
                List<ClsModuleInfo> sameLevelCpModules = cpModule.GetSameLevelModules(E_MODULE_TYPES.E_CAPACITOR_BANK);

                // 同一接続レベルの先頭モジュールを整合取得対象とする
                ClsModuleInfo firstCapacitorBankModule = sameLevelCpModules.FirstOrDefault();

                // 同じ接続ルベルに他のコンデンサバンクがない場合
                if (firstCapacitorBankModule == null)
                {
                    // An empty list leaves nothing to compare, so the module is skipped without
                    // recording any key.
                    continue;
                }

                // 対象モジュールのキー
                checkedKeys.Add(firstCapacitorBankModule.ModuleKey);

                // 装置情報
                source = firstCapacitorBankModule.GetDevice(E_DEVICE_TYPES.E_CAPACITOR_BANK) as ClsCapacitorBankInfo;

                // 同じ接続ルベルのモジュールの数分
                foreach (ClsModuleInfo module in sameLevelCpModules)
                {
                    // 同じモジュールの場合
                    if (firstCapacitorBankModule.ModuleKey == module.ModuleKey)
                    {
                        // The reference is not compared with itself, and its key was already
                        // recorded above.
                        continue;
                    }
                    // The module's key is recorded before comparing. Capacity is compared first
                    // and the reactor only in the else-if, so a module whose capacity differs gets
                    // just the capacity alert. When either GetDevice result is not a capacitor
                    // bank, both tests are skipped.
                    checkedKeys.Add(module.ModuleKey);
                    // 装置情報
                    destination = module.GetDevice(E_DEVICE_TYPES.E_CAPACITOR_BANK) as ClsCapacitorBankInfo;

                    // 電力コンデンサ容量が異なる場合
                    if (source != null && destination != null && source.Capacity != destination.Capacity)
                    {
                        // 電力コンデンサ容量が異なります。
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destination.ParentModule.DispName, destination.DispName, "ID1902022",
                                  string.Format("{0}({1})", source.ParentModule.DispName, source.DispName), string.Format("{0}({1})", destination.ParentModule.DispName, destination.DispName));
                        ret = false;
                    }
                    // 直列リアクトルが異なる場合
                    else if (source != null && destination != null && source.Reactor != destination.Reactor)
                    {
                        // 直列リアクトルが異なります。
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, destination.ParentModule.DispName, destination.DispName, "ID1902049",
                                  string.Format("{0}({1})", source.ParentModule.DispName, source.DispName), string.Format("{0}({1})", destination.ParentModule.DispName, destination.DispName));
                        ret = false;
                    }
                }
            }

            // True when every grouped bank matches its group's first bank in capacity and reactor.
            // Also true when there are no capacitor bank modules.
            return ret;
        }

        /// <summary>
        /// 電源容量チェック
        /// </summary>
        /// <returns>判定結果(true:容量不足無し false:容量不足有り)</returns>
        private bool CheckSupplyCapacityMargin()
        {
            // 判定結果
            bool ret = true;

            // 系統電源電流
            decimal supplyCurrent = decimal.Zero;

            // 負荷電流合計
            decimal totalLoadCurrent = decimal.Zero;

            // 負荷電流計算対象装置リスト
            List<ClsDeviceInfo> calcDevices = new List<ClsDeviceInfo>();

            // TRモジュールの系統先頭装置リスト
            List<ClsDeviceInfo> mvModuleTopDevices = new List<ClsDeviceInfo>();

            // 変圧器リストを取得する
            mvModuleTopDevices.AddRange(this.mModelMapEx.GetDevices(E_DEVICE_TYPES.E_TRANSFORMER));

            // 発電機リストを取得する
            mvModuleTopDevices.AddRange(this.mModelMapEx.GetDevices(E_DEVICE_TYPES.E_GENERATOR));

            // Transformers and generators each serve as the head of a supply area. The area is
            // located through the device's first zero-impedance-conductor destination, and a
            // device without one is passed over.
            foreach (ClsDeviceInfo device in mvModuleTopDevices)
            {
                ClsDeviceInfo destMainDevice = device.GetDestDevices(E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR).FirstOrDefault();

                // 主回路範囲内の基礎となるモジュールを取得する
                ClsModuleInfo baseModule = destMainDevice != null ? destMainDevice.ParentModule : null;

                if (baseModule != null)
                {
                    // calcDevices holds every supply device of the areas already checked. Each
                    // area is therefore evaluated only once, for whichever of its transformers or
                    // generators comes first in the list.
                    if (calcDevices.Contains(device))
                    {
                        // 既にチェックを行ったデバイスの場合
                    }
                    else
                    {
                        // 主回路範囲内の系統電源電流を取得する
                        supplyCurrent = this.mModelMapEx.GetTotalSupplyCurrentInArea(baseModule);

                        // 負荷電流の合計が取れない場合はエラー
                        if (!GetTotalLoadCurrent(device.ParentModule, out totalLoadCurrent))
                        {
                            // If GetTotalLoadCurrent fails, the area is marked failed without a
                            // capacity alert, and the load figure is not compared.
                            ret = false;
                        }
                        // 負荷電流が系統電流の80%未満の場合
                        else if (totalLoadCurrent < (supplyCurrent * 0.8M))
                        {
                            // 正常
                        }
                        // 負荷電流が系統電流の80%以上、系統電流未満の場合
                        else if (supplyCurrent * 0.8M <= totalLoadCurrent && totalLoadCurrent < supplyCurrent)
                        {
                            // 電源容量が不足する場合があります。
                            AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_EXCLAMATION, string.Empty, string.Empty, "ID1902024");
                        }
                        // 負荷電流が系統電流以上の場合
                        else
                        {
                            // 電源容量が不足しました。
                            AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902025");
                            // Reached when load is at or above the full supply current. With a
                            // supply current of 1000, a load of 1000 lands here. A load from 800
                            // to 999 got only the warning above, which leaves the result true, and
                            // a load of 799 passed silently.
                            ret = false;
                        }

                        // 主回路範囲内の電源装置をチェック済みとしてリストに追加する
                        calcDevices.AddRange(this.mModelMapEx.GetSupplyDeviceInArea(destMainDevice));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 系統接地形式チェック
        /// </summary>
        /// <returns>判定結果(true:矛盾無し false:矛盾有り)</returns>
        private bool CheckTypeOfSystemEarthing()
        {
            // 判定結果
            bool ret = true;

            // Each transformer is checked against the generators and transformers that
            // GetSrcDevices finds upstream. The foreach casts every entry returned for the
            // transformer type to ClsTransformerInfo.
            foreach (ClsTransformerInfo trans in this.mModelMapEx.GetDevices(E_DEVICE_TYPES.E_TRANSFORMER))
            {
                // 前装置リストを取得する
                List<ClsDeviceInfo> srcDevices = trans.GetSrcDevices(new List<E_DEVICE_TYPES> { E_DEVICE_TYPES.E_GENERATOR, E_DEVICE_TYPES.E_TRANSFORMER });

                // 整合性チェック結果
                bool isTypeOfEarthValid = true;

                // 前装置に発電機／変圧器を含んでいる場合
                foreach (ClsDeviceInfo srcDevice in srcDevices)
                {
                    // 接地形式
                    string typeOfSystemEarthing = string.Empty;

                    // Only generator and transformer entries supply an earthing type. Anything
                    // else returned is skipped.
                    if (srcDevice is ClsGeneratorInfo)
                    {
                        // 発電機
                        typeOfSystemEarthing = ((ClsGeneratorInfo)srcDevice).EarthingType;
                    }
                    else if (srcDevice is ClsTransformerInfo)
                    {
                        // 変圧器
                        typeOfSystemEarthing = ((ClsTransformerInfo)srcDevice).EarthingType;
                    }
                    else
                    {
                        // 処理対象外の装置はスキップ
                        continue;
                    }

                    // Allowed upstream earthing codes depend on the transformer's own code. "0"
                    // accepts only "0"; "1" accepts "0" or "1"; "2" accepts "0" or "2"; "3" and
                    // any code not listed accept everything. For example, a transformer with "1"
                    // fed by a generator with "2" is inconsistent.
                    switch (trans.EarthingType)
                    {
                        case "0":
                            // 変圧器の接地形式が"0"
                            if (typeOfSystemEarthing.Equals("0"))
                            {
                                // 問題なし
                            }
                            else
                            {
                                isTypeOfEarthValid = false;
                            }
                            break;
                        case "1":
                            // 変圧器の接地形式が"1"
                            if (typeOfSystemEarthing.Equals("0") || typeOfSystemEarthing.Equals("1"))
                            {
                                // 問題なし
                            }
                            else
                            {
                                isTypeOfEarthValid = false;
                            }
                            break;
                        case "2":
                            // 変圧器の接地形式が"2"
                            if (typeOfSystemEarthing.Equals("0") || typeOfSystemEarthing.Equals("2"))
                            {
                                // 問題なし
                            }
                            else
                            {
                                isTypeOfEarthValid = false;
                            }
                            break;
                        case "3":
                            // 変圧器の接地形式が"3"の場合
                            break;
                    }

                    // The first inconsistent upstream device ends this transformer's scan, so each
                    // transformer gets at most one ID1902059 alert, however many upstream devices
                    // disagree.
                    if (!isTypeOfEarthValid)
                    {
                        // 系統接地形式が矛盾しています。
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, trans.ParentModule.DispName, trans.DispName, "ID1902059");
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// LVケーブルの導体材質の妥当性チェック
        /// </summary>
        /// <returns>判定結果(true:矛盾無し false:矛盾有り)</returns>
        private bool CheckLvCableConductorMaterial()
        {
            // 判定結果
            bool ret = true;

            // A cable without a neutral conductor always passes. With one, the phase and neutral
            // conductor material strings must be equal under ordinal string equality, otherwise
            // ID1902066 is raised for that cable.
            foreach(ClsLVCableInfo lvcable in this.mModelMapEx.GetDevices(E_DEVICE_TYPES.E_LV_CABLE))
            {
                // 整合性チェック結果
                bool isMaterialValid = true;

                // 中性線が有り
                if (lvcable.HasNeutralCable)
                {
                    // 相導体と中性線の導体材質が異なる場合
                    if (!lvcable.ConductorMaterialOfPhase.Equals(lvcable.ConductorMaterialOfNeutralCable))
                    {
                        isMaterialValid = false;
                    }
                }

                if (!isMaterialValid)
                {
                    // LVケーブルの導体材質が、矛盾しています
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, lvcable.ParentModule.DispName, lvcable.DispName, "ID1902066");
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 総負荷電流を取得する
        /// </summary>
        /// <param name="moduleInfo">対象モジュール情報</param>
        /// <param name="totalLoadCurrent">[OUT]総負荷電流</param>
        /// <returns>取得結果</returns>
        private bool GetTotalLoadCurrent(ClsModuleInfo moduleInfo, out decimal totalLoadCurrent)
        {
            // blnRet is changed only by the recursive feeder call, so the other module types
            // cannot make the sum fail.
            bool blnRet = true;
            // 負荷電流
            decimal loadCurrent = decimal.Zero;

            // The out value is zeroed before the loop so it is defined on every return, including
            // when there are no child modules.
            totalLoadCurrent = decimal.Zero;

            // Children come from GetDestModulesWithoutCC, and feeders are followed recursively, so
            // loads below nested feeders count toward the top module's total. For example, a
            // feeder holding a 10 motor and a 5 general load, beside a direct 20 motor, gives 10 +
            // 5 + 20 = 35.
            foreach (ClsModuleInfo childModule in moduleInfo.GetDestModulesWithoutCC())
            {
                // Reset for each child, so a module type not handled by the switch, or a load
                // device missing from its module, adds zero instead of the previous child's
                // current.
                loadCurrent = decimal.Zero;
                switch (childModule.Type)
                {
                    case E_MODULE_TYPES.E_FEEDER:
                        // フィーダーの場合
                        blnRet = GetTotalLoadCurrent(childModule, out loadCurrent);

                        break;
                    case E_MODULE_TYPES.E_GENERAL_LOAD:
                        // 一般負荷箇所の場合
                        ClsGeneralLoadInfo generalLoad = childModule.GetDevice(E_DEVICE_TYPES.E_GENERAL_LOAD) as ClsGeneralLoadInfo;

                        if (generalLoad != null)
                        {
                            // The load's own SelfLoadCurrent text is converted with
                            // ClsCalculation.ToDecimal, as is the motor's below.
                            loadCurrent = ClsCalculation.ToDecimal(generalLoad.SelfLoadCurrent);
                        }
                        break;

                    case E_MODULE_TYPES.E_MOTOR:
                        // モータ負荷箇所の場合
                        ClsMotorInfo motor = childModule.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
                        if (motor != null)
                        {
                            loadCurrent = ClsCalculation.ToDecimal(motor.SelfLoadCurrent);
                        }
                        break;

                    case E_MODULE_TYPES.E_LV_TRANSFORMER:
                        // LV transformer modules contribute whatever GetLvTransformerLoadCurrent
                        // returns. They are not descended into here.
                        loadCurrent = GetLvTransformerLoadCurrent(childModule);
                        break;
                }

                if (!blnRet)
                {
                    // After a failed feeder the loop stops before adding that feeder's current, so
                    // the caller receives a partial total together with false and should not use
                    // it as the load.
                    break;
                }
                totalLoadCurrent += loadCurrent;
            }

            return blnRet;
        }
        /// <summary>
        /// 電力コンデンサの定格電流を取得する
        /// </summary>
        /// <param name="moduleInfo">対象モジュール情報</param>
        /// <param name="loadCurrent">[OUT]負荷電流</param>
        /// <returns>取得結果</returns>
        private bool GetCapacitorBankLoadCurrent(ClsModuleInfo moduleInfo, out string loadCurrent)
        {
            // Returns false only when the database could not be accessed. loadCurrent starts as
            // "0", so every early exit leaves a defined value.
            bool retBln = true;
            decimal total = 0M;
            // 負荷電流
            loadCurrent = "0";

            // コンデンサバンクの装置情報を取得
            ClsCapacitorBankInfo capacitorBank = moduleInfo.GetDevice(E_DEVICE_TYPES.E_CAPACITOR_BANK) as ClsCapacitorBankInfo;

            if (capacitorBank == null)
            {
                // A module without a capacitor bank device counts as success, with a load current
                // of "0".
                return retBln;
            }

            // 回路電圧
            string circuitVoltage = GetCircuitVoltage(capacitorBank);

            // 定格電流を取得する
            // 計算時は同じ接続レベルにある電力コンデンサバンクの総容量を利用する
            List<ClsModuleInfo> sameLevelCapacitorBankModules = moduleInfo.GetSameLevelModules(E_MODULE_TYPES.E_CAPACITOR_BANK);
            // The rated current is looked up for the whole group at this connection level. The
            // group total is this bank's capacity times the number of modules GetSameLevelModules
            // returns; for example, a capacity of 50 with 3 modules gives 150.
            total = ClsCalculation.ToDecimal(capacitorBank.Capacity) * sameLevelCapacitorBankModules.Count;
            // GetCapacitorbankRatedCurrent receives the circuit voltage from GetCircuitVoltage,
            // the group total as text and the bank's reactor setting, and writes the rated current
            // into loadCurrent.
            ClsResult result = this.mDataController.GetCapacitorbankRatedCurrent(circuitVoltage, total.ToString(), "1", capacitorBank.Reactor, out loadCurrent);
            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    // A database access failure adds an alert carrying the result's message and
                    // makes the method return false.
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902013", result.Message);
                    retBln = false;
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    // 該当なし
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, capacitorBank.ParentModule.DispName, capacitorBank.DispName, "ID1902014");
                    // Missing data is alerted on the bank itself, but the method still returns
                    // true, with the current forced back to "0".
                    loadCurrent = "0";
                    break;
            }
            // Result codes other than the three listed leave loadCurrent as the lookup set it, and
            // the method returns true.
            return retBln;
        }
    }
    #endregion
}
