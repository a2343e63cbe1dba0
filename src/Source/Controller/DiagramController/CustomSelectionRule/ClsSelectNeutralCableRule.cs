/*
 * Selects neutral conductor sizes for every low-voltage cable in the project that has a neutral: a
 * cable cross-section when the neutral's cable type is "0", a busbar size when it is "1". Execute
 * calls SelectionCrossSectionalAreaOfNeutralCable, which walks all modules except conductor and
 * coupling modules and sends each cable to the cable path or the busbar path. Both paths compute a
 * required area with ClsCalculation.CalcBaseSectionalArea and look up candidates through
 * ClsDataController. Locked properties are checked against the candidates instead of overwritten,
 * with mismatches recorded in mErrorInfoList. A database access failure is stored in mRetVal and
 * stops the whole walk.
 */
using System.Collections.Generic;
using System.Linq;

using TelroVia.Source.Controller.DataController;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.SettingModel;

namespace TelroVia.Source.Controller.DiagramController.CustomSelectionRule
{
    /// <summary>
    /// 中性線の自動選定を処理するCustomSelectionRuleクラス
    /// </summary>
    public class ClsSelectNeutralCableRule : ClsSelectionRule
    {
        /// <summary>
        /// データコントローラークラス
        /// </summary>
        private ClsDataController mDataController;
        /// <summary>
        /// モジュールマップ操作クラス
        /// </summary>
        private ClsModuleMapEx mModelMapEx;
        /// <summary>
        /// プロジェクト情報クラス
        /// </summary>
        private ClsProject mProjectInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataController"></param>
        /// <param name="projectInfo"></param>
        public ClsSelectNeutralCableRule(ClsDataController dataController, ClsProject projectInfo)
        {
            mDataController = dataController;
            mProjectInfo = projectInfo;
            if (mProjectInfo != null)
            {
                // The module map wrapper exists only with a project, which is why Execute returns
                // before using it when the project is null.
                mModelMapEx = new ClsModuleMapEx(mProjectInfo.ModuleMap);
            }
        }

        /// <summary>
        /// CustomSelectionRuleの処理を起動
        /// </summary>
        /// <returns></returns>
        public override ClsResult Execute()
        {
            if (mProjectInfo == null)
            {
                return mRetVal;
            }

            if (mDataController == null)
            {
                return mRetVal;
            }

            // 中性線の網羅的な選定を命令
            SelectionCrossSectionalAreaOfNeutralCable();

            // mRetVal is replaced only on a database access failure, so it returns either that
            // failure or the inherited initial value.
            return mRetVal;
        }

        /// <summary>
        /// 選定された中性線の断面積から、取りえる線本数リストを作成して返す
        /// </summary>
        public static List<string> GetWiresNumberListOfNeutralCable(ClsLVCableInfo cableInfo)
        {
            // Returns an empty list when the division below throws.
            List<string> wiresNumberList = new List<string>();

            decimal baseSectionalArea;
            baseSectionalArea = 0;

            // 中性線の線本数の上限を算出
            baseSectionalArea = ClsCalculation.CalcBaseSectionalArea(cableInfo.PhaseCableTotalSectionalArea, cableInfo.NeutralSectionAreaRatioSettings, ((int)(E_NUMBER_OF_WIRES_OF_NEUTRALWIRES.One)).ToString());

            int maxNumber = 0;
            try
            {
                // Divides the one-wire required area by the cable's current neutral section area
                // and rounds up, giving the smallest wire count that covers the requirement.
                // Example: 150 / 60 = 2.5, which rounds up to 3.
                maxNumber = decimal.ToInt32(decimal.Ceiling(baseSectionalArea / ClsCalculation.ToDecimal(cableInfo.SectionAreaOfNeutralCable)));
            }
            catch
            {
                // Any exception in the division or conversion ends here, including a zero section
                // area, which makes decimal division throw. The result is an empty list.
                return wiresNumberList;
            }

            // A required area of 0 gives 0 here, so the list still starts at one wire.
            if (0 >= maxNumber)
            {
                // 最小値1を入れておく
                maxNumber = 1;
            }

            wiresNumberList = MakeNeutralWiresNumberList(maxNumber);

            return wiresNumberList;
        }

