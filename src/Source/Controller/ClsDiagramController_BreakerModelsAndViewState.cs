/*
 * Picks breaker, coupling and contactor models for the diagram's devices from database selection
 * tables, and keeps the ribbon, chart and alert panels in step with the project's selection state.
 * Breaker selection first finds the circuit voltage from the upstream transformer, source or
 * generator. It then runs either a cascade query, when a cascade main breaker is set, or a normal
 * query, and narrows the result into a model list and rated and CT data. Each database call
 * returns a result code that is mapped to a bool. Database access failures raise a critical alert.
 * Missing data either raises a selection alert and carries on, or stops the step. A model name
 * locked by the user is never overwritten; the freshly built list is only accepted when it still
 * contains that name.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using TelroVia.Source.Controller.DiagramController;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.View;
using System;
using System.Collections.Generic;
using System.Linq;
using TelroVia.Source.Common;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models;
using System.ComponentModel.Design;
using TelroVia.Properties;
using DevExpress.XtraDiagram;
using System.Windows.Forms.VisualStyles;
using System.Security.Permissions;

namespace TelroVia.Source.Controller
{
    public partial class ClsDiagramController
    {
        #region "プライベート関数"


        /// <summary>
        /// 直接選定「ブレーカ」：形式選定のリストを設定
        /// (選定方法は、負荷容量計算書を元にした遮断器形式選定書による)
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="loadCurrent">負荷電流</param>
        /// <param name="shortCircuit">短絡容量</param>
        /// <return>true:正常終了 false:異常終了</return>
        private bool SetBreakerSelectionList(ClsDeviceInfo deviceInfo, string loadCurrent, string shortCircuit, E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            // Becomes false only when the database cannot be read or the electronic trip relay
            // lookup ends badly; a non-breaker device returns true untouched.
            bool ret = true;
            string upperRatedCurrent = string.Empty;
            string lowerRatedCurrent = string.Empty;
            // Distinct model types in the order the query returned them; it becomes the breaker's
            // selectable model list.
            List<string> selectModelList = new List<string>();

            // 計算対象がブレーカでなければ処理を抜ける
            ClsBreakerInfo breakerInfo = deviceInfo as ClsBreakerInfo;
            // Couplings and other device types pass through here with no change, so callers can
            // hand in any device.
            if (breakerInfo == null)
            {
                return ret;
            }

            // Filled by whichever query runs below, as an out argument; later steps read it for
            // ratings, CT frames and the rated current of the chosen model.
            List<ClsBreakerSelectionTableInfo> breakerSelectionTableInfoList = null;

            // トリップリレー可変であっても優先順位に従いいずれかの値で機種選定を行う
            string searchPriority = mNewProjectInfo.ProjectParam.SelectPriorityType;

            // 回路電圧を取得(下流の上流ブレーカ(トップ除く)は長遅延Trupの選定に下位電圧が必要)
            string circuitVoltage = GetCircuitVoltage(deviceInfo);

            // 警報表示用の検索する品種リストを取得(短遅延Trupは警報表示しないので指定しない)
            List<string> productTypeList = SetSearchProductList(breakerInfo, false);

            // The cascade and normal searches below both replace this instance, so its initial
            // state is never read.
            ClsResult result = new ClsResult();

            // カスケード有無
            ClsBreakerInfo mainBreakInfo = breakerInfo.GetSrcDevice(breakerInfo.CascadeMainBreakerDeviceKey) as ClsBreakerInfo;
            // A breaker counts as a cascade branch only when its cascade main key resolves to a
            // breaker among its source devices; any other device type or a missing key takes the
            // normal search.
            if (mainBreakInfo != null)
            {
                // The cascade query is keyed on the main breaker's model and breaking capacity
                // plus this breaker's short circuit value, whereas the normal query uses the
                // shortCircuit argument.
                result = mDataController.GetCascadeBreakerSelectionList(calcType, mainBreakInfo.ModelName, mainBreakInfo.BreakingCapacity, breakerInfo.ShortCircuit,
                                                                        loadCurrent, circuitVoltage,
                                                                        breakerInfo.NumberOfPoles, searchPriority,
                                                                        breakerInfo.ModelType, breakerInfo.BreakerType, breakerInfo.ResidualCurrentProtection,
                                                                        breakerInfo.TrippingRelay,
                                                                        productTypeList,
                                                                        out breakerSelectionTableInfoList);
                // Only the not-found code is promoted to success; a database access failure from
                // the cascade query still reaches the error branch below.
                if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE)
                {
                    // カスケードで選定できなくても機種選定は終わらせる
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS;
                }
            }
            else
            {
                // 通常の検索
                result = mDataController.GetBreakerSelectionList(calcType, loadCurrent, shortCircuit,
                                                                 circuitVoltage,
                                                                 breakerInfo.NumberOfPoles, searchPriority,
                                                                 breakerInfo.ModelType, breakerInfo.BreakerType, breakerInfo.ResidualCurrentProtection,
                                                                 breakerInfo.TrippingRelay,
                                                                 productTypeList,
                                                                 out breakerSelectionTableInfoList);
            }

            // Success narrows the records into model types; an access failure alerts and skips the
            // model update; any other code returns false at once with no alert.
            if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // Upper bound on rated current used to drop records. It stays 0 only when the list
                // is empty, in which case the loop below does nothing.
                float maxRatedCurrent = 0.0f;
                if (mainBreakInfo != null)
                {
                    // カスケードの場合は下位遮断機を上位遮断機より下位定格電流のものに制限しない
                    maxRatedCurrent = float.MaxValue;
                }
                else
                {
                    if (breakerSelectionTableInfoList.Count > 0)
                    {
                        // The cap scales the first returned record's rating, e.g. a first rating
                        // of 5 A gives 5 × 10 = 50 A, while 32 A gives 32 × 6 = 192 A; records
                        // rated above the cap are skipped.
                        if (breakerSelectionTableInfoList[0].RatedCurrent < 10.0f)
                        {
                            // 定格が低い場合は存在下限での計算に10倍
                            maxRatedCurrent = breakerSelectionTableInfoList[0].RatedCurrent * 10.0f;
                        }
                        else
                        {
                            // 定格が10A以上の場合は6倍
                            maxRatedCurrent = breakerSelectionTableInfoList[0].RatedCurrent * 6.0f;
                        }
                    }
                }
                // A model type enters the list once, at the position of its first record within
                // the cap, so the list keeps the query's order.
                foreach (ClsBreakerSelectionTableInfo selectRec in breakerSelectionTableInfoList)
                {
                    // カスケード分岐ブレーカ設置の場合は元の施工図を移行するケースがある
                    // 主・分岐が同じような数値になる場合は移行する事はできないため、ここで弾かないといけない
                    if (selectRec.RatedCurrent > maxRatedCurrent)
                    {
                        continue;
                    }

                    string moduleName = selectRec.ModelType;
                    if (!selectModelList.Contains(moduleName))
                    {
                        selectModelList.Add(selectRec.ModelType);
                    }
                }
            }
            else if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE)
            {
                // 内部処理エラーは、致命的なエラーであり、アラート表示のみ行い、処理は次のモジュールにいかせる
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                         string.Empty, string.Empty, "ID1902013", new object[] { result.Message });
                // The code returns false below without touching the model list, CT data or trip
                // relay, so earlier values on the breaker stay as they were.
                ret = false;
            }
            else
            {
                return false;
            }

            if (ret == true)
            {
                // This applies the lock rule: an unlocked breaker takes the first listed model (or
                // empty), while a locked one keeps its name and only accepts the list if the name
                // is in it.
                SetBreakerModelList(deviceInfo, selectModelList);

                // 機種が変わった場合CTRの一覧を更新
                if(!SetRatedCurrentOfSelected(deviceInfo, breakerSelectionTableInfoList))
                {
                    // 内部エラー時は、想定外の機器情報が設定されているため、CTRなど設定することによりDB異常となってしまう
                    return ret;
                }
                // Ampere frames of every record whose model type equals the model name now on the
                // breaker, as distinct strings in query order. The matching is done after
                // SetBreakerModelList so that it uses the model just chosen.
                List<string> ctRatedCurrentList = new List<string>();
                
                foreach (ClsBreakerSelectionTableInfo selectRec in breakerSelectionTableInfoList)
                {
                    if (selectRec.ModelType == breakerInfo.ModelName)
                    {
                        if (!ctRatedCurrentList.Contains(selectRec.AmpereFrame.ToString()))
                        {
                            ctRatedCurrentList.Add(selectRec.AmpereFrame.ToString());
                        }
                    }
                }

                // The CT rating is re-picked when the model is not locked, or when it is locked
                // but no CT rating is set yet; otherwise the user's locked CT value is kept.
                if (!CheckLocked(deviceInfo, "MODELNAME") || string.IsNullOrEmpty(breakerInfo.CTRatedCurrent))
                {
                    foreach (string ctRatedCurrent in ctRatedCurrentList)
                    {
                        // The first frame in list order that is at least the breaker's rated
                        // current wins, e.g. frames "100", "225", "400" with rated current 150
                        // give "225". When no frame is large enough, CTRatedCurrent keeps its
                        // previous value.
                        if (ClsCalculation.ToDecimal(ctRatedCurrent) >= ClsCalculation.ToDecimal(breakerInfo.RatedCurrent))
                        {
                            breakerInfo.CTRatedCurrent = ctRatedCurrent;
                            break;
                        }
                    }
                }
                // The frame list is replaced whether or not the CT value was changed above, so the
                // dropdown always matches the current model.
                breakerInfo.CTRatedCurrentList = ctRatedCurrentList;

                // Only MCCB breakers get an electronic trip relay lookup; other breaker types
                // finish with the CT data set above.
                if (breakerInfo.BreakerType.Equals("MCCB"))
                {
                    // トリップリレーを取得
                    result = GetBreakerElectronicTripRelay(breakerInfo, calcType);
                    // A missing trip relay is reported but still counts as success; an access
                    // failure returns false without a second alert, and any other code also
                    // returns false.
                    switch (result.Result)
                    {
                        case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                            break;
                        case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                            // 警告表示は一つで良い
                            ret = false;
                            break;
                        case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                            // 長遅延リレーを選定できなくても空白で続行
                            AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                              breakerInfo.ParentModule.DispName, breakerInfo.DispName, "ID1902016");
                            break;
                        default:
                            ret = false;
                            break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// ブレーカ-形式選定リストの設定
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="modelList">形式の一覧</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        private bool SetBreakerModelList(ClsDeviceInfo deviceInfo, List<string> modelList)
        {
            // Breakers and couplings follow the same rule; any other device type, or a device
            // whose class does not match its type, is left alone and gives true.
            bool ret = true;
            switch (deviceInfo.Type)
            {
                case E_DEVICE_TYPES.E_BREAKER:
                    ClsBreakerInfo breakerInfo = deviceInfo as ClsBreakerInfo;
                    if (breakerInfo != null)
                    {
                        // A locked model name is never replaced. The list is only stored when it
                        // contains that name, so the dropdown cannot offer models that exclude the
                        // locked choice.
                        if (CheckLocked(deviceInfo, "MODELNAME"))
                        {
                            if (modelList.Contains(breakerInfo.ModelName))
                            {
                                breakerInfo.ModelList = modelList;
                            }
                            else
                            {
                                // When the locked name is missing from the new list, the old
                                // ModelList is kept, alert ID1902036 is raised and false is
                                // returned.
                                AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                                  deviceInfo.ParentModule.DispName, deviceInfo.DispName, "ID1902036");
                                ret = false;
                            }
                        }
                        else
                        {
                            // An empty list clears the model name instead of keeping a stale one;
                            // otherwise the first entry, the first model the query produced,
                            // becomes the selection.
                            if (modelList.Count == 0)
                            {
                                breakerInfo.ModelName = string.Empty;
                            }
                            else
                            {
                                breakerInfo.ModelName = modelList.FirstOrDefault();
                            }
                            breakerInfo.ModelList = modelList;
                        }
                    }
                    break;
                case E_DEVICE_TYPES.E_COUPLING:
                    ClsCouplingInfo couplingInfo = deviceInfo as ClsCouplingInfo;
                    if (couplingInfo != null)
                    {
                        // Same lock rule as the breaker branch, applied to the coupling's model
                        // name and list.
                        if (CheckLocked(deviceInfo, "MODELNAME"))
                        {
                            if (modelList.Contains(couplingInfo.ModelName))
                            {
                                couplingInfo.ModelList = modelList;
                            }
                            else
                            {
                                AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                                  deviceInfo.ParentModule.DispName, deviceInfo.DispName, "ID1902036");
                                ret = false;
                            }
                        }
                        else
                        {
                            if (modelList.Count == 0)
                            {
                                couplingInfo.ModelName = string.Empty;
                            }
                            else
                            {
                                couplingInfo.ModelName = modelList.FirstOrDefault();
                            }
                            couplingInfo.ModelList = modelList;
                        }
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// ブレーカー温度低減率の取得
        /// </summary>
        /// <param name="breakerInfo">ブレーカ情報</param>
        /// <param name="reductionFactor">温度低減率</param>
        /// <return>true:正常終了 false:異常終了</return>
        private bool GetBreakerTemperatureReductionFactor(ClsBreakerInfo breakerInfo, out string reductionFactor)
        {
            // True unless the database cannot be read; a missing table row still gives true, with
            // a factor of "1".
            bool ret = true;

            reductionFactor = string.Empty;
            // The factor is looked up only by the project's low-voltage cable temperature, so
            // every breaker in a project gets the same factor.
            string LVcableTemperature = mNewProjectInfo.ProjectParam.LVcableTemperature;

            ClsResult result = mDataController.GetBreakerTemperatureReductionFactor(LVcableTemperature, out reductionFactor);
            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                        string.Empty, string.Empty, "ID1902013", new object[] { result.Message });
                    // On an access failure the out value is whatever the data call left in it, so
                    // callers should check the return value before using it.
                    ret = false;
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                      breakerInfo.ParentModule.DispName, breakerInfo.DispName, "ID1902028");
                    // A factor of "1" leaves ratings unscaled, so selection can continue with a
                    // selection alert shown instead of stopping.
                    reductionFactor = "1"; // 温度低減無しで続行
                    break;
            }
            return ret;
        }

        /// <summary>
        /// モータブレーカの容量-機種選定
        /// </summary>
        /// <return>true:正常終了 false:異常終了</return>
        private bool SelectMotorBreaker()
        {
            // Result of the last step run; the loop stops at the first failure, so later motor
            // modules are not processed.
            bool ret = true;
            List<ClsModuleInfo> motorModuleList = mModelMapEx.GetModules(E_MODULE_TYPES.E_MOTOR);
            foreach (ClsModuleInfo moduleInfo in motorModuleList)
            {
                // Each motor module may hold a contactor, a motor and a breaker; steps whose
                // devices are missing are simply skipped for that module.
                ClsMCInfo mcInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_MC) as ClsMCInfo;
                ClsMotorInfo motorInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
                ClsBreakerInfo breakerInfo = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
                if (motorInfo != null && breakerInfo != null)
                {
                    // Breaker selection runs before the contactor; if it fails, the contactor of
                    // the same module is not selected either.
                    ret = SetMotorBreakerSelectionList(motorInfo, breakerInfo);
                    if (!ret)
                    {
                        break;
                    }
                }
                if (motorInfo != null && mcInfo != null)
                {
                    ret = SelectionMC(motorInfo, mcInfo);
                    if (!ret)
                    {
                        break;
                    }

                }
            }
            return ret;
        }

        /// <summary>
        /// MCの機種選定
        /// </summary>
        /// <param name="motorInfo">モータ情報</param>
        /// <param name="mcInfo">MC情報</param>
        /// <return>true:正常終了 false:異常終了</return>
        private bool SelectionMC(ClsMotorInfo motorInfo, ClsMCInfo mcInfo)
        {
            // Returns false only when the database cannot be read; a missing row or an inverter
            // start still gives true.
            bool ret = true;
            string modelName = string.Empty;
            string thermalRelay = string.Empty;

            // インバータ始動はMCを機種選定しない
            if (motorInfo.StartingType.Equals("2"))
            {
                // Starting type "2" leaves the contactor's model name and thermal relay exactly as
                // they were.
                return ret;
            }

            string circuitVoltage = GetCircuitVoltage(motorInfo);

            // The contactor and its thermal relay are chosen together from circuit voltage,
            // starting type and motor output.
            ClsResult result = mDataController.GetMcSelection(circuitVoltage,
                                                              motorInfo.StartingType, motorInfo.PowerOutput,
                                                              out modelName, out thermalRelay);
            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    mcInfo.ModelName = modelName;
                    mcInfo.ThermalRelay = thermalRelay;
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    // With no matching row both fields are blanked, so an old selection cannot
                    // stay on a motor whose data has changed.
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                      mcInfo.ParentModule.DispName, mcInfo.DispName, "ID1902016");
                    mcInfo.ModelName = string.Empty;
                    mcInfo.ThermalRelay = string.Empty;
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                             string.Empty, string.Empty, "ID1902013", new object[] { result.Message });
                    ret = false;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ブレーカの容量-機種選定
        /// </summary>
        /// <param name="motorInfo">モータ情報</param>
        /// <param name="breakerInfo">ブレーカ情報</param>
        /// <return>true:正常終了 false:異常終了</return>
        private bool SetMotorBreakerSelectionList(ClsMotorInfo motorInfo, ClsBreakerInfo breakerInfo)
        {
            // Set false by an access failure, a not-found search, a lock mismatch or a bad trip
            // relay result.
            bool ret = true;
            List<string> selectModelList = new List<string>();
            // Motor breakers are picked from the branch table instead of the selection table used
            // for ordinary breakers, and rows are filtered by motor data instead of load current.
            List<ClsBreakerBranchTableInfo> breakerBranchTableInfoList = new List<ClsBreakerBranchTableInfo>();

            string circuitVoltage = GetCircuitVoltage(motorInfo);

            // 警報表示用の検索する品種リストを取得(短遅延Trupは警報表示しないので指定しない)
            List<string> productTypeList = SetSearchProductList(breakerInfo, false);

            ClsResult result = new ClsResult();

            // カスケード有無
            ClsBreakerInfo mainBreakInfo = breakerInfo.GetSrcDevice(breakerInfo.CascadeMainBreakerDeviceKey) as ClsBreakerInfo;
            if (mainBreakInfo != null)
            {
                // The cascade motor query passes this breaker's breaking capacity, while the
                // normal query passes its short circuit value.
                result = mDataController.GetMotorCascadeBreakerSelectionList(mainBreakInfo.ModelName, mainBreakInfo.BreakingCapacity, breakerInfo.BreakingCapacity,
                                                                             circuitVoltage, motorInfo.StartingType, motorInfo.PowerOutput, motorInfo.SelfLoadCurrent,
                                                                             breakerInfo.ResidualCurrentProtection, productTypeList, out breakerBranchTableInfoList);
                // As with ordinary breakers, a cascade miss still lets selection finish, usually
                // with an empty list and the alert raised in the success branch.
                if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE)
                {
                    // カスケードで選定できなくても機種選定は終わらせる
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS;
                }
            }
            else
            {
                result = mDataController.GetMotorBreakerSelectionList(circuitVoltage, motorInfo.StartingType,
                                                                     motorInfo.PowerOutput, motorInfo.SelfLoadCurrent, breakerInfo.ShortCircuit,
                                                                     breakerInfo.ResidualCurrentProtection,
                                                                     productTypeList,
                                                                     out breakerBranchTableInfoList);
            }
            // Not-found from the normal query is a failure here, unlike in SelectionMC, so the
            // model name is left untouched.
            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    // インバータ始動の場合はインバータの定格で絞り込みを行う
                    if (motorInfo.StartingType.Equals("2"))
                    {
                        // Inverter-started motors keep only rows whose rated current matches the
                        // inverter's breaker rating; with no inverter in the module nothing is
                        // kept.
                        ClsInverterInfo inverterInfo = motorInfo.ParentModule.GetDevice(E_DEVICE_TYPES.E_INVERTER) as ClsInverterInfo;
                        if (inverterInfo == null)
                        {
                            breakerBranchTableInfoList.Clear();
                        }
                        else
                        {
                            // The match compares strings, so the text of RatedCurrent must equal
                            // the inverter's stored value character for character, e.g. "30" will
                            // not match "30.0".
                            breakerBranchTableInfoList = breakerBranchTableInfoList.FindAll(rec => rec.RatedCurrent.ToString() == inverterInfo.BreakerRatedCurrent);
                        }
                    }
                    foreach (ClsBreakerBranchTableInfo selectRec in breakerBranchTableInfoList)
                    {
                        if (!selectModelList.Contains(selectRec.ModelType))
                        {
                            selectModelList.Add(selectRec.ModelType);
                        }
                    }
                    // An empty list after filtering raises a selection alert but keeps ret true,
                    // so the steps below clear the model name of an unlocked breaker.
                    if (selectModelList.Count == 0)
                    {
                        AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                          breakerInfo.ParentModule.DispName, breakerInfo.DispName, "ID1902016");
                    }
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    // 内部処理エラーは、致命的なエラーであり、アラート表示のみ行い、処理は次のモジュールにいかせる
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                             string.Empty, string.Empty, "ID1902013", new object[] { result.Message });
                    ret = false;
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                      breakerInfo.ParentModule.DispName, breakerInfo.DispName, "ID1902016");
                    ret = false;
                    break;
            }
            // Everything below runs only if the search step succeeded; the lock check can still
            // set ret to false inside this block.
            if (ret)
            {
                // 変更不可かどうか
                if (CheckLocked(breakerInfo, "MODELNAME"))
                {
                    // A locked model only receives the new list when it appears in it; otherwise
                    // alert ID1902036 is raised and the old list stays.
                    if (selectModelList.Exists(valeu => valeu == breakerInfo.ModelName))
                    {
                        breakerInfo.ModelList = selectModelList;
                    }
                    else
                    {
                        AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                          breakerInfo.ParentModule.DispName, breakerInfo.DispName, "ID1902036");
                        ret = false;
                    }
                }
                else
                {
                    if (selectModelList.Count == 0)
                    {
                        breakerInfo.ModelName = string.Empty;
                    }
                    else
                    {
                        // The first row after filtering sets both model and rated current. Because
                        // selectModelList was built in row order, this is the same model as the
                        // list's first entry.
                        breakerInfo.ModelName = breakerBranchTableInfoList[0].ModelType;
                        breakerInfo.RatedCurrent = breakerBranchTableInfoList[0].RatedCurrent.ToString();
                    }
                    breakerInfo.ModelList = selectModelList;
                    if (selectModelList.Count > 0)
                    {
                        // E_NONE is passed as the calculation type, since motor breakers are
                        // chosen from motor data instead of an ICU or ICS calculation.
                        result = GetBreakerElectronicTripRelay(breakerInfo, E_MODEL_SELCTION_CALC_TYPES.E_NONE);
                        switch (result.Result)
                        {
                            case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                                break;
                            case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                                // 警告表示は一つで良い
                                ret = false;
                                break;
                            case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                                // 長遅延リレーを選定できなくても空白で続行
                                AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                                  breakerInfo.ParentModule.DispName, breakerInfo.DispName, "ID1902016");
                                break;
                            default:
                                ret = false;
                                break;
                        }
                    }
                }
                // The first row of the current model supplies breaking capacity and kind. This
                // step also runs for a locked model and after a lock mismatch, and does nothing
                // when no row matches.
                ClsBreakerBranchTableInfo selectRec = breakerBranchTableInfoList.Find(rec => rec.ModelType == breakerInfo.ModelName);
                if (selectRec != null)
                {
                    breakerInfo.BreakingCapacity = selectRec.BreakingCapacity.ToString();
                    breakerInfo.Kind = selectRec.Kind.ToString();
                    if (breakerInfo.IsCascadeBreaking)
                    {
                        // Cascade breaking capacity is copied only for breakers marked for cascade
                        // breaking; other breakers keep their existing value.
                        breakerInfo.CascadeBreakingCapacity = selectRec.CascadeBreakingCapacity.ToString();
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// 「遮断機」の確認
        /// </summary>
        /// <param name="selectIndex">選定対象</param>
        /// <param name="processFlag">処理の有無</param>
        /// <return>true:正常終了 false:異常終了</return>
        private bool CheckConsistency(int selectIndex, out bool processFlag)
        {
            // processFlag reports whether at least one breaker was re-rated; ret reports whether
            // every re-rating done succeeded.
            bool ret = true;
            processFlag = false;
            // Only breakers in motor modules are checked; other modules are never re-rated here.
            List<ClsModuleInfo> motorModuleList = mModelMapEx.GetModules(E_MODULE_TYPES.E_MOTOR);
            foreach (ClsModuleInfo moduleInfo in motorModuleList)
            {
                ClsBreakerInfo breaker = moduleInfo.GetDevice(E_DEVICE_TYPES.E_BREAKER) as ClsBreakerInfo;
                if (breaker == null)
                {
                    continue;
                }
                // A temporary rated current of "0" is skipped, so such a breaker is never re-rated
                // here.
                if (breaker.TemporaryRatedCurrent == "0")
                {
                    continue;
                }

                // Values are compared as strings, so "30" and "30.0" count as different and
                // trigger re-rating.
                if (breaker.TemporaryRatedCurrent != breaker.RatedCurrent)
                {
                    // The first failed re-rating ends the loop; processFlag then reflects only
                    // breakers handled before it.
                    ret = SetMotorRatedCurrentOfBreaker(moduleInfo, selectIndex);
                    if (!ret)
                    {
                        break;
                    }
                    processFlag = true;
                }
            }
            return ret;
        }


        /// <summary>
        /// アラート登録
        /// </summary>
        /// <param name="importance">重要度</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="args">パラメータ配列</param>
        private void AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE importance,
                              string moduleName, string deviceName,
                              string messageId, params object[] args)
        {
            // The message text is looked up by ID and then formatted, so the args must cover every
            // placeholder in that text or String.Format will throw.
            string message = String.Format(mDataController.GetStrings(messageId), args);

            // This overload takes no alert type, unlike AddSelectionAlert, which tags its record
            // as a selection alert.
            var newAlertRecord = new ClsAlertViewRecord(importance, moduleName, deviceName, message);
            mAlertViewModel.AddAlert(newAlertRecord);
        }

        /// <summary>
        /// アラート登録（選定結果）
        /// </summary>
        /// <param name="importance">重要度</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="args">パラメータ配列</param>
        private void AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE importance,
                                       string moduleName, string deviceName,
                                       string messageId, params object[] args)
        {
            string message = String.Format(mDataController.GetStrings(messageId), args);

            // Tagging the record as a selection alert keeps it apart from normal and calculation
            // alerts.
            var newAlertRecord = new ClsAlertViewRecord(ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTION_ALERT,
                                                        importance, moduleName, deviceName, message);
            mAlertViewModel.AddAlert(newAlertRecord);
        }

        /// <summary>
        /// 直接選定：「数量」操作→「選定」計算（単価・補足）のアラートを表示
        /// </summary>
        private void AddSelectionExecuteAlert(List<ClsSelectionResult> selectionResultList)
        {
            // Each result adds at most one alert; codes not listed below add nothing.
            foreach (ClsSelectionResult selectionResult in selectionResultList)
            {
                // 既存のアラートとメソッド引数を流用する
                var type = ClsAlertViewRecord.E_ALERT_TYPE.E_NORMAL_ALERT;
                var importance = ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL;
                string moduleName = string.Empty;
                string deviceName = string.Empty;
                string messageID = string.Empty;
                string message = string.Empty;

                // When the target device key is not found, the alert is still added but with blank
                // module and device names.
                ClsDeviceInfo deviceInfo = mModelMapEx.GetDevice(selectionResult.TargetDeviceKey);
                if (deviceInfo != null)
                {
                    moduleName = deviceInfo.ParentModule.DispName;
                    deviceName = deviceInfo.DispName;
                }

                // アラートメッセージID設定
                switch (selectionResult.Result)
                {
                    // A database failure stays a normal alert, while the neutral cable failures
                    // are tagged as selection alerts.
                    case ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                        messageID = "ID1902013";
                        break;
                    case ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_GET_NEUTRAL_CABLE_SECTION_AREA:
                        type = ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTION_ALERT;
                        messageID = "ID1902060";
                        break;
                    case ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_LOCKED_NEUTRAL_CABLE:
                        type = ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTION_ALERT;
                        messageID = "ID1902061";
                        break;
                    case ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_GET_NEUTRAL_CABLE_BUSBARSIZE:
                        type = ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTION_ALERT;
                        messageID = "ID1902062";
                        break;
                    case ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_LOCKED_NEUTRAL_CABLE_BUSBARSIZE:
                        type = ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTION_ALERT;
                        messageID = "ID1902063";
                        break;
                    default:
                        messageID = string.Empty;
                        break;
                }

                // アラート登録
                if (!string.IsNullOrEmpty(messageID))
                {
                    string messageformat = mDataController.GetStrings(messageID);
                    // The placeholder values come from the selection result itself, so each
                    // message ID's text must match the arguments its code supplies.
                    object[] paramStrArray = selectionResult.MessageArgument;
                    message = String.Format(messageformat, paramStrArray);

                    var newAlertRecord = new ClsAlertViewRecord(type, importance,
                                                                moduleName, deviceName, message);
                    mAlertViewModel.AddAlert(newAlertRecord);
                }
            }
        }

        /// <summary>
        /// 上流機器の回路電圧を取る
        /// </summary>
        /// <param name="deviceInfo">回路電圧を求める機器情報</param>
        /// <return>回路電圧</return>
        private string GetCircuitVoltage(ClsDeviceInfo deviceInfo)
        {
            // An empty string is returned when no upstream device of a known type is found, or
            // when the first one found is of none of the handled classes.
            string circuitVoltage = string.Empty;
            ClsDeviceInfo baseDeviceInfo = null;
            switch (deviceInfo.ParentModule.Type)
            {
                // 発電機は方向が逆なので個別判定
                case E_MODULE_TYPES.E_GENERATOR:
                    baseDeviceInfo = deviceInfo.GetSrcDevices(E_DEVICE_TYPES.E_GENERATOR).FirstOrDefault();
                    if (baseDeviceInfo is ClsGeneratorInfo)
                    {
                        circuitVoltage = ((ClsGeneratorInfo)baseDeviceInfo).Voltage;
                    }
                    break;
                default:
                    // The first device returned from transformer, source and generator decides the
                    // voltage; a transformer gives its secondary side, because that side feeds the
                    // circuit.
                    baseDeviceInfo = deviceInfo.GetSrcDevices(new List<E_DEVICE_TYPES> { E_DEVICE_TYPES.E_TRANSFORMER,
                                                                                         E_DEVICE_TYPES.E_SOURCE,
                                                                                         E_DEVICE_TYPES.E_GENERATOR }).FirstOrDefault();
                    if (baseDeviceInfo is ClsTransformerInfo)
                    {
                        circuitVoltage = ((ClsTransformerInfo)baseDeviceInfo).SecondaryVoltage;
                    }
                    else if (baseDeviceInfo is ClsGeneratorInfo)
                    {
                        circuitVoltage = ((ClsGeneratorInfo)baseDeviceInfo).Voltage;
                    }
                    else if (baseDeviceInfo is ClsSourceInfo)
                    {
                        circuitVoltage = ((ClsSourceInfo)baseDeviceInfo).Voltage;
                    }
                    break;
            }

            return circuitVoltage;
        }

        /// <summary>
        /// モジュール情報生成
        /// </summary>
        /// <param name="type">モジュール種別</param>
        /// <param name="subType">モジュールサブ種別</param>
        /// <returns>生成したモジュール情報</returns>
        private ClsModuleInfo CreateModuleInfo(E_MODULE_TYPES type, string subType = "")
        {
            // The new module already holds its devices; each one is then given the property set
            // for its type and subtype, so callers get a module ready to edit.
            var newModuleInfo = new ClsModuleInfo(type, subType);

            foreach (ClsDeviceInfo deviceInfo in newModuleInfo.Devices)
            {
                List<ClsPropertyInfo> newPropertyList = CreatePropertyInfoList(deviceInfo.Type, deviceInfo.SubType);
                foreach (ClsPropertyInfo paramInfo in newPropertyList)
                {
                    deviceInfo.AddProperty(paramInfo);
                }
            }
            return newModuleInfo;
        }

        /// <summary>
        /// プロジェクトのダイアグラム設定をリボンに反映
        /// </summary>
        private void UpdateRibbonVIewFromProject()
        {
            // Without a project or diagram setting the ribbon keeps its current values.
            if (mNewProjectInfo == null || mNewProjectInfo.DiagramSetting == null)
            {
                return;
            }

            // ダイアグラム設定
            mRibbonViewModel.PaperHeight = mNewProjectInfo.DiagramSetting.PaperHeight;
            mRibbonViewModel.PaperWidth = mNewProjectInfo.DiagramSetting.PaperWidth;
            mRibbonViewModel.PaperKind = mNewProjectInfo.DiagramSetting.PaperKind;
            mRibbonViewModel.Landscape = mNewProjectInfo.DiagramSetting.Landscape;
            mRibbonViewModel.IsShowGrid = mNewProjectInfo.DiagramSetting.IsShowGrid;
            mRibbonViewModel.IsShowRulers = mNewProjectInfo.DiagramSetting.IsShowRulers;
            mRibbonViewModel.IsShowPageBreaks = mNewProjectInfo.DiagramSetting.IsShowPageBreaks;
            mRibbonViewModel.ModelSelectionType = mNewProjectInfo.DiagramSetting.ModelSelectionType;
            mRibbonViewModel.ModelSelectionResult = mNewProjectInfo.DiagramSetting.ModelSelectionResult;
            mRibbonViewModel.DiagramDispType = mNewProjectInfo.DiagramSetting.DiagramDispType;

            // UpdateProgress comes after all assignments so the ribbon redraws once with the
            // complete setting.
            mRibbonViewModel.UpdateProgress();
        }

        /// <summary>
        /// [ON/OFF値から図面へ反映した場合の画面反映/容量-機種選定
        /// </summary>
        /// <param name="calc_type">選定計算結果条件</param>
        private void UpdateViewWithCalculated(E_MODEL_SELCTION_CALC_TYPES calc_type)
        {
            // With no project or diagram setting nothing changes, not even the chart or alerts.
            if (mNewProjectInfo == null || mNewProjectInfo.DiagramSetting == null)
            {
                return;
            }

            // 検索方式／選定結果／図面種類／アラートの状態を更新して、画面反映する。
            mNewProjectInfo.DiagramSetting.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
            mRibbonViewModel.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
            mRibbonViewModel.DiagramDispType = E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE;
            // Only ICU and ICS record a calculated result; any other type, including E_NONE, marks
            // the result as not calculated.
            switch (calc_type)
            {
                case E_MODEL_SELCTION_CALC_TYPES.E_ICU:
                    mNewProjectInfo.DiagramSetting.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_ICU_CALCULATED;
                    mRibbonViewModel.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_ICU_CALCULATED;
                    break;
                case E_MODEL_SELCTION_CALC_TYPES.E_ICS:
                    mNewProjectInfo.DiagramSetting.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_ICS_CALCULATED;
                    mRibbonViewModel.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_ICS_CALCULATED;
                    break;
                default:
                    mNewProjectInfo.DiagramSetting.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_NONE;
                    mRibbonViewModel.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_NONE;
                    break;
            }
            mRibbonViewModel.UpdateProgress();

            // チャート表示をリセット
            mChartViewModel.Init();
            mChartViewModel.ActivePanel = ClsChartViewModel.E_ACTIVE_PANEL.PANEL_OF_PROPERTY;
            mChartViewModel.UpdateProgress();

            // A diagram with modules always ends up with exactly one calculation alert, added only
            // when missing; an empty diagram has that alert removed.
            if (mModelMapEx.GetModules().Count != 0)
            {
                if (mAlertViewModel.Alerts.Find(s => s.AlertType == ClsAlertViewRecord.E_ALERT_TYPE.E_CALCULATION_ALERT) == null)
                {
                    var newAlertRecord = CreateRecordWithCalculationAlert();
                    mAlertViewModel.AddAlert(newAlertRecord);
                }
            }
            else
            {
                mAlertViewModel.ClearAlert(ClsAlertViewRecord.E_ALERT_TYPE.E_CALCULATION_ALERT);
            }
            mAlertViewModel.UpdateProgress();
        }

        /// <summary>
        /// ON/OFF値を図面へ反映していない場合の画面反映／容量-機種選定
        /// </summary>
        private void UpdateViewWithUncalculated()
        {
            if (mNewProjectInfo == null || mNewProjectInfo.DiagramSetting == null)
            {
                return;
            }

            // 検索方式／選定結果／図面種類／アラートの状態を更新して、画面反映する。
            mNewProjectInfo.DiagramSetting.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
            mNewProjectInfo.DiagramSetting.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_NONE;
            mRibbonViewModel.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
            mRibbonViewModel.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_NONE;
            mRibbonViewModel.DiagramDispType = E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE;
            mRibbonViewModel.UpdateProgress();

            // チャート表示をリセット
            mChartViewModel.Init();
            mChartViewModel.ActivePanel = ClsChartViewModel.E_ACTIVE_PANEL.PANEL_OF_PROPERTY;
            mChartViewModel.UpdateProgress();

            if (mModelMapEx.GetModules().Count != 0)
            {
                // The existence check stops repeated calls from stacking up calculation alerts.
                if (mAlertViewModel.Alerts.Find(s => s.AlertType == ClsAlertViewRecord.E_ALERT_TYPE.E_CALCULATION_ALERT) == null)
                {
                    var newAlertRecord = CreateRecordWithCalculationAlert();
                    mAlertViewModel.AddAlert(newAlertRecord);
                }
            }
            else
            {
                mAlertViewModel.ClearAlert(ClsAlertViewRecord.E_ALERT_TYPE.E_CALCULATION_ALERT);
            }
            mAlertViewModel.UpdateProgress();
        }

        private ClsAlertViewRecord CreateRecordWithCalculationAlert()
        {
            // The text comes from the controller's own GetStrings, not the data controller's, and
            // the record has no module or device name because it covers the whole diagram.
            string message = GetStrings("ID0102034");
            var resultRecord = new ClsAlertViewRecord(ClsAlertViewRecord.E_ALERT_TYPE.E_CALCULATION_ALERT,
                                                      ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL,
                                                      "", "", message);
            return resultRecord;
        }

        /// <summary>
        /// ロック可能プロパティであるか判定
        /// </summary>
        /// <param name="deviceKey">機器のユニークキー</param>
        /// <param name="mainID">プロパティのステータスbit</param>
        /// <returns>true:ロック可能　false:ロック不可能</returns>
        private bool IsLockableProperty(string deviceKey, string mainID)
        {
            // False also when the key is not found in the project's module map.
            bool ret = false;
            // The device is looked up in the project's ModuleMap, not in mModelMapEx, which the
            // other methods here use.
            ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            if (deviceInfo == null)
            {
                return ret;
            }

            ret = deviceInfo.CheckLockableProperty(mainID);

            return ret;
        }
        #endregion
    }
}
