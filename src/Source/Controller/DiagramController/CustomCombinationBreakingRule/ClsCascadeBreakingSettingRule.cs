/*
 * Sets cascade breaking coordination between one main breaker and one or more branch breakers
 * picked by device keys. Execute runs SetCascadeBreaking, which first has
 * CheckCombinationForCascadeBreaking split the keys and demand exactly one main and at least one
 * branch. For each branch it then clears the old cascade info, asks ClsDataController for
 * candidate branch breakers (a motor query for motor modules, a general query otherwise) and
 * writes the first candidate into the branch through SetCascadeBranchBreaker. Errors for the
 * diagram go into the inherited mErrorInfoList, while the returned ClsResult carries the code of
 * the latest failing branch; a database access failure ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TelroVia.Source.Controller.DataController;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.SettingModel;


namespace TelroVia.Source.Controller.DiagramController.CustomCombinationBreakingRule
{
    /// <summary>
    /// カスケード遮断協調の設定処理を格納したクラス
    /// </summary>
    public class ClsCascadeBreakingSettingRule : ClsDiagramActionRule
    {
        /// <summary>
        /// Supplies the product list and both candidate queries. It is used without a null check
        /// once a project is given.
        /// </summary>
        private ClsDataController mDataController;
        private ClsProject mProjectInfo;
        private List<string> mDeviceKeyList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataController"></param>
        /// <param name="projectInfo"></param>
        /// <param name="deviceKeyList"></param>
        public ClsCascadeBreakingSettingRule(ClsDataController dataController, ClsProject projectInfo, List<string> deviceKeyList)
        {
            mDataController = dataController;
            mProjectInfo = projectInfo;
            if (mProjectInfo != null)
            {
                mModelMapEx = new ClsModuleMapEx(mProjectInfo.ModuleMap);
            }
            // Copied so that the caller's list can change without affecting Execute. A null list
            // makes this constructor throw.
            mDeviceKeyList = new List<string>(deviceKeyList);
        }

        /// <summary>
        /// カスケード遮断協調のアクションルールの処理を起動
        /// </summary>
        /// <returns></returns>
        public override ClsResult Execute()
        {
            if (mProjectInfo == null)
            {
                // Without a project nothing is selected and the inherited mRetVal is returned as
                // it is.
                return mRetVal;
            }

            // 接続経路上の各図記号へカスケード遮断協調を設定
            mRetVal = SetCascadeBreaking(mDeviceKeyList);

            return mRetVal;
        }

        private ClsResult SetCascadeBreaking(List<string> deviceKeyList)
        {
            ClsResult retVal = new ClsResult();
            // Holds the latest candidate lookup. Its Message also fills the lock error below, so
            // that error carries the previous branch's lookup message, or this fresh result's
            // message for the first branch.
            ClsResult resultCascadeBreakerSelectionList = new ClsResult();

            // 図記号が主幹と子回路か判定
            ClsBreakerInfo mainBreaker;
            List<ClsBreakerInfo> branchBreakerList;
            // On any failure here mainBreaker is null, so the method must return before the main
            // breaker is used below.
            retVal = CheckCombinationForCascadeBreaking(deviceKeyList, out mainBreaker, out branchBreakerList);
            if (ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS != retVal.Result)
            {
                return retVal;
            }

            // Taken once from the main breaker and used as the circuit voltage for every branch
            // query.
            string circuitVoltage = mainBreaker.GetSuppliedVoltage();
            string selectPriorityType = mProjectInfo.ProjectParam.SelectPriorityType;
            List<string> productList = new List<string>();
            // Model names of every product from the data controller, passed to both kinds of
            // query.
            foreach (ClsProductsInfo recInfo in mDataController.GetProductsInfoList())
            {
                productList.Add(recInfo.ModelName);
            }

            foreach (ClsBreakerInfo branchBreaker in branchBreakerList)
            {
                // 子回路のモデル名ロック
                if (branchBreaker.CheckLocked("MODELNAME"))
                {
                    // A branch whose model name is locked gets an error and is skipped untouched.
                    // retVal becomes INVALID_PARAMETER, but the remaining branches are still
                    // processed.
                    mErrorInfoList.Add(new ClsDiagramActionResult()
                    {
                        Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_BREAKER_LOCKED
                        ,TargetDeviceKey = branchBreaker.DeviceKey
                        ,MessageArgument = new string[] { resultCascadeBreakerSelectionList.Message }
                    });

                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;

                    continue;
                }

                // 主幹遮断器及び子回路遮断器に登録されているカスケード遮断協調情報を解除
                branchBreaker.ClearCascadeBreakingInfoWithUnlock();

                // カスケード遮断協調の設定
                E_MODULE_TYPES targetModule = branchBreaker.ParentModule.Type;
                // The branch has already been cleared with unlock at this point. A query that
                // returns no candidates therefore leaves it cleared, with nothing new set.
                if (targetModule.Equals(E_MODULE_TYPES.E_MOTOR))
                {
                    // モータ回路の場合
                    resultCascadeBreakerSelectionList = SetMotorCascadeBreakerSelectionList(circuitVoltage, productList, mainBreaker, branchBreaker);
                }
                else
                {
                    resultCascadeBreakerSelectionList = SetCascadeBreakerSelectionList(circuitVoltage, selectPriorityType, productList, mainBreaker, branchBreaker);
                }


                // On success retVal is left alone, so an earlier branch's code survives. On not
                // found, an unregistered-pair error naming both breakers is added, retVal becomes
                // NOTFOUND and the local result is forced back to success so the test below
                // continues the loop. Any other code, including access failure, adds an error
                // without a target device and becomes the method's result.
                switch (resultCascadeBreakerSelectionList.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        mErrorInfoList.Add(new ClsDiagramActionResult()
                        {
                            Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_CASCADE_UNREGISTERED
                            ,TargetDeviceKey = branchBreaker.DeviceKey
                            ,MessageArgument = new string[] { mainBreaker.DispName, branchBreaker.DispName }
                        });

                        retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE;
                        resultCascadeBreakerSelectionList.Result = ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS;
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    default:
                        mErrorInfoList.Add(new ClsDiagramActionResult()
                        {
                            Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE
                            ,TargetDeviceKey = string.Empty
                            ,MessageArgument = new string[] { resultCascadeBreakerSelectionList.Message }
                        });

                        retVal = resultCascadeBreakerSelectionList;
                        break;
                }

                // Only the default case leaves a non-success code here. For example, with branches
                // A (model locked), B (not found) and C (found), all three are visited and retVal
                // ends as NOTFOUND; an access failure on B would stop before C.
                if (ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS != resultCascadeBreakerSelectionList.Result)
                {
                    break;
                }
            }

            return retVal;
        }

        // 主幹遮断器と子回路遮断器の組み合わせが1通りか判定
        private ClsResult CheckCombinationForCascadeBreaking(List<string> deviceKeyList, out ClsBreakerInfo mainBreaker, out List<ClsBreakerInfo> branchBreakerList)
        {
            ClsResult retVal = new ClsResult();

            mainBreaker = null;
            // Out parameters must be assigned before any return. DivideCombinationBreakerList then
            // replaces this list with its own.
            branchBreakerList = new List<ClsBreakerInfo>();

            // 主幹遮断器と子回路遮断器を分割して渡す
            List<ClsBreakerInfo> mainBreakerList;

            DivideCombinationBreakerList(deviceKeyList, out mainBreakerList, out branchBreakerList);

            // A null list from the split fails with INVALID_PARAMETER and adds no error entry.
            if ((null == mainBreakerList) || (null == branchBreakerList))
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                return retVal;
            }

            // 主幹遮断器が１個選択されていない場合はエラーとする
            if (1 != mainBreakerList.Count)
            {
                // Zero mains and two or more mains both give the same selection error, with no
                // target device.
                mErrorInfoList.Add(new ClsDiagramActionResult()
                {
                    Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_SELECTION_BREAKER
                    ,TargetDeviceKey = null
                    ,MessageArgument = new string[] { string.Empty }
                });

                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                return retVal;
            }
            // The count is exactly 1 here, so FirstOrDefault returns that main breaker.
            mainBreaker = mainBreakerList.FirstOrDefault();

            // A main breaker with no branch breakers is also a selection error.
            if (0 == branchBreakerList.Count)
            {
                mErrorInfoList.Add(new ClsDiagramActionResult()
                {
                    Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_SELECTION_BREAKER
                    ,TargetDeviceKey = null
                    ,MessageArgument = new string[] { string.Empty }
                });

                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                return retVal;
            }

            // On success mainBreaker is non-null and branchBreakerList has at least one entry.
            return retVal;
        }

        // カスケード遮断協調用の子回路遮断器一覧を設定
        private ClsResult SetCascadeBreakerSelectionList(string circuitVoltage, string selectPriorityType, List<string> productList, ClsBreakerInfo mainBreaker, ClsBreakerInfo branchBreaker)
        {
            ClsResult retVal = new ClsResult();

            List<ClsBreakerSelectionTableInfo> cascadeBreakerList;
            // The general query also takes the project's current model selection type and the
            // selection priority type. It uses the branch's short circuit value where the motor
            // query uses the branch's breaking capacity. The load current is passed as its string
            // form.
            retVal = mDataController.GetCascadeBreakerSelectionList(
                                                                 mProjectInfo.DiagramSetting.ModelSelectionType
                                                                ,mainBreaker.ModelName
                                                                ,mainBreaker.BreakingCapacity
                                                                ,branchBreaker.ShortCircuit
                                                                ,branchBreaker.LoadCurrent.ToString()
                                                                ,circuitVoltage
                                                                ,branchBreaker.NumberOfPoles
                                                                ,selectPriorityType
                                                                ,branchBreaker.ModelType
                                                                ,branchBreaker.BreakerType
                                                                ,branchBreaker.ResidualCurrentProtection
                                                                ,branchBreaker.TrippingRelay
                                                                ,productList
                                                                ,out cascadeBreakerList
                                                                );
            // A successful query with no records returns success without setting anything. The
            // caller then records no error and the branch stays cleared.
            if ((ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS == retVal.Result) && (0 < cascadeBreakerList.Count))
            {
                // The first record becomes the chosen branch breaker, so the query's record order
                // decides the selection.
                ClsBreakerSelectionTableInfo selectedBranchBreaker = cascadeBreakerList.FirstOrDefault();

                // カスケード遮断協調用の子回路遮断器一覧を解析
                List<string> modelList = new List<string>();
                List<string> ctRatedCurrentList = new List<string>();
                // Model types are collected without duplicates in record order. CT currents come
                // only from records of the chosen model type. Example: records (X,100), (Y,225),
                // (X,225), (X,100) with X chosen give models [X, Y] and CT list ["100", "225"].
                foreach (ClsBreakerSelectionTableInfo record in cascadeBreakerList)
                {
                    if (!modelList.Contains(record.ModelType))
                    {
                        modelList.Add(record.ModelType);
                    }
                    // 注目している子回路遮断器の機種を元にCT定格電流のリストを作成する
                    if (record.ModelType.Equals(selectedBranchBreaker.ModelType) && !ctRatedCurrentList.Contains(record.AmpereFrame.ToString()))
                    {
                        ctRatedCurrentList.Add(record.AmpereFrame.ToString());
                    }
                }

                // Writes the chosen record's rated current, breaking capacity and mechanical
                // adjustable type, together with the collected lists.
                SetCascadeBranchBreaker(
                                          branchBreaker
                                          , selectedBranchBreaker.RatedCurrent.ToString()
                                          , selectedBranchBreaker.BreakingCapacity.ToString()
                                          , modelList
                                          , ctRatedCurrentList
                                          , selectedBranchBreaker.MechanicalAdjustableType
                                          );

                // CT定格電流を確定
                if (0 < branchBreaker.CTRatedCurrentList.Count)
                {
                    // Makes the same choice SetCascadeBranchBreaker already made from the same
                    // list: the first CT candidate.
                    branchBreaker.CTRatedCurrent = (branchBreaker.CTRatedCurrentList.FirstOrDefault());
                }

                // Both breakers receive the same three arguments: the main breaker, the branch
                // breaker and the chosen record's cascade breaking capacity as a string.
                mainBreaker.SetCascadeBreakingInfo(mainBreaker, branchBreaker, selectedBranchBreaker.CascadeBreakingCapacity.ToString());
                branchBreaker.SetCascadeBreakingInfo(mainBreaker, branchBreaker, selectedBranchBreaker.CascadeBreakingCapacity.ToString());
            }

            return retVal;
        }

        // カスケード遮断協調用の動力回路用子回路遮断器一覧を設定
        private ClsResult SetMotorCascadeBreakerSelectionList(string circuitVoltage, List<string> productList, ClsBreakerInfo mainBreaker, ClsBreakerInfo branchBreaker)
        {
            ClsResult retVal = new ClsResult();

            // The motor is looked up in the branch's parent module. Without a motor, a newly
            // created result is returned without querying, and the caller's switch handles its
            // code.
            ClsMotorInfo motorInfo = branchBreaker.ParentModule.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
            if (null == motorInfo)
            {
                return retVal;
            }

            List<ClsBreakerBranchTableInfo> cascadeBreakerList;
            // Keyed on the motor's starting type, power output and self load current. Unlike the
            // general query, it takes neither the model selection type nor the priority type.
            retVal = mDataController.GetMotorCascadeBreakerSelectionList(
                                                                     mainBreaker.ModelName
                                                                    , mainBreaker.BreakingCapacity
                                                                    , branchBreaker.BreakingCapacity
                                                                    , circuitVoltage
                                                                    , motorInfo.StartingType
                                                                    , motorInfo.PowerOutput
                                                                    , motorInfo.SelfLoadCurrent
                                                                    , branchBreaker.ResidualCurrentProtection
                                                                    , productList
                                                                    , out cascadeBreakerList
                                                                    );
            // The list is null-checked here as well as count-checked. A successful query with no
            // records leaves the branch cleared.
            if ((ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS == retVal.Result) 
                && (null != cascadeBreakerList) 
                && (0 < cascadeBreakerList.Count))
            {
                // カスケード遮断協調用の子回路遮断器一覧を解析
                List<string> modelList = new List<string>();
                // Model types are collected without duplicates, keeping the record order.
                foreach (ClsBreakerBranchTableInfo record in cascadeBreakerList)
                {
                    if (!modelList.Contains(record.ModelType))
                    {
                        modelList.Add(record.ModelType);
                    }
                }

                // The record at FIRST_INDEX is applied. The empty CT list leaves the branch's
                // CTRatedCurrent as it was, and the mechanical adjustable type is set to ZERO_NUM.
                SetCascadeBranchBreaker(
                                          branchBreaker
                                        , cascadeBreakerList[ClsConstValueDefine.FIRST_INDEX].RatedCurrent.ToString()
                                        , cascadeBreakerList[ClsConstValueDefine.FIRST_INDEX].BreakingCapacity.ToString()
                                        , modelList
                                        , new List<string>()
                                        , ClsConstValueDefine.ZERO_NUM
                                        );

                // Records the pairing on both breakers with the cascade capacity of the record at
                // FIRST_INDEX, as the general path does.
                mainBreaker.SetCascadeBreakingInfo(mainBreaker, branchBreaker, cascadeBreakerList[ClsConstValueDefine.FIRST_INDEX].CascadeBreakingCapacity.ToString());
                branchBreaker.SetCascadeBreakingInfo(mainBreaker, branchBreaker, cascadeBreakerList[ClsConstValueDefine.FIRST_INDEX].CascadeBreakingCapacity.ToString());
            }

            return retVal;
        }

        /// <summary>
        /// Writes a chosen candidate into a branch breaker. It is used by both the motor path and
        /// the general path.
        /// </summary>
        private void SetCascadeBranchBreaker(ClsBreakerInfo breakerInfo, string ratedCurrent, string breakingCapacity, List<string> modelList, List<string> ctRatedCurrentList, int mechanicalAdjustableType)
        {
            // 現在の定格電流と一致しない場合はモデル選定種別をクリアする
            if (false == breakerInfo.RatedCurrent.Equals(ratedCurrent))
            {
                // This comparison must run before RatedCurrent is overwritten below. It compares
                // strings ordinally, so "100" and "100.0" count as different and also reset the
                // selection type.
                mProjectInfo.DiagramSetting.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
            }

            // 定格電流・遮断容量・機種リスト・モデル名を設定
            breakerInfo.RatedCurrent = ratedCurrent;
            // The minimum and temporary rated currents are set to the same value as the rated
            // current.
            breakerInfo.MinRatedCurrent = ratedCurrent;
            breakerInfo.TemporaryRatedCurrent = ratedCurrent;
            breakerInfo.BreakingCapacity = breakingCapacity;

            // 機種を設定
            breakerInfo.ModelList = modelList;
            // The model name becomes the first entry of the list. It is null when the list is
            // empty.
            breakerInfo.ModelName = breakerInfo.ModelList.FirstOrDefault();

            // CT定格電流の候補値のリストのみ設定し、値は子回路の選定ロジックへ移行する
            breakerInfo.CTRatedCurrentList = ctRatedCurrentList;
            // The CT current changes only when candidates exist, so the motor path's empty list
            // leaves the previous value.
            if (0 < ctRatedCurrentList.Count)
            {
                breakerInfo.CTRatedCurrent = ctRatedCurrentList.FirstOrDefault();
            }

            // 機械的調整値の上下限を設定
            breakerInfo.MechanicalAdjustableType = mechanicalAdjustableType;
        }
    }
}