        /// <summary>
        /// 網羅的に中性線断面積を選定する
        /// </summary>
        protected virtual void SelectionCrossSectionalAreaOfNeutralCable()
        {
            // Becomes false only when a database access fails. Lock mismatches and not-found
            // results record errors but let the walk go on.
            bool retVal = true;

            List<ClsModuleInfo> moduleInfoList = mModelMapEx.GetModules();
            foreach (ClsModuleInfo recModule in moduleInfoList)
            {
                // 盤モジュール、連絡モジュール以外
                if ((E_MODULE_TYPES.E_CONDUCTOR == recModule.Type) || (E_MODULE_TYPES.E_COUPLING == recModule.Type))
                {
                    // Conductor and coupling modules are not searched for cables.
                    continue;
                }

                // 各モジュールのデバイス情報からケーブルを検索
                List<ClsDeviceInfo> recDeviceList = recModule.GetDevices(E_DEVICE_TYPES.E_LV_CABLE);
                foreach (ClsDeviceInfo recDevice in recDeviceList)
                {
                    ClsLVCableInfo cableInfo = recDevice as ClsLVCableInfo;
                    // A cable flagged neither as a neutral cable nor as a neutral busbar is left
                    // untouched, and retVal stays true.
                    if ((null != cableInfo) && (cableInfo.HasNeutralCable))
                    {
                        if (cableInfo.IsCableOfNeutralCable)
                        {
                            // ケーブル
                            retVal = SetCableSectionalAreaOfNeutralCable(cableInfo);
                        }
                        else if (cableInfo.IsBusbarOfNeutralCable)
                        {
                            // 導体
                            retVal = SetBusbarSizeOfNeutralCable(cableInfo);
                        }

                        // Ends the inner loop on a database failure; the check below then returns,
                        // so later modules are not processed.
                        if (false == retVal)
                        {
                            break;
                        }
                    }
                }

                if (false == retVal)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 中性線ケーブル断面積からケーブルサイズを選定
        /// </summary>
        /// <param name="cableInfo"></param>
        /// <returns></returns>
        protected virtual bool SetCableSectionalAreaOfNeutralCable(ClsLVCableInfo cableInfo)
        {
            bool retVal = true;
            // Stays empty when the loop finds nothing, which sends the cable to the range error
            // after the loop.
            List<string> sectionalAreaList = new List<string>();

            // ケーブルサイズの選定判定
            if ("0" != cableInfo.CableTypeOfNeutralCable)
            {
                // ケーブル選定の対象外
                return retVal;
            }

            // 線本数の上限は「1～12」固定のため、12回ループする
            for (int wiresNumbers = 1; wiresNumbers <= ClsSearchRange.MaxRangeOfNeutralCableCalc; wiresNumbers++)
            {
                // Wire counts are tried from 1 upward, and the first count that yields any
                // candidate wins. For example, if 1 and 2 wires return nothing and 3 returns a
                // list, an unlocked cable gets that list's first area and the count 3.
                decimal baseSectionalArea;
                baseSectionalArea = 0;

                // 各線本数に合わせて、中性線の必要断面積を算出
                baseSectionalArea = ClsCalculation.CalcBaseSectionalArea(cableInfo.PhaseCableTotalSectionalArea, cableInfo.NeutralSectionAreaRatioSettings, wiresNumbers.ToString());

                // A database access failure here stops this cable and the whole walk.
                retVal = GetCableSectionalAreaOfNeutralCable(cableInfo, baseSectionalArea, out sectionalAreaList);
                if (false == retVal)
                {
                    return retVal;
                }

                if (0 != sectionalAreaList.Count)
                {
                    // 条件で取得できた断面積候補の最小を、初回の「中性線の断面積」に設定
                    if (false == cableInfo.CheckLocked("CROSSSECTIONAREAFORN"))
                    {
                        // Only unlocked cables get the default area, wire count and wire list. A
                        // locked cable keeps its own values for the checks below.
                        cableInfo.SectionAreaOfNeutralCable = sectionalAreaList.FirstOrDefault();
                        cableInfo.NumberOfWiresOfNeutralCable = wiresNumbers.ToString();
                        // The wire list runs from the winning count up to
                        // MaxRangeOfNeutralCableCalc.
                        cableInfo.NumberOfWiresListOfNeutralCable = MakeNeutralWiresNumberList(wiresNumbers);
                    }

                    // 線本数が最大の場合、ループを抜ける前に、最大の線本数を算出（最大本数が1の場合は再算出の必要なし）
                    if (ClsSearchRange.MaxRangeOfNeutralCableCalc > wiresNumbers)
                    {
                        // Re-queries with the maximum wire count, so the candidate list stored
                        // later is the one for the maximum count, not the one that set the default
                        // area. When the winning count already is the maximum, the list from that
                        // query is kept.
                        baseSectionalArea = ClsCalculation.CalcBaseSectionalArea(cableInfo.PhaseCableTotalSectionalArea
                                                                                , cableInfo.NeutralSectionAreaRatioSettings
                                                                                , ClsSearchRange.MaxRangeOfNeutralCableCalc.ToString()
                                                                                );
                        retVal = GetCableSectionalAreaOfNeutralCable(cableInfo, baseSectionalArea, out sectionalAreaList);
                        if (false == retVal)
                        {
                            return retVal;
                        }
                    }

                    // 必要断面積が0の場合、エラーを出しておく
                    if (decimal.Zero == cableInfo.PhaseCableTotalSectionalArea)
                    {
                        // A zero phase total area is reported even though candidates were found,
                        // and processing of this cable continues.
                        this.mErrorInfoList.Add(new ClsSelectionResult()
                        {
                            Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_GET_NEUTRAL_CABLE_SECTION_AREA
                           ,TargetDeviceKey = cableInfo.DeviceKey
                           ,MessageArgument = new string[] { string.Empty }
                        });
                    }

                    if (cableInfo.CheckLocked("CROSSSECTIONAREAFORN"))
                    {
                        // ロック項目の場合、候補として取得できた断面積リストに一致していない場合はエラーを付加する
                        if (false == sectionalAreaList.Contains(cableInfo.SectionAreaOfNeutralCable))
                        {
                            // A locked area missing from the candidate list is an error. The early
                            // return here and below skips the list updates and the alert update at
                            // the end of the method.
                            this.mErrorInfoList.Add(new ClsSelectionResult()
                            {
                                Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_LOCKED_NEUTRAL_CABLE
                               ,TargetDeviceKey = cableInfo.DeviceKey
                               ,MessageArgument = new string[] { string.Empty }
                            });

                            return retVal;
                        }

                        // 線本数がロックの場合、候補として取得できた断面積リストに一致している場合は、リストを正常のリストに上書きする
                        List<string> numberList = GetWiresNumberListOfNeutralCable(cableInfo);
                        if (false == numberList.Contains(cableInfo.NumberOfWiresOfNeutralCable))
                        {
                            // 入力値が導出された線本数リストに一致していない場合は、エラーとする
                            this.mErrorInfoList.Add(new ClsSelectionResult()
                            {
                                Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_LOCKED_NEUTRAL_CABLE
                               ,TargetDeviceKey = cableInfo.DeviceKey
                               ,MessageArgument = new string[] { string.Empty }
                            });

                            return retVal;
                        }

                        // Both lists are replaced only when the locked area and the locked wire
                        // count both pass.
                        cableInfo.SectionAreaListOfNeutralCable = sectionalAreaList;
                        cableInfo.NumberOfWiresListOfNeutralCable = numberList;
                    }
                    else
                    {
                        // ロック項目でない場合
                        cableInfo.SectionAreaListOfNeutralCable = sectionalAreaList;
                    }

                    // The loop stops at the first wire count that produced candidates.
                    break;
                }
            }

            // Reached when no wire count yields candidates, and also when the re-query for the
            // maximum count returns none.
            if (0 == sectionalAreaList.Count)
            {
                // 範囲なし
                this.mErrorInfoList.Add(new ClsSelectionResult()
                {
                    Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_GET_NEUTRAL_CABLE_SECTION_AREA
                    ,TargetDeviceKey = cableInfo.DeviceKey
                    ,MessageArgument = new string[] { string.Empty }
                });

                if (false == cableInfo.CheckLocked("CROSSSECTIONAREAFORN"))
                {
                    // 「0」を入れておく
                    sectionalAreaList.Add("0");
                    // For an unlocked cable, the placeholder "0" becomes both the area and its
                    // only candidate. The wire list and the wire count become One.
                    cableInfo.SectionAreaOfNeutralCable = sectionalAreaList.FirstOrDefault();
                    cableInfo.SectionAreaListOfNeutralCable = sectionalAreaList;
                    cableInfo.NumberOfWiresListOfNeutralCable = new List<string>();
                    cableInfo.NumberOfWiresListOfNeutralCable.Add(((int)(E_NUMBER_OF_WIRES_OF_NEUTRALWIRES.One)).ToString());
                    cableInfo.NumberOfWiresOfNeutralCable = ((int)(E_NUMBER_OF_WIRES_OF_NEUTRALWIRES.One)).ToString();
                }
                else
                {
                    // 「0」以外で入っている場合もエラーとする
                    if (!(sectionalAreaList.Contains(cableInfo.SectionAreaOfNeutralCable)
                        && cableInfo.NumberOfWiresOfNeutralCable.Equals(((int)(E_NUMBER_OF_WIRES_OF_NEUTRALWIRES.One)).ToString())))
                    {
                        this.mErrorInfoList.Add(new ClsSelectionResult()
                        {
                            Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_LOCKED_NEUTRAL_CABLE
                            ,TargetDeviceKey = cableInfo.DeviceKey
                            ,MessageArgument = new string[] { string.Empty }
                        });
                    }
                }
            }

            // 中性線の断面積の警報を設定
            cableInfo.UpdateAlertWithResult(cableInfo.CheckSectionArea, E_PROPERTY_ALERT_KIND.E_CROSS_SECTION_AREA_ALERT);

            return retVal;
        }

        /// <summary>
        /// 指定条件に該当する中性線ケーブルの断面積のリストを返す
        /// </summary>
        /// <param name="baseSectionalArea"></param>
        /// <param name="sectionalAreaList"></param>
        /// <returns></returns>
        protected virtual bool GetCableSectionalAreaOfNeutralCable(ClsLVCableInfo cableInfo, decimal baseSectionalArea, out List<string> sectionalAreaList)
        {
            bool retVal = true;
            sectionalAreaList = new List<string>();

            // Non-cable neutrals get true with an empty list, so no query is made.
            if (false == cableInfo.IsCableOfNeutralCable)
            {
                // ケーブル選定の対象外
                return retVal;
            }

            string networkFrequency = mProjectInfo.ProjectParam.NetworkFrequency;
            // The required area is passed as its decimal string, with the network frequency from
            // the project parameters and the neutral's conductor material.
            ClsResult ret = mDataController.GetCableSectionalAreaOfNeutralCable("0"
                                                                                , networkFrequency
                                                                                , baseSectionalArea.ToString()
                                                                                , cableInfo.ConductorMaterialOfNeutralCable
                                                                                , "ID9002303"
                                                                                , out sectionalAreaList);
            // Not found is not an error here. The caller's empty-list check reports the missing
            // range instead.
            switch (ret.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                default:
                    this.mErrorInfoList.Add(new ClsSelectionResult()
                    {
                        Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE
                       ,TargetDeviceKey = cableInfo.DeviceKey
                       ,MessageArgument = new string[] { ret.Message }
                    });
                    // Returning false stops the caller. mRetVal receives the failing result so
                    // that Execute returns it.
                    retVal = false;
                    mRetVal = ret;
                    return retVal;
            }

            return retVal;
        }

        /// <summary>
        /// 中性線バスバーサイズの選定
        /// </summary>
        /// <param name="cableInfo"></param>
        /// <returns></returns>
        protected virtual bool SetBusbarSizeOfNeutralCable(ClsLVCableInfo cableInfo)
        {
            bool retVal = true;
            List<string> busbarSizeList = new List<string>();
            // Filled by the query below. A failed query leaves the lists empty.
            List<ClsBusbarSizeInfo> resultbusbarSizeList = new List<ClsBusbarSizeInfo>();

            // バスバーサイズの選定判定
            if ("1" != cableInfo.CableTypeOfNeutralCable)
            {
                // バスバー選定の対象外
                return retVal;
            }

            decimal baseSectionalArea;
            baseSectionalArea = 0;

            // 線本数1本で、中性線の必要断面積を算出
            baseSectionalArea = ClsCalculation.CalcBaseSectionalArea(cableInfo.PhaseCableTotalSectionalArea
                                                                    , cableInfo.NeutralSectionAreaRatioSettings
                                                                    , ((int)(E_NUMBER_OF_WIRES_OF_NEUTRALWIRES.One)).ToString());

            // Busbars are sized for one wire only; there is no wire-count loop as in the cable
            // path.
            retVal = GetBusbarSizeOfNeutralCable(cableInfo, baseSectionalArea.ToString(), out resultbusbarSizeList);
            if (retVal)
            {
                // Only the size strings of the returned records are kept, in record order.
                busbarSizeList = resultbusbarSizeList.Select(target => target.BusbarSize).ToList();

                //3相分の必要断面積が0mmの場合はエラーを出力
                if (ClsConstValueDefine.ZERO_NUM < resultbusbarSizeList.Count && cableInfo.PhaseCableTotalSectionalArea == decimal.Zero)
                {
                    // A zero phase total area is reported only when candidates exist.
                    this.mErrorInfoList.Add(new ClsSelectionResult()
                    {
                        Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_GET_NEUTRAL_CABLE_BUSBARSIZE
                        ,TargetDeviceKey = cableInfo.DeviceKey
                        ,MessageArgument = new string[] { string.Empty }
                    }); 
                }

                if (false == cableInfo.CheckLocked("BUSBARSIZEFORN"))
                {
                    // ロック項目でない場合
                    if (ClsConstValueDefine.ZERO_NUM < busbarSizeList.Count)
                    {
                        // When there are no candidates, the previous size and list are kept.
                        cableInfo.BusbarSizeOfNeutralCable = busbarSizeList.FirstOrDefault();
                        cableInfo.BusbarSizeListOfNeutralCable = busbarSizeList;
                    }
                }
                else
                {
                    // ロック項目の場合、候補として取得できたサイズリストに一致している場合は、リストを正常のリストに上書きする
                    if (false == busbarSizeList.Contains(cableInfo.BusbarSizeOfNeutralCable))
                    {
                        // ロック項目の場合、候補として取得できた断面積リストに一致していない場合はエラーを付加する
                        this.mErrorInfoList.Add(new ClsSelectionResult()
                        {
                            Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_LOCKED_NEUTRAL_CABLE_BUSBARSIZE
                            ,TargetDeviceKey = cableInfo.DeviceKey
                            ,MessageArgument = new string[] { string.Empty }
                        });
                        
                        // A locked size missing from the candidates returns true, so the walk
                        // continues to the next cable.
                        return retVal;
                    }
                    // Replaced only when the locked size is among the candidates.
                    cableInfo.BusbarSizeListOfNeutralCable = busbarSizeList;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 指定条件に該当する中性線導体のサイズリストを返す
        /// </summary>
        /// <param name="baseSectionalArea"></param>
        /// <param name="busbarSize"></param>
        /// <returns></returns>
        protected virtual bool GetBusbarSizeOfNeutralCable(ClsLVCableInfo cableInfo, string baseSectionalArea, out List<ClsBusbarSizeInfo> busbarSize)
        {
            bool retVal = true;
            busbarSize = new List<ClsBusbarSizeInfo>();

            // バスバーサイズの選定判定
            if ("1" != cableInfo.CableTypeOfNeutralCable)
            {
                // バスバー選定の対象外
                return retVal;
            }

            ClsResult ret = mDataController.GetBusbarSizeOfNeutralCable(baseSectionalArea, cableInfo.ConductorMaterialOfNeutralCable, out busbarSize);
            // Unlike the cable query, not found adds a busbar error here but still returns true.
            // The caller then sees an empty list.
            switch (ret.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    this.mErrorInfoList.Add(new ClsSelectionResult()
                    {
                        Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_GET_NEUTRAL_CABLE_BUSBARSIZE
                        ,TargetDeviceKey = cableInfo.DeviceKey
                        ,MessageArgument = new string[] { ret.Message }
                    });
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                default:
                    this.mErrorInfoList.Add(new ClsSelectionResult()
                    {
                        Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE
                        ,TargetDeviceKey = cableInfo.DeviceKey
                        ,MessageArgument = new string[] { ret.Message }
                    });
                    // False stops the whole walk, and mRetVal receives the failing result.
                    retVal = false;
                    mRetVal = ret;
                    return retVal;
            }

            return retVal;
        }
        /// <summary>
        /// Builds the wire counts from wiresNumber up to MaxRangeOfNeutralCableCalc as strings. For
        /// example, 3 gives "3", "4" and so on up to the maximum, while 0 or 1 starts at "1".
        /// </summary>
        private static List<string> MakeNeutralWiresNumberList(int wiresNumber)
        {
            List<string> busbarSizeList = new List<string>();

            int startPoint = 1; // E_NUMBER_OF_WIRES_OF_NEUTRALWIRES.One;
            // Values of 1 or less start at 1. A value above the maximum gives an empty list.
            if (wiresNumber > startPoint)
            {
                startPoint = wiresNumber;
            }
            for (int index = startPoint; index <= ClsSearchRange.MaxRangeOfNeutralCableCalc; index++)
            {
                busbarSizeList.Add(index.ToString());
            }

            return busbarSizeList;
        }
    }
}
