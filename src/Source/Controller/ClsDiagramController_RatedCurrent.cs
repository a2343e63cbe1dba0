/*
 * Selects breaker rated currents and then cable and busduct sizes for the modules of the diagram.
 * SelectionRatedCurrentOfBreaker visits modules grouped by type in a fixed order: motor, general
 * load, capacitor bank, LV transformer, feeder, generator, MV supply, coupling. For each module it
 * works out a load current and passes that current, together with circuit data, to mDataController
 * to look up a breaker rated current. Both values are then written onto the breaker. Feeder and
 * supply loads are summed recursively from downstream modules through GetFeederLoadCurrent, and
 * motor totals read the rated current already stored on a motor breaker. A database access failure
 * raises a critical alert and returns false, which stops the pass.
 * SelectionCrossSectionalAreaOfCable later sizes the LV cables next to each breaker from the
 * values stored there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using TelroVia.Source.Controller.DataController;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.Controller.DiagramController;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// ダイアグラムのデータ、機器データの編集・計算を実行する
    /// </summary>
    public partial class ClsDiagramController
    {
        #region メソッド
        #region 定格電流
        /// <summary>
        /// 遮断器の定格電流を選定する
        /// </summary>
        /// <param name="calcType">選定計算タイプ</param>
        /// <returns>Result</returns>
        private bool SelectionRatedCurrentOfBreaker(E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            // isSuccess starts true, so a diagram with none of the listed module types returns
            // true without changing anything.
            bool isSuccess = true;

            // モーター
            foreach (ClsModuleInfo moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_MOTOR))
            {
                // Motors are handled first because GetMotorLoadCurrent, which feeder and supply
                // totals call later in this pass, reads the RatedCurrent this step writes on the
                // breaker of the largest motor. Index 0 picks the first candidate in the list the
                // data controller returns.
                isSuccess = SetMotorRatedCurrentOfBreaker(moduleInfo,0);

                // Every loop returns at its first failure, so modules of the later types keep
                // whatever values they had before this pass.
                if (!isSuccess)
                {
                    return isSuccess;
                }
            }

            // 一般負荷
            foreach (ClsModuleInfo moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERAL_LOAD))
            {
                isSuccess = SetGeneralLoadRatedCurrentOfBreaker(calcType, moduleInfo);

                if (!isSuccess)
                {
                    return isSuccess;
                }
            }

            // 力率調整用コンデンサ群
            foreach (ClsModuleInfo moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_CAPACITOR_BANK))
            {
                isSuccess = SetCapacitorBankRatedCurrentOfBreaker(calcType, moduleInfo);

                if (!isSuccess)
                {
                    return isSuccess;
                }
            }

            // 雑用変圧器
            foreach (ClsModuleInfo moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_LV_TRANSFORMER))
            {
                // Transformers are handled before feeders, generators and supplies, whose load
                // totals call GetLvTransformerLoadCurrent for transformers further downstream.
                isSuccess = SetLvTransformerRatedCurrentOfBreaker(calcType, moduleInfo);

                if (!isSuccess)
                {
                    return isSuccess;
                }
            }

            // フィーダー出力
            foreach (ClsModuleInfo moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_FEEDER))
            {
                isSuccess = SetFeederRatedCurrentOfBreaker(calcType, moduleInfo);

                if (!isSuccess)
                {
                    return isSuccess;
                }
            }

            // 発電機
            foreach (ClsModuleInfo moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERATOR))
            {
                isSuccess = SetGeneratorRatedCurrentOfBreaker(calcType, moduleInfo);

                if (!isSuccess)
                {
                    return isSuccess;
                }
            }

            // 電源
            foreach (ClsModuleInfo moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_MV_SUPPLY))
            {
                // Supplies come after feeders and generators; GetSupplyLoadCurrent recomputes the
                // downstream feeder sum itself and does not read feeder breakers.
                isSuccess = SetMvSupplyRatedCurrentOfBreaker(calcType, moduleInfo);

                if (!isSuccess)
                {
                    return isSuccess;
                }
            }

            // 結合
            foreach (ClsModuleInfo moduleInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_COUPLING))
            {
                // The coupling load comes from SetCouplingLoadCurrent, and couplings are the last
                // group selected.
                isSuccess = SetCouplingRatedCurrentOfBreaker(calcType, moduleInfo);

                if (!isSuccess)
                {
                    return isSuccess;
                }
            }

            // Reached only when every call in every loop returned true.
            return isSuccess;
        }

        /// <summary>
        /// 電源遮断器の定格電流を選定する
        /// </summary>
        /// <param name="calcType">選定計算タイプ</param>
        /// <param name="moduleInfo">電源情報</param>
        /// <returns>boolean</returns>
        private bool SetMvSupplyRatedCurrentOfBreaker(E_MODEL_SELCTION_CALC_TYPES calcType, ClsModuleInfo moduleInfo)
        {
            bool isResult = true;
            string availableAdjustment = string.Empty;

            // A supply module with no breaker is skipped and still counts as success.
            ClsBreakerInfo breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;

            if (breakerInfo != null)
            {
                // The project's priority selection type goes into the parameter of
                // GetBreakerRatedCurrent named availableAdjustment; the rated current that call
                // returns is what this method keeps in its own availableAdjustment variable.
                string selectPriorityType = mNewProjectInfo.ProjectParam.SelectPriorityType;    // 優先選定タイプ

                decimal supplyLoadCurrent = 0;
                // The load current is the downstream feeder sum scaled by a capacity ratio; a
                // failure inside that sum skips both the lookup and the write.
                isResult = GetSupplyLoadCurrent(moduleInfo, out supplyLoadCurrent);

                if (isResult)
                {
                    isResult = GetBreakerRatedCurrent(calcType, breakerInfo, supplyLoadCurrent.ToString(), selectPriorityType, out availableAdjustment);
                }
                if (isResult)
                {
                    // The load current and the chosen rated current are passed on as strings
                    // produced by decimal.ToString().
                    SetSupplyLoadAndRatedCurrent(breakerInfo, supplyLoadCurrent.ToString(), availableAdjustment);
                }
            }

            return isResult;
        }

        /// <summary>
        /// 電源負荷の定格電流を選定する
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        /// <returns> 負荷電流</returns>
        private bool GetSupplyLoadCurrent(ClsModuleInfo moduleInfo, out decimal loadCurrent)
        {
            // A null module returns true with loadCurrent 0, and the caller then selects against a
            // zero load.
            bool isResult = true;
            decimal feederLoadCurrent = 0;
            decimal generatorRatedCurrent = 0;
            loadCurrent = 0;

            if (moduleInfo == null)
            {
                return isResult;
            }
            // フィダーがあるかどうか
            int feederCount = moduleInfo.GetDestModulesWithoutCC().Count;
            // When the supply has no direct downstream modules apart from CC, the load is taken
            // from the last module on the first main supply route instead. When no destination
            // module or route exists, the feeder load current stays 0.
            if (feederCount > 0)
            {
                // With direct non-CC destinations present, the sum starts at this supply module
                // itself.
                isResult = GetFeederLoadCurrent(moduleInfo, out feederLoadCurrent);
            }
            else
            {
                // Only the first destination module and its first device are used; the
                // null-conditional operators turn a missing module or device into null instead of
                // throwing.
                var firstDestDeviceInfo = moduleInfo.GetDestModules().FirstOrDefault()?.GetFirstDevice();
                // The last element of the first main supply route is taken, and the parent module
                // of that element becomes the starting point of the feeder sum.
                var lastModuleInfo = firstDestDeviceInfo == null ? null : mModelMapEx.GetMainSupplyRoutes(firstDestDeviceInfo).FirstOrDefault()?.LastOrDefault()?.ParentModule;
                if (lastModuleInfo != null)
                {
                    isResult = GetFeederLoadCurrent(lastModuleInfo, out feederLoadCurrent);
                }
            }
            // Capacities are read only when the feeder sum succeeded; otherwise loadCurrent stays
            // 0 and false is returned.
            if (isResult)
            {
                decimal digradeCapacity = 0;
                decimal supplyCapacity = 0;

                // supplyCapacity stays 0 for any module type other than MV supply or generator,
                // and also when the expected device is missing.
                switch (moduleInfo.Type )
                {
                    case E_MODULE_TYPES.E_MV_SUPPLY:
                        // 変圧器容量
                        ClsTransformerInfo transformerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;
                        if (transformerInfo != null)
                        {
                            supplyCapacity = ClsCalculation.ToDecimal(transformerInfo.Capacity);
                        }
                        break;
                    case E_MODULE_TYPES.E_GENERATOR:
                        // 発電機容量
                        ClsGeneratorInfo generatorInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_GENERATOR) as ClsGeneratorInfo;
                        if (generatorInfo != null)
                        {
                            supplyCapacity = ClsCalculation.ToDecimal(generatorInfo.Capacity);
                            // The generator's own rated current is needed only for the cap applied
                            // below, which applies only when there is no direct feeder.
                            if (feederCount == 0)
                            {
                                //発電機の定格電流を取得
                                generatorRatedCurrent = ClsCalculation.ToDecimal(generatorInfo.RatedCurrent);
                            }
                        }
                        break;
                }

                // ダウングレード後の容量
                digradeCapacity = mModelMapEx.GetTotalSupplyCapacityInSameAreaByDestModule(moduleInfo);
                // 負荷電流
                loadCurrent = ClsCalculation.CalcLoadCurrentWithCapacityRatio(feederLoadCurrent, digradeCapacity, supplyCapacity);

                // A generator that reached its load through the route fallback is capped at its
                // own rated current. For example, a computed 620 A against a rated 500 A yields
                // 500 A, while a computed 400 A stays 400 A.
                if (feederCount == 0 && moduleInfo.Type == E_MODULE_TYPES.E_GENERATOR && generatorRatedCurrent < loadCurrent)
                {
                    loadCurrent = generatorRatedCurrent;
                }
            }

            return isResult;
        }

        /// <summary>
        /// 電源の二次電流を選定する
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        /// <returns> 二次電流</returns>
        private decimal GetMvSupplySecondaryCurrent(ClsModuleInfo moduleInfo)
        {
            // Returns 0 when the module has no transformer. Otherwise ClsCalculation derives the
            // current from the transformer's secondary voltage and capacity strings.
            decimal secondaryCurrent = 0;

            // 変圧器容量
            ClsTransformerInfo transformerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;
            if (transformerInfo != null)
            {
                secondaryCurrent = ClsCalculation.CalcTransformerSecondaryCurrent(transformerInfo.SecondaryVoltage, transformerInfo.Capacity);
            }
            return secondaryCurrent;
        }

        /// <summary>
        /// 定格電流取得
        /// </summary>
        /// <param name="calcType">選定計算タイプ</param>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="loadCurrent">負荷電流</param>
        /// <param name="availableAdjustment">調整、ダウングレード後定格電流</param>
        /// <returns>定格電流</returns>
        private bool GetBreakerRatedCurrent(E_MODEL_SELCTION_CALC_TYPES calcType, ClsDeviceInfo deviceInfo, string loadCurrent, string availableAdjustment, out string ratedCurrent)
        {
            bool isSuccess = true;

            // ratedCurrent is "0" on the early return and after a not-found lookup.
            ratedCurrent = "0";

            // A null device, or a device that is not a breaker, returns true with "0". The LV
            // transformer path relies on this when a transformer has no secondary breaker.
            var breakerInfo = deviceInfo as ClsBreakerInfo;

            if (breakerInfo == null)
            {
                return isSuccess;
            }

            // The circuit voltage is taken from the breaker device itself.
            var cvStr = GetCircuitVoltage(breakerInfo);

            // 検索対象機種リスト
            List<string> modelTypeList = SetSearchProductList(breakerInfo, true);
            

            // The lookup combines the load current string, voltage, number of poles, the priority
            // string passed as availableAdjustment and the breaker's model, breaker type, residual
            // current protection and tripping relay settings. The search is restricted to the
            // model types in modelTypeList.
            ClsResult cr = mDataController.GetBreakerRatedCurrent(
                calcType,
                loadCurrent, 
                cvStr, 
                breakerInfo.NumberOfPoles, 
                availableAdjustment,
                breakerInfo.ModelType,
                breakerInfo.BreakerType, 
                breakerInfo.ResidualCurrentProtection,
                breakerInfo.TrippingRelay,
                modelTypeList,
                out ratedCurrent
                );

            // Any result code not listed here falls through with isSuccess true and whatever
            // ratedCurrent the lookup produced.
            switch (cr.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    // A database access failure is the only case here that returns false, and that
                    // return ends SelectionRatedCurrentOfBreaker.
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902013", cr.Message);
                    isSuccess = false;
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    // Missing data raises an alert naming the module and the device but still
                    // returns true, so the pass continues with "0" as the rated current.
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, deviceInfo.ParentModule.DispName, deviceInfo.DispName, "ID1902014");
                    ratedCurrent = "0";
                    break;
            }

            return isSuccess;
        }

        /// <summary>
        /// 電動機遮断器の定格電流を選定する
        /// </summary>
        /// <param name="moduleInfo">デバイスの路線情報</param>
        private bool SetMotorRatedCurrentOfBreaker(ClsModuleInfo moduleInfo,int selectIndex)
        {
            bool isSuccess = true;
            List<string> loadCurrentList = null;

            // A module without a motor device is skipped with success.
            ClsMotorInfo motorInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
            if (motorInfo == null)
            {
                return isSuccess;
            }
            //インバータの場合の定格電流設定
            if (motorInfo.StartingType.Equals("2"))
            {
                isSuccess = SetInverterRatedCurrentOfBreaker(moduleInfo);
                return isSuccess;
            }

            ClsBreakerInfo breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
            if (breakerInfo == null)
            {
                // A motor without a breaker returns true and nothing is written.
                return isSuccess;
            }
            // 検索対象機種リスト
            List<string> modelTypeList = SetSearchProductList(breakerInfo, true);
            
            // 電動機遮断器の定格電流取得
            ClsResult cr = mDataController.GetMotorRatedCurrent(
                motorInfo.PowerOutput,
                motorInfo.SelfLoadCurrent,
                motorInfo.SecondaryVoltage,
                motorInfo.StartingType,
                breakerInfo.ResidualCurrentProtection,
                modelTypeList,
                out loadCurrentList
                );
            switch (cr.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    // An empty candidate list raises a critical alert and is given a single "0"
                    // entry, so index 0 still reads a value.
                    if (loadCurrentList.Count == 0)
                    {
                        // モーターは存在するが、該当するモーター遮断器が存在しない場合、定格電流0A
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, motorInfo.ParentModule.DispName, motorInfo.DispName, "ID1902014");
                        loadCurrentList.Add("0");
                    }
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902013", cr.Message);
                    isSuccess = false;
                    break;
            }

            // After a database failure nothing is written and false is returned.
            if (isSuccess)
            {
                // A selectIndex beyond the candidate list raises a selection alert and stores "0"
                // as the rated current.
                if (selectIndex < loadCurrentList.Count)
                {
                    SetLoadAndRatedCurrentWithMoterBreaker(moduleInfo, loadCurrentList[selectIndex]);
                }
                else
                {
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, motorInfo.ParentModule.DispName, motorInfo.DispName, "ID1902014");
                    SetLoadAndRatedCurrentWithMoterBreaker(moduleInfo, "0");
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 遮断器の定格電流を選定する
        /// </summary>
        /// <param name="moduleInfo">デバイスの路線情報</param>
        /// <param name="ratedCurrent">定格電流</param>
        private void SetLoadAndRatedCurrentWithMoterBreaker(ClsModuleInfo moduleInfo, string ratedCurrent)
        {
            // Only motor modules that have both a motor device and a breaker are updated; any
            // other module returns without changes.
            if (moduleInfo == null || moduleInfo.Type != E_MODULE_TYPES.E_MOTOR)
            {
                return;
            }
            // モーター
            ClsMotorInfo motorInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
            if (motorInfo == null)
            {
                return;
            }
            // モーター遮断器
            ClsBreakerInfo breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
            if (breakerInfo == null)
            {
                return;
            }

            // The rated current is overwritten unless the breaker's MODELNAME is locked. A locked
            // breaker whose RatedCurrent is still empty is filled all the same.
            if (!CheckLocked(breakerInfo, "MODELNAME") || string.IsNullOrEmpty(breakerInfo.RatedCurrent))
            {
                breakerInfo.RatedCurrent = ratedCurrent;
            }

            // The breaker's LoadCurrent is the motor's own load current converted to double, not
            // the selected rated current.
            breakerInfo.LoadCurrent = decimal.ToDouble(ClsCalculation.ToDecimal(motorInfo.SelfLoadCurrent));
            // TemporaryRatedCurrent mirrors the final RatedCurrent, whether that value was just
            // written or kept because of the lock.
            breakerInfo.TemporaryRatedCurrent = breakerInfo.RatedCurrent;
        }

        /// <summary>
        /// 一般負荷遮断器の定格電流を選定する
        /// </summary>
        /// <param name="calcType">選定計算タイプ</param>
        /// <param name="moduleInfo">デバイスの路線情報</param>
        private bool SetGeneralLoadRatedCurrentOfBreaker(E_MODEL_SELCTION_CALC_TYPES calcType, ClsModuleInfo moduleInfo)
        {
            bool isResult = true;
            string availableAdjustment = string.Empty;
            ClsBreakerInfo breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
            ClsGeneralLoadInfo generalLoadInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_GENERAL_LOAD) as ClsGeneralLoadInfo;

            // Both a breaker and a general load device are required; otherwise the module is left
            // unchanged and true is returned.
            if (breakerInfo != null && generalLoadInfo != null)
            {
                string selectPriorityType = mNewProjectInfo.ProjectParam.SelectPriorityType;     // 優先選定タイプ

                // The load current is the general load's own current scaled by the project's CB
                // safety factor, and the same figure is what a feeder adds for this load.
                decimal loadCurrent = CalcGeneralLoadRatedCurren(generalLoadInfo);
                isResult = GetBreakerRatedCurrent(calcType, breakerInfo, loadCurrent.ToString(), selectPriorityType, out availableAdjustment);

                if (isResult)
                {
                    SetLoadAndRatedCurrent(breakerInfo, loadCurrent.ToString(), availableAdjustment);
                }
            }

            return isResult;
        }

        /// <summary>
        /// 一般負荷の定格電流を選定する
        /// </summary>
        /// <param name="generalLoadInfo">モジュール情報</param>
        /// <returns> 負荷電流</returns>
        private decimal CalcGeneralLoadRatedCurren(ClsGeneralLoadInfo generalLoadInfo)
        {
            // GetFeederLoadCurrent also calls this method, so upstream feeders sum the factored
            // current rather than the raw self load current.
            string ratedSaftyFactorCB = mNewProjectInfo.ProjectParam.RatedSaftyFactorCB;
            //一般負荷の遮断器の定格電流を求める
            return ClsCalculation.CalcGeneralLoadRatedCurrent(generalLoadInfo.SelfLoadCurrent, ratedSaftyFactorCB);
        }

        /// <summary>
        /// 力率調整用コンデンサ群遮断器の定格電流を選定する
        /// </summary>
        /// <param name="calcType">選定計算タイプ</param>
        /// <param name="moduleInfo">デバイスの路線情報</param>
        private bool SetCapacitorBankRatedCurrentOfBreaker(E_MODEL_SELCTION_CALC_TYPES calcType, ClsModuleInfo moduleInfo)
        {
            // 定格電流を取得
            string ratedCurrent = string.Empty;
            // The lookup takes locks into account, and the single string it returns serves as both
            // the load current and the rated current of the breaker.
            bool isSuccess = GetCapacitorBankRatedCurrent(calcType, true, moduleInfo, out ratedCurrent);

            if (isSuccess)
            {
                ClsBreakerInfo breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
                if (breakerInfo != null)
                {
                    SetLoadAndRatedCurrent(breakerInfo, ratedCurrent, ratedCurrent);
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// 力率調整用コンデンサ群遮断器の定格電流を取得する
        /// </summary>
        /// <param name="IsConsiderLock">ロックフラグ(TRUE:ロック考慮)</param>
        /// <param name="moduleInfo">デバイスの路線情報</param>
        /// <param name="ratedCurrent">定格電流</param>
        private bool GetCapacitorBankRatedCurrent(E_MODEL_SELCTION_CALC_TYPES calcType, bool IsConsiderLock, ClsModuleInfo moduleInfo, out string ratedCurrent)
        {
            bool isSuccess = true;

            // ratedCurrent stays "0" on every early return below.
            ratedCurrent = "0";

            var capacitorBankInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_CAPACITOR_BANK) as ClsCapacitorBankInfo;
            if (capacitorBankInfo == null)
            {
                return isSuccess;
            }
            // 設置台数
            List<ClsModuleInfo> modules = moduleInfo.GetSameLevelModules(E_MODULE_TYPES.E_CAPACITOR_BANK);

            // 力率調整用コンデンサ群の同列に設置可能なコンデンサバンクの数は13までできるようにする。
            if (IsConsiderLock && C_CAPACITOR_BANK_SAME_LEVEL_COUNT_MAX < modules.Count)
            {
                // The count covers every capacitor bank at the same level as this one. Going over
                // C_CAPACITOR_BANK_SAME_LEVEL_COUNT_MAX raises an alert and returns true with "0".
                // When IsConsiderLock is false the limit is not checked at all.
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, capacitorBankInfo.ParentModule.DispName, capacitorBankInfo.DispName, "ID1902041");
                ratedCurrent = "0";
                return isSuccess;
            }

            // 回路電圧
            var cvStr = GetCircuitVoltage(capacitorBankInfo);

            // The circuit voltage above is read from the capacitor bank device; a module without a
            // breaker then returns true with "0".
            var breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
            if (breakerInfo == null)
            {
                return isSuccess;
            }
            // 優先選定
            string selectPriorityType = mNewProjectInfo.ProjectParam.SelectPriorityType;

            // 検索対象機種リスト
            List<string> modelTypeList = SetSearchProductList(breakerInfo, IsConsiderLock);
            

            // Besides the breaker settings, the lookup takes the bank capacity, the number of
            // same-level banks as a string and the reactor setting. IsConsiderLock is also passed
            // to SetSearchProductList to decide which model types may be searched.
            ClsResult cr = mDataController.GetCapacitorbankRatedCurrent(
                calcType,
                cvStr,
                breakerInfo.NumberOfPoles,
                selectPriorityType,
                breakerInfo.ModelType,
                breakerInfo.BreakerType, 
                breakerInfo.ResidualCurrentProtection,
                breakerInfo.TrippingRelay,
                modelTypeList,
                capacitorBankInfo.Capacity,
                modules.Count.ToString(),
                capacitorBankInfo.Reactor,
                out ratedCurrent
                );

            switch (cr.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;

                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902013", cr.Message);
                    isSuccess = false;
                    break;

                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    // With IsConsiderLock false, missing data gives "0" without an alert.
                    if (IsConsiderLock)
                    {
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, capacitorBankInfo.ParentModule.DispName, capacitorBankInfo.DispName, "ID1902014");
                    }

                    ratedCurrent = "0";
                    break;
            }

            return isSuccess;
        }

        /// <summary>
        /// 雑用変圧器遮断器の定格電流を選定する
        /// </summary>
        /// <param name="calcType">選定計算タイプ</param>
        /// <param name="moduleInfo">デバイスの路線情報</param>
        private bool SetLvTransformerRatedCurrentOfBreaker(E_MODEL_SELCTION_CALC_TYPES calcType, ClsModuleInfo moduleInfo)
        {
            bool isSuccess = true;
            ClsDataModelResult dataResult = new ClsDataModelResult();
            string availableAdjustment = string.Empty;

            //変圧器2次側定格電流取得
            ClsTransformerInfo transformerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;
            // A module without a transformer is skipped with success.
            if (transformerInfo == null)
            {
                return isSuccess;
            }

            // 優先選定
            string selectPriorityType = mNewProjectInfo.ProjectParam.SelectPriorityType;

            // This is the transformer's full-rating secondary current, not the load actually
            // connected; it is converted to the primary side further down.
            decimal secondaryCurrent = ClsCalculation.CalcTransformerSecondaryCurrent(transformerInfo.SecondaryVoltage, transformerInfo.Capacity);

            decimal feederLoadCurrent = 0;
            // The downstream load sum of the transformer module sizes the secondary breaker; a
            // failure here ends the method before any breaker is touched.
            isSuccess = GetFeederLoadCurrent(moduleInfo, out feederLoadCurrent);
            if (!isSuccess)
            {
                return isSuccess;
            }

            // 変圧器の二次側遮断器を取得する
            ClsBreakerInfo secondaryBreakerInfo = null;
            // Only the first breaker downstream of the transformer is treated as its secondary
            // breaker.
            ClsDeviceInfo secondaryDeviceInfo = transformerInfo.GetDestDevices(E_DEVICE_TYPES.E_BREAKER).FirstOrDefault();
            if(secondaryDeviceInfo != null)
            {
                secondaryBreakerInfo = secondaryDeviceInfo as ClsBreakerInfo;
            }

            // 変圧器の二次側遮断器を選定する
            isSuccess = GetBreakerRatedCurrent(calcType, secondaryBreakerInfo, feederLoadCurrent.ToString(), selectPriorityType,out availableAdjustment);

            //XL3で変圧器二次側に遮断器が設置されていない場合は何もしない。
            if(isSuccess)
            {
                // A null secondary breaker passed to GetBreakerRatedCurrent comes back true with
                // "0", so only this write is skipped and the primary side is still selected.
                if (secondaryBreakerInfo != null) {
                    // 変圧器二次側遮断器に負荷電流と定格電流をセットする
                    SetLoadAndRatedCurrent(secondaryBreakerInfo, feederLoadCurrent.ToString(), availableAdjustment);
                }

                // The variable now holds the primary current, converted from the secondary current
                // using the circuit voltage of the module's first device and the transformer's
                // secondary voltage.
                secondaryCurrent = ClsCalculation.CalcTransformerPrimaryCurrent(GetCircuitVoltage(moduleInfo.GetFirstDevice()),transformerInfo.SecondaryVoltage, secondaryCurrent.ToString());

                // 変圧器の一次側遮断器を選定する
                ClsBreakerInfo firstBreakerInfo = null;
                // The first breaker upstream of the transformer is treated as the primary breaker,
                // and its load current and rated current come from that primary current.
                ClsDeviceInfo firstDeviceInfo = transformerInfo.GetSrcDevices(E_DEVICE_TYPES.E_BREAKER).FirstOrDefault();
                //変圧器一次側遮断器取得
                if (firstDeviceInfo != null)
                {
                    firstBreakerInfo = firstDeviceInfo as ClsBreakerInfo;
                    if (firstBreakerInfo != null)
                    {
                        // 遮断器の定格電流を選定し、遮断器に負荷電流と定格電流をセットする
                        isSuccess = GetBreakerRatedCurrent(calcType, firstBreakerInfo, secondaryCurrent.ToString(), selectPriorityType, out availableAdjustment);
                        if (isSuccess)
                        {
                            SetLoadAndRatedCurrent(firstBreakerInfo, secondaryCurrent.ToString(), availableAdjustment);
                        }
                    }
                }
            }
            // Returns the result of the last lookup made.
            return isSuccess;
        }

        /// <summary>
        /// フィーダー出力の負荷電流を選定する
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        /// <returns> 負荷電流</returns>
        private bool GetFeederLoadCurrent(ClsModuleInfo moduleInfo, out decimal loadCurrent)
        {
            bool isResult = true;
            string capacity = string.Empty;
            decimal temporaryLoadCurrent = 0;
            bool isCc = false;
            bool isMotor = false;
            bool isHasLoad = false;

            // GENERAL_LOAD・MOTOR・LV_TRANSFORMERが存在するかの確認
            if (moduleInfo.GetDestModules(new List<E_MODULE_TYPES>() { E_MODULE_TYPES.E_LV_TRANSFORMER,E_MODULE_TYPES.E_GENERAL_LOAD,E_MODULE_TYPES.E_MOTOR }).Count > 0)
            {
                // isHasLoad is true when this module directly feeds a transformer, general load or
                // motor; the flag changes how downstream feeders and capacitor banks are counted
                // below.
                isHasLoad = true;
            }

            // The sum starts at 0, so a module with no non-CC destinations returns 0 with true.
            loadCurrent = 0;
            foreach (ClsModuleInfo nextModuleInfo in moduleInfo.GetDestModulesWithoutCC())
            {
                temporaryLoadCurrent = 0;

                switch (nextModuleInfo.Type)
                {
                    case E_MODULE_TYPES.E_FEEDER:
                        // 負荷の下流に繋がっているフィーダーは出力先の機器として扱わないため負荷電流は０とする
                        if (isHasLoad)
                        {
                            // When loads are present, a downstream feeder that feeds none of them
                            // itself adds 0. Otherwise that feeder's own total is added
                            // recursively.
                            if (nextModuleInfo.GetDestModules(new List<E_MODULE_TYPES>() { E_MODULE_TYPES.E_LV_TRANSFORMER, E_MODULE_TYPES.E_GENERAL_LOAD, E_MODULE_TYPES.E_MOTOR }).Count == 0)
                            {
                                temporaryLoadCurrent = 0;
                                break;
                            }
                        }
                        //以下の補足
                        //・feederの次にfeederが接続していた場合、parent側のfeederは上記条件で
                        //　負荷がなければ元から合流しているfeeder以外のfeederは負荷無しのfeeder扱いとする
                        //・そうでなければ以下の処理に進む
                        isResult = GetFeederLoadCurrent(nextModuleInfo, out temporaryLoadCurrent);
                        break;

                    case E_MODULE_TYPES.E_CAPACITOR_BANK:
                        // Only the first capacitor bank is counted, and only when no transformer,
                        // general load or motor is directly downstream. For example, two banks
                        // under a feeder with no loads add only the first bank's value.
                        if (!isHasLoad && !isCc)
                        {
                            isCc = true;
                            // 力率調整用コンデンサ群遮断器の定格電流を取得
                            isResult = GetCapacitorBankLoadCurrent(nextModuleInfo, out capacity);

                            if (isResult)
                            {
                                // The string returned by GetCapacitorBankLoadCurrent is converted
                                // with ClsCalculation.ToDecimal before it is added.
                                temporaryLoadCurrent = ClsCalculation.ToDecimal(capacity);
                            }
                        }                      
                        break;

                    case E_MODULE_TYPES.E_GENERAL_LOAD:
                        ClsGeneralLoadInfo generalLoadInfo = nextModuleInfo.GetDevice(E_DEVICE_TYPES.E_GENERAL_LOAD) as ClsGeneralLoadInfo;
                        if (generalLoadInfo != null)
                        {
                            temporaryLoadCurrent = CalcGeneralLoadRatedCurren(generalLoadInfo);
                        }
                        break;

                    case E_MODULE_TYPES.E_MOTOR:
                        // Only the first motor is evaluated, because GetMotorLoadCurrent already
                        // totals every motor at that motor's level; counting further motors would
                        // add them twice.
                        if (!isMotor)
                        {
                            isMotor = true;
                            // モーター遮断器の定格電流を取得
                            temporaryLoadCurrent = GetMotorLoadCurrent(nextModuleInfo);
                        }
                        break;

                    // Every transformer adds its own value; there is no once-only flag here as
                    // there is for motors and capacitor banks.
                    case E_MODULE_TYPES.E_LV_TRANSFORMER:
                        // 変圧器遮断器の定格電流を取得
                        temporaryLoadCurrent = GetLvTransformerLoadCurrent(nextModuleInfo);
                        break;
                }

                // A failed recursive or capacitor lookup stops the loop before its value is added,
                // and the partial sum is left in loadCurrent.
                if (!isResult)
                {
                    break;
                }

                // 負荷電流
                loadCurrent = decimal.Add(loadCurrent, temporaryLoadCurrent);
            }

            return isResult;
        }

        /// <summary>
        /// モーター遮断器の定格電流を取得する
        /// </summary>
        /// <param name="moduleInfo">機器の路線情報</param>
        private decimal GetMotorLoadCurrent(ClsModuleInfo moduleInfo)
        {
            decimal loadCurrent = 0;
            decimal capacityTemp = 0;
            decimal capacity = 0;
            decimal ratedCurrentTemp = 0;
            string maxPowerOutputKey = string.Empty;
            ClsMotorInfo motorInfo = null;
            ClsBreakerInfo breakerInfo = null;

            // 同列モーター
            List<ClsModuleInfo> sameLevelModules = moduleInfo.GetSameLevelModules(E_MODULE_TYPES.E_MOTOR);

            // 同列にあるモーターの最大出力を算出する
            for (int i = 0; i < sameLevelModules.Count; i++)
            {
                // The first pass finds the highest PowerOutput at this level. The strict
                // comparison keeps the first motor on ties, and outputs of 0 or less never set
                // maxPowerOutputKey.
                motorInfo = sameLevelModules[i].GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
                if (motorInfo != null)
                {
                    // モーター出力
                    capacityTemp = ClsCalculation.ToDecimal(motorInfo.PowerOutput);

                    if (capacity < capacityTemp)
                    {
                        capacity = capacityTemp;
                        maxPowerOutputKey = sameLevelModules[i].ModuleKey;
                    }
                }
            }

            // In the second pass the largest motor contributes its breaker's rated current and
            // every other motor its own load current. For example, motors of 30, 15 and 15 kW,
            // with the 30 kW breaker rated 100 A and the others drawing 28 A each, give 100 + 28 +
            // 28 = 156 A.
            for (int i = 0; i < sameLevelModules.Count; i++)
            {
                // 最大出力のモーターの場合は定格電流を使用
                if (sameLevelModules[i].ModuleKey == maxPowerOutputKey)
                {
                    // This reads the RatedCurrent written earlier in the pass by
                    // SetMotorRatedCurrentOfBreaker; a largest motor without a breaker adds
                    // nothing.
                    breakerInfo = sameLevelModules[i].GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
                    if (breakerInfo != null)
                    {
                        ratedCurrentTemp = ClsCalculation.ToDecimal(breakerInfo.RatedCurrent);
                        loadCurrent = decimal.Add(loadCurrent, ratedCurrentTemp);
                    }
                }
                else
                {
                    motorInfo = sameLevelModules[i].GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
                    if (motorInfo != null)
                    {
                        // 負荷電流
                        ratedCurrentTemp = ClsCalculation.ToDecimal(motorInfo.SelfLoadCurrent);
                        loadCurrent = decimal.Add(loadCurrent, ratedCurrentTemp);
                    }
                }
            }
            return loadCurrent;
        }

        /// <summary>
        /// フィーダー出力遮断器の定格電流を選定する
        /// </summary>
        /// <param name="calcType">選定計算タイプ</param>
        /// <param name="moduleInfo">モジュール情報</param>
        private bool SetFeederRatedCurrentOfBreaker(E_MODEL_SELCTION_CALC_TYPES calcType, ClsModuleInfo moduleInfo)
        {
            bool isResult = true;
            decimal loadCurrent = 0;
            string availableAdjustment = string.Empty;

            // 負荷電流・定格電流
            foreach (ClsBreakerInfo breakerInfo in moduleInfo.GetDevices(E_DEVICE_TYPES.E_BREAKER))
            {
                // The same module load sum is recomputed for each breaker in the feeder, so every
                // breaker receives the same load current.
                isResult = GetFeederLoadCurrent(moduleInfo, out loadCurrent);
                if (isResult)
                {
                    string selectPriorityType = mNewProjectInfo.ProjectParam.SelectPriorityType;
                    isResult = GetBreakerRatedCurrent(calcType, breakerInfo, loadCurrent.ToString(), selectPriorityType, out availableAdjustment);
                }
                // A failure stops before writing to the current breaker, and breakers already
                // handled keep their new values.
                if (!isResult)
                {
                    break;
                }
                SetLoadAndRatedCurrent(breakerInfo, loadCurrent.ToString(), availableAdjustment);
            }

            return isResult;
        }

        /// <summary>
        /// 発電機遮断器の定格電流を選定する
        /// </summary>
        /// <param name="moduleInfo">デバイスの路線情報</param>
        /// <returns> 定格電流</returns>
        private bool SetGeneratorRatedCurrentOfBreaker(E_MODEL_SELCTION_CALC_TYPES calcType, ClsModuleInfo moduleInfo)
        {
            bool isResult = true;
            string availableAdjustment = string.Empty;

            // The flow matches the MV supply: supply load, then lookup, then
            // SetSupplyLoadAndRatedCurrent. GetSupplyLoadCurrent additionally caps a generator
            // without direct feeders at its rated current.
            ClsBreakerInfo breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
            if (breakerInfo == null)
            {
                return isResult;
            }

            string selectPriorityType = mNewProjectInfo.ProjectParam.SelectPriorityType;    // 優先選定タイプ

            decimal supplyLoadCurrent = 0;
            isResult = GetSupplyLoadCurrent(moduleInfo, out supplyLoadCurrent);

            if (isResult)
            {
                isResult = GetBreakerRatedCurrent(calcType, breakerInfo, supplyLoadCurrent.ToString(), selectPriorityType, out availableAdjustment);
            }
            if (isResult)
            {
                SetSupplyLoadAndRatedCurrent(breakerInfo, supplyLoadCurrent.ToString(), availableAdjustment);
            }

            return isResult;
        }

        /// <summary>
        /// 結合遮断器の定格電流を選定する
        /// </summary>
        /// <param name="calcType">選定計算タイプ</param>
        /// <param name="moduleInfo">モジュール情報</param>
        /// <returns> 定格電流</returns>
        private bool SetCouplingRatedCurrentOfBreaker(E_MODEL_SELCTION_CALC_TYPES calcType, ClsModuleInfo moduleInfo)
        {
            bool isResult = true;
            string availableAdjustment = string.Empty;

            // 負荷電流
            decimal loadCurrent = SetCouplingLoadCurrent(moduleInfo);

            string selectPriorityType = mNewProjectInfo.ProjectParam.SelectPriorityType;    // 優先選定タイプ

            // 結合遮断器を取得
            ClsBreakerInfo breakerInfo = moduleInfo.GetFirstDevice() as ClsBreakerInfo;

            // The coupling breaker must be the module's first device; any other first device ends
            // the method with true. The load current has already been computed by then.
            if (breakerInfo == null)
            {
                return isResult;
            }

            // 遮断器の定格電流を選定する
            isResult = GetBreakerRatedCurrent(calcType, breakerInfo, loadCurrent.ToString(), selectPriorityType, out availableAdjustment);

            if (isResult)
            {
                SetLoadAndRatedCurrent(breakerInfo, loadCurrent.ToString(), availableAdjustment);
            }

            return isResult;
        }
        #endregion

        #region サイズ
        /// <summary>
        /// ケーブルの断面積の選定を行う
        /// </summary>
        /// <returns>選定計算に成功すればTRUE、失敗すれば明細メッセージを入力してFALSE</returns>
        private bool SelectionCrossSectionalAreaOfCable()
        {
            // isResult carries the last sizing result, and any false stops the pass at once.
            bool isResult = true;
            ClsLVCableInfo cableInfo = null;
            ClsBreakerInfo breakerInfo = null;

            foreach (ClsModuleInfo moduleInfo in mModelMapEx.GetModules())
            {
                //モジュールが負荷線・結合の場合はスルー
                if (moduleInfo.Type == E_MODULE_TYPES.E_CONDUCTOR || moduleInfo.Type == E_MODULE_TYPES.E_COUPLING)
                {
                    // Conductors and couplings get no cable sizing in this pass.
                    continue;
                }
                else if (moduleInfo.Type == E_MODULE_TYPES.E_FEEDER && moduleInfo.SubType == "VERTICAL_CONDUCTOR")
                {
                    // モジュールが垂直フィーダ（母線）の場合は
                    // 母線計算処理にフォワードする
                    isResult = SelectionCrossSectionalAreaOfConductorV(moduleInfo);
                    // Vertical conductor feeders are sized by
                    // SelectionCrossSectionalAreaOfConductorV and skip the breaker loop below; a
                    // failure there ends the whole pass.
                    if (isResult)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (moduleInfo.Type == E_MODULE_TYPES.E_FEEDER && moduleInfo.SubType == "VERTICAL")
                {
                    // モジュールが垂直フィーダ（母線ではない）の場合は
                    // 垂直フィーダ計算処理にフォワードする
                    isResult = SelectionCrossSectionalAreaOfFeederV(moduleInfo);

                    // 垂直フィーダ断面積処理の正常終了を判定する
                    if (isResult)
                    {
                        // Vertical non-conductor feeders likewise skip the breaker loop once
                        // SelectionCrossSectionalAreaOfFeederV succeeds.
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }

                // For each breaker, the upstream and the downstream LV cable are both sized from
                // the LoadCurrent and RatedCurrent stored on that breaker, so the rated current
                // pass has to run first.
                foreach (ClsDeviceInfo deviceInfo in moduleInfo.GetDevices(E_DEVICE_TYPES.E_BREAKER))
                {
                    breakerInfo = deviceInfo as ClsBreakerInfo;
                    if (breakerInfo != null)
                    {
                        cableInfo = breakerInfo.GetSrcFirstDevice(E_DEVICE_TYPES.E_LV_CABLE) as ClsLVCableInfo;
                        if (cableInfo != null)
                        {
                            // The cable takes over the breaker's load current before its
                            // type-specific sizing runs.
                            cableInfo.LoadCurrent = breakerInfo.LoadCurrent;

                            // ケーブルの種類毎に断面積を選定する
                            // ケーブル（絶縁電線含む）
                            if (cableInfo.CableType == "0")
                            {
                                // A CableType other than the three handled leaves the cable
                                // unsized and isResult unchanged.
                                isResult = SetCableSectionalArea(cableInfo, breakerInfo.RatedCurrent, cableInfo.NumberOfPolesByConnectBreaker);
                            }
                            // バスバー
                            else if (cableInfo.CableType == "1")
                            {
                                isResult = SetBusbarSize(cableInfo, breakerInfo.RatedCurrent);
                            }
                            // バスダクト
                            else if (cableInfo.CableType == "2")
                            {
                                isResult = SetBusductSize(cableInfo);
                            }

                            // 戻り値判定後は次の処理へ移る
                            if (!isResult)
                            {
                                // A failure on the upstream cable leaves the breaker loop before
                                // the downstream cable of that breaker is touched.
                                break;
                            }
                        }

                        // The first LV cable downstream of the breaker is sized in the same way as
                        // the upstream one.
                        cableInfo = breakerInfo.GetDestFirstDevice(E_DEVICE_TYPES.E_LV_CABLE) as ClsLVCableInfo;
                        if (cableInfo != null)
                        {
                            cableInfo.LoadCurrent = breakerInfo.LoadCurrent;
                            // ケーブルの種類毎に断面積を選定する
                            // ケーブル（絶縁電線含む）
                            if (cableInfo.CableType == "0")
                            {
                                isResult = SetCableSectionalArea(cableInfo, breakerInfo.RatedCurrent, cableInfo.NumberOfPolesByConnectBreaker);
                            }
                            // バスバー
                            else if (cableInfo.CableType == "1")
                            {
                                isResult = SetBusbarSize(cableInfo, breakerInfo.RatedCurrent);
                            }
                            // バスダクト
                            else if (cableInfo.CableType == "2")
                            {
                                isResult = SetBusductSize(cableInfo);
                            }
                        }

                        // 戻り値判定後は次の処理へ移る
                        if (!isResult)
                        {
                            break;
                        }
                    }
                }

                // 戻り値判定後は次の処理へ移る
                if (!isResult)
                {
                    // A failure inside a module stops the walk over the remaining modules.
                    break;
                }
            }

            return isResult;
        }

        /// <summary>
        /// バスダクト選定処理
        /// </summary>
        /// <param name="cableInfo"></param>
        /// <returns>boolean</returns>
        private bool SetBusductSize(ClsLVCableInfo cableInfo)
        {
            bool isResult = true;
            string busductReductionFactor = string.Empty;
            
            List<ClsBusductSizeInfo> busductSizeInfoList = new List<ClsBusductSizeInfo>();
            List<string> busductSizeList = new List<string>();

            decimal busductRatedCurrent = 0;
            decimal secondaryRatedCurrent = 0;

            // A cable that is not a busduct returns true without any changes.
            if (cableInfo.CableType != "2")
            {
                return isResult;
            }

            //ケーブルのトータル断面積初期化
            cableInfo.PhaseCableTotalSectionalArea = decimal.Zero;

            //負荷線接続機器を検索
            foreach (ClsModuleInfo moudleInfo in mModelMapEx.GetMainSupplyModules(cableInfo))
            {
                // Every module on the cable's main supply route contributes to the current: MV
                // supplies and LV transformers add their transformer's secondary rated current,
                // generators add their rated current, and other types are skipped. For example,
                // transformers at 1000 A and 800 A give 1800 A.
                decimal moudleRatedCurrent = 0;
                ClsDeviceInfo deviceInfo = null;

                //電源機器か変圧器か発電機か判定
                switch (moudleInfo.Type)
                {
                    case E_MODULE_TYPES.E_MV_SUPPLY:
                    case E_MODULE_TYPES.E_LV_TRANSFORMER:
                        //変圧器取得
                        deviceInfo = moudleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER);
                        if (deviceInfo == null)
                        {
                            // A supply or transformer module without a transformer contributes
                            // nothing.
                            continue;
                        }
                        
                        moudleRatedCurrent = ClsCalculation.ToDecimal(((ClsTransformerInfo)deviceInfo).SecondaryRatedCurrent);
                        break;

                    case E_MODULE_TYPES.E_GENERATOR:
                        //発電機取得
                        deviceInfo = moudleInfo.GetDevice(E_DEVICE_TYPES.E_GENERATOR);
                        if (deviceInfo != null)
                        {
                            moudleRatedCurrent = ClsCalculation.ToDecimal(((ClsGeneratorInfo)deviceInfo).RatedCurrent);
                        }
                        break;

                    default:
                        continue;
                }

                //変圧器2次側定格電流の和をとる
                secondaryRatedCurrent = decimal.Add(secondaryRatedCurrent, moudleRatedCurrent);
            }

            //バスダクト補正係数選定
            isResult = GetBusductReductionFactor(cableInfo, out busductReductionFactor);

            // CalcBusductRatedCurrent combines the summed supply current with the reduction
            // factor, and the result is used to fetch the candidate busduct sizes.
            if (isResult)
            {
                //バスダクト定格電流を算出
                busductRatedCurrent = ClsCalculation.CalcBusductRatedCurrent(secondaryRatedCurrent, busductReductionFactor);

                //バスダクトサイズ取得
                isResult = GetBusductSize(cableInfo, busductRatedCurrent.ToString(), out busductSizeInfoList);
            }

            if (isResult)
            {
                // Unlocked: the first candidate becomes the selected size and rated current, and
                // all candidates fill BusductSizeList; an empty candidate list changes nothing.
                if (!CheckLocked(cableInfo, "BUSDUCTSIZE"))
                {
                    if (0 < busductSizeInfoList.Count)
                    {
                        //バスダクト容量
                        cableInfo.RatedCurrent = busductSizeInfoList.FirstOrDefault().RatedCurrent;
                        //バスダクトサイズ
                        cableInfo.BusductSize = busductSizeInfoList.FirstOrDefault().BusductSize;

                        foreach (ClsBusductSizeInfo busductSizeInfo in busductSizeInfoList)
                        {
                            busductSizeList.Add(busductSizeInfo.BusductSize);
                        }

                        cableInfo.BusductSizeList = busductSizeList;
                    }
                }
                else
                {
                    // Locked: the stored size must appear among the candidates. If it does not, a
                    // selection alert is raised and only the total sectional area is recomputed
                    // before returning.
                    if (busductSizeInfoList.Find(item => item.BusductSize == cableInfo.BusductSize) == default(ClsBusductSizeInfo))
                    {
                        AddSelectionAlert(
                            ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                            cableInfo.ParentModule.DispName,
                            cableInfo.DispName,
                            "ID1902045");

                        //ケーブルのトータル断面積算出
                        isResult = UpdatePhaseCableTotalSectionalArea(cableInfo);
                        return isResult;
                    }

                    // 再選定不要
                    ClsBusductSizeInfo busductSizeInfo = busductSizeInfoList.Find(item => item.BusductSize == cableInfo.BusductSize);
                    //バスダクト容量
                    cableInfo.RatedCurrent = busductSizeInfo.RatedCurrent;

                    // The locked size stays as it is, its rated current has been refreshed from
                    // the matching candidate, and the full candidate list is still offered.
                    foreach (ClsBusductSizeInfo temp in busductSizeInfoList)
                    {
                        busductSizeList.Add(temp.BusductSize);
                    }

                    cableInfo.BusductSizeList = busductSizeList;
                }

                ClsBusductSizeInfo cableBusductSizeInfo = busductSizeInfoList.Find(target => target.BusductSize.Equals(cableInfo.BusductSize));

                // The sectional area is set only when the chosen size is among the candidates;
                // otherwise it stays at the zero set at the start.
                if (cableBusductSizeInfo != null)
                {
                    //ケーブルのトータル断面積
                    cableInfo.PhaseCableTotalSectionalArea = cableBusductSizeInfo.SectionalArea;
                }
            }
            return isResult;
        }
        #endregion
        #endregion
    }
}
