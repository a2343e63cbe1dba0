/*
 * Selects conductor sizes for the low-voltage cable devices of vertical feeder modules, and
 * derives a motor contribution coefficient for each transformer.
 * SelectionCrossSectionalAreaOfConductorV and SelectionCrossSectionalAreaOfFeederV each work out a
 * current for one module and pass it to SetCrossSectionalArea. That method routes each cable
 * device by CableType to cable, busbar or busduct selection. Each selection looks up reduction
 * factors and candidate size lists through mDataController, then writes the chosen size, the
 * candidate list and PhaseCableTotalSectionalArea back onto the cable. A property the user has
 * locked is checked against the candidates and alerted on rather than overwritten. The lookup
 * helpers return false only when the database cannot be reached, and callers stop at the first
 * false; missing rows become alerts with fallback values instead.
 */
using System;
using System.Collections.Generic; 
using System.Collections.Concurrent;
using System.Data;
using System.Linq; 
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Parser;
using DevExpress.XtraDiagram.Shapes;
using DevExpress.XtraPrinting;
using TelroVia.Source.Controller.DiagramController;
using TelroVia.Source.Controller.DiagramController.CustomSelectionRule;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.Controller.DataController;
using System.IO.Compression;
using TelroVia.Properties;
using DevExpress.XtraEditors;
using static TelroVia.Source.Models.DataModel.ClsLocationCautionInfo;
namespace TelroVia.Source.Controller
{
    /// <summary>
    /// ダイアグラムコントローラークラス
    /// ダイアグラムに関する処理を行う処理クラスです
    /// </summary>
    public partial class ClsDiagramController
    {
        /// <summary>
        /// Looks up the busduct reduction factor for the project-wide busduct temperature. A cable
        /// whose CableType is not "2" gets "1" and success without any lookup. A missing row raises
        /// a critical selection alert naming the module and cable, then falls back to "1" so sizing
        /// can continue. Only a database access failure returns false.
        /// </summary>
        private bool GetBusductReductionFactor(ClsLVCableInfo cableInfo, out string reductionFactor)
        {
            bool bIsSuccessProc = true;
            // Assigning the out value first means it is set on the early return for non-busduct
            // cables too.
            reductionFactor = "1";

            // バスダクトのみ実施
            if (cableInfo.CableType != "2")
            {
                return bIsSuccessProc;
            }

            // 低減係数の取得
            var result = mDataController.GetBusductReductionFactor(mNewProjectInfo.ProjectParam.BusductTemperature, out reductionFactor);
            // Any result code other than the three handled leaves bIsSuccessProc true and keeps
            // whatever factor the data controller wrote.
            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    // Database failures are raised as a general alert with empty module and cable
                    // names, unlike the per-cable alert used when a row is missing.
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, WarnId.ID1902013,result.Message);
                    bIsSuccessProc = false;
                    break;

                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, cableInfo.ParentModule.DispName, cableInfo.DispName, WarnId.ID1902044,result.Message);
                    reductionFactor = "1";
                    break;
            }

            return bIsSuccessProc;
        }

        /// <summary>
        /// Queries the candidate busduct sizes for a rated current and the cable's phase conductor
        /// material. A cable whose CableType is not "2" gets an empty list and success. A missing
        /// row only raises an alert and still returns true, so callers must handle an empty or
        /// partial list themselves.
        /// </summary>
        private bool GetBusductSize(ClsLVCableInfo cableInfo, string ratedCurrent, out List<ClsBusductSizeInfo> busductSizeInfo)
        {
            bool bIsSuccessProc = true;
            // Starting with an empty list gives callers a non-null list on the early return.
            busductSizeInfo = new List<ClsBusductSizeInfo>();

            // バスダクトのみ実施
            if (cableInfo.CableType != "2")
            {
                return bIsSuccessProc;
            }

            // バスダクトサイズの取得
            var result = mDataController.GetBusductSize(ratedCurrent, 
                                                        cableInfo.ConductorMaterialOfPhase,
                                                        out busductSizeInfo);
            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, WarnId.ID1902013, result.Message);
                    bIsSuccessProc = false;
                    break;

                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, cableInfo.ParentModule.DispName, cableInfo.DispName, WarnId.ID1902043,result.Message);
                    break;
            }

            return bIsSuccessProc;
        }

        /// <summary>
        /// 母線サイズ設定処理
        /// 負荷電流を満足する母線サイズを選定する。
        /// </summary>
        /// <param name="cableInfo"></param>
        /// <param name="ratedCurrent"></param>
        private bool SetBusbarSize(ClsLVCableInfo cableInfo, string ratedCurrent)
        {
            // Works only on CableType "1". It looks up the reduction factor, converts the rated
            // current into a required carrying capacity, fetches matching busbar sizes, picks or
            // validates BusbarSize, and finally sets PhaseCableTotalSectionalArea from the
            // matching size row.
            bool bIsSuccessProc = true;
            string reductionFactor = string.Empty;
            var busbarSizeList = new List<string>();
            List<ClsBusbarSizeInfo> busbarSizeInfo = null;
            decimal currentCarrying = new decimal();

            // 母線のみ実施
            if (cableInfo.CableType != "1")
            {
                return bIsSuccessProc;
            }

            // Zeroed up front so that a database failure, or a BusbarSize with no matching
            // candidate row, leaves the total area at zero instead of a stale value.
            cableInfo.PhaseCableTotalSectionalArea = decimal.Zero;

            //許容電流を求める
            bIsSuccessProc = GetBusbarReductionFactor(cableInfo, out reductionFactor);
            if (bIsSuccessProc)
            {
                //許容電流の算出
                currentCarrying = ClsCalculation.CalcBusbarCurrentCarrying(ratedCurrent, 
                                                                           reductionFactor,
                                                                           cableInfo.HorizontalAlignmentCorrection,
                                                                           cableInfo.NeighborhoodEffectCorrection);
                //母線サイズリストの算出
                bIsSuccessProc = GetBusbarSize(cableInfo, currentCarrying.ToString(), out busbarSizeInfo);
            }
            // Also reached when the size query found no rows; in that case busbarSizeInfo is empty
            // and so is busbarSizeList.
            if (bIsSuccessProc)
            {
                // 母線サイズリスト作成
                busbarSizeList = busbarSizeInfo.Select(target => target.BusbarSize).ToList();

                // 母線サイズが固定設定でない場合
                if (!this.CheckLocked(cableInfo, "BUSBARSIZE"))
                {
                    // With no candidates, an unlocked cable keeps its previous BusbarSize and
                    // BusbarSizeList. FirstOrDefault takes the first candidate in the order the
                    // data controller returned them.
                    if (0 < busbarSizeList.Count)
                    {
                        cableInfo.BusbarSize = busbarSizeList.FirstOrDefault();
                        cableInfo.BusbarSizeList = busbarSizeList;
                    }
                }
                else
                {
                    // ロックされている場合は、母線サイズ導出の対象値（対象リンク）かどうかのチェック
                    // 対象値（対応リンク）の場合はアラート表示し、非対象の場合は母線合計断面積を算出する
                    if (!busbarSizeList.Contains(cableInfo.BusbarSize))
                    {
                        // The locked size is not among the candidates, so after the alert the
                        // total area is recomputed from the locked size by a direct size lookup.
                        // The method then returns early, and BusbarSizeList is not replaced.
                        this.AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, cableInfo.ParentModule.DispName, cableInfo.DispName, WarnId.ID1902046);
                        bIsSuccessProc = UpdatePhaseCableTotalSectionalArea(cableInfo);
                        return bIsSuccessProc;
                    }
                    cableInfo.BusbarSizeList = busbarSizeList;
                }

                // 相間ケーブル合計断面積を算出
                var targetBusbarSizeInfo = busbarSizeInfo.Find(target => target.BusbarSize == cableInfo.BusbarSize);
                if (targetBusbarSizeInfo != null)
                {
                    cableInfo.PhaseCableTotalSectionalArea = targetBusbarSizeInfo.SectionalArea;
                }
            }
            return bIsSuccessProc;
        }

        /// <summary>
        /// 母線低減係数取得処理
        /// </summary>
        /// <param name="cableInfo">ケーブル情報オブジェクト</param>
        /// <param name="reductionFactor">低減係数</param>
        /// <returns>処理結果</returns>
        private bool GetBusbarReductionFactor(ClsLVCableInfo cableInfo, out string reductionFactor)
        {
            // Same pattern as the busduct lookup, but keyed on the project's busbar temperature
            // parameter and with its own warning ID. Non-busbar cables and missing rows both yield
            // "1".
            bool bIsSuccessProc = true;
            reductionFactor = "1";

            // 母線のみ実施
            if (cableInfo.CableType != "1")
            {
                return bIsSuccessProc;
            }

            // 低減係数の取得
            var result = mDataController.GetBusbarReductionFactor(mNewProjectInfo.ProjectParam.BusbarTtemperature, out reductionFactor);
            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, WarnId.ID1902013, result.Message);
                    bIsSuccessProc = false;
                    break;

                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, cableInfo.ParentModule.DispName, cableInfo.DispName, WarnId.ID1902034,result.Message);
                    reductionFactor = "1";
                    break;
            }

            return bIsSuccessProc;
        }

        /// <summary>
        /// 母線サイズの取得
        /// </summary>
        /// <param name="cableInfo">ケーブル情報オブジェクト</param>
        /// <param name="currentCarrying">電流容量</param>
        /// <param name="busbarSize">母線サイズ</param>
        /// <returns>処理結果</returns>
        private bool GetBusbarSize(ClsLVCableInfo cableInfo, string currentCarrying, out List<ClsBusbarSizeInfo> busbarSize)
        {
            bool bIsSuccessProc = true;
            busbarSize = new List<ClsBusbarSizeInfo>();

            // 母線のみ実施
            if (cableInfo.CableType != "1")
            {
                return bIsSuccessProc;
            }

            // 母線サイズの取得
            var result = mDataController.GetBusbarSize(currentCarrying, 
                                                       cableInfo.ConductorMaterialOfPhase,
                                                       out busbarSize);

            // A missing row raises an alert but still returns true. SetBusbarSize then treats the
            // result as an empty candidate set.
            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, WarnId.ID1902013, result.Message);
                    bIsSuccessProc = false;
                    break;

                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, cableInfo.ParentModule.DispName, cableInfo.DispName, WarnId.ID1902033,result.Message);
                    break;
            }

            return bIsSuccessProc;

        }

        /// <summary>
        /// ケーブル断面積選定処理
        /// （負荷電流から、電線断面積および素線本数を導出し、該当モジュールに設定する）
        /// </summary>
        /// <param name="ratedCurrent">負荷電流</param>
        /// <param name="numberOfPoles">回路方式</param>
        /// <param name="cableInfo">ケーブル情報オブジェクト</param>
        /// <returns>処理結果</returns>
        private bool SetCableSectionalArea(ClsLVCableInfo cableInfo, string ratedCurrent, string numberOfPoles)
        {
            // Works only on CableType "0". It finds the smallest wire count for which some
            // cross-section satisfies the derated current, sets or validates SectionArea and
            // NumberOfWires, and then refreshes the total area and the cross-section alert.
            bool bIsSuccessProc = true;
            string cableReductionFactor = string.Empty;
            string materialReductionFactor = string.Empty;
            decimal currentCarryingCapacity = decimal.Zero;
            List<string> sectionalAreaList = new List<string>();

            // ケーブルのみ実施
            if (cableInfo.CableType != "0")
            {
                return bIsSuccessProc;
            }

            // Reset before any lookup, so an early database failure leaves zero rather than the
            // previous total.
            cableInfo.PhaseCableTotalSectionalArea = decimal.Zero;
            // ケーブル低減係数取得
            bIsSuccessProc = GetCableReductionFactor(cableInfo, out cableReductionFactor);
            if (bIsSuccessProc)
            {
                // 材料低減係数取得
                bIsSuccessProc = GetMaterialReductionFactor(cableInfo, out materialReductionFactor);
            }

            // Wire counts are tried from 1 upward, each giving its own allowable capacity, and the
            // first count that yields a non-empty list wins. Example: if counts 1 and 2 return no
            // rows and 3 does, an unlocked cable gets the first candidate as SectionArea,
            // NumberOfWires "3" and a wire list from 3 to the maximum.
            if (bIsSuccessProc)
            {
                //ケーブル素線本数用のループ ※「12」はシートのB7セルに設定されている固定値
                for (int numberOfWires = 1; numberOfWires <= C_CABLE_MAX_WIRES_NUMBER; numberOfWires++)
                {
                    //許容電流容量算出
                    currentCarryingCapacity = ClsCalculation.CalcAllowableCurrentCarryingCapacity(ratedCurrent, 
                                                                                                  cableReductionFactor, 
                                                                                                  materialReductionFactor, 
                                                                                                  numberOfWires.ToString());

                    //断面積リストの取得
                    bIsSuccessProc = GetCableSectionalArea(cableInfo, numberOfPoles, currentCarryingCapacity.ToString(), out sectionalAreaList);

                    // 1行も対象データがない場合、最大素線本数の場合もNGなので、エラーとする。
                    if (!bIsSuccessProc)
                    {
                        // False here means only a database failure; an empty list with true simply
                        // moves on to the next wire count.
                        return bIsSuccessProc;
                    }

                    //行ロックされている場合は、選択リスとから、行ロックされている値を探して
                    //対象値（対応リンク）がないならアラート表示
                    //ケーブル導出の対象値（直下のケーブル）とコンデンサ情報の加算結果が電力会社の仕様に入っていれば
                    //ケーブル導出の対象値（直下のリンク）に格納（ロックの有無問わず）
                    if (0 < sectionalAreaList.Count)
                    {
                        // Only unlocked cables take the first candidate and the winning wire
                        // count; locked values are validated further down.
                        if (!this.CheckLocked(cableInfo, "CROSSSECTIONAREA"))
                        {
                            cableInfo.SectionArea = sectionalAreaList.FirstOrDefault();
                            cableInfo.NumberOfWires = numberOfWires.ToString();
                            cableInfo.NumberOfWiresList = this.MakeWiresNumberList(numberOfWires);
                        }

                        //ケーブル素線本数12であるときは、12で処理を終了させる（負荷容量をシートから取得した時のループは、最初が12になっていないので、ここで調整）
                        if (numberOfWires < C_CABLE_MAX_WIRES_NUMBER)
                        {

                            //許容電流容量算出
                            currentCarryingCapacity = ClsCalculation.CalcAllowableCurrentCarryingCapacity(ratedCurrent, 
                                                                                                          cableReductionFactor, 
                                                                                                          materialReductionFactor, 
                                                                                                          C_CABLE_MAX_WIRES_NUMBER.ToString());

                            //GetCableSectionalArea（セットする値）を使用して、ケーブル断面積を再取得
                            bIsSuccessProc = GetCableSectionalArea(cableInfo, numberOfPoles, currentCarryingCapacity.ToString(), out sectionalAreaList);
                            // sectionalAreaList has now been replaced by the list for the maximum
                            // wire count, while an unlocked SectionArea was set from the smaller
                            // count's list. A database failure in this second query aborts the
                            // whole selection.
                            if (!bIsSuccessProc)
                            {
                                return bIsSuccessProc;
                            }
                        }

                        //ケーブル断面積（直下のケーブル）、ケーブル素線本数（直下のケーブル）のどちらも行ロック
                        if (this.CheckLocked(cableInfo, "CROSSSECTIONAREA"))
                        {
                            // 直下のケーブルと素線本数が選択条件に一致していない場合はアラートを表示
                            if (!sectionalAreaList.Contains(cableInfo.SectionArea))
                            {
                                // The locked cross-section is not a candidate. After the alert,
                                // the total area is recomputed from the locked values and the
                                // method returns without storing the lists or refreshing the
                                // property alert.
                                AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, cableInfo.ParentModule.DispName, cableInfo.DispName, WarnId.ID1902035);
                                bIsSuccessProc = UpdatePhaseCableTotalSectionalArea(cableInfo);
                                return bIsSuccessProc;
                            }
                            else
                            {
                                //断面積が一致した場合は素線本数を比較
                                var numberOfWiresList = new List<string>();
                                // The locked wire count is then checked against the list from
                                // GetWiresNumberList, and a false result from that call ends the
                                // selection immediately.
                                bIsSuccessProc = GetWiresNumberList(cableInfo, out numberOfWiresList);
                                if (!bIsSuccessProc)
                                {
                                    return bIsSuccessProc;
                                }
                                if (!numberOfWiresList.Contains(cableInfo.NumberOfWires))
                                {
                                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, cableInfo.ParentModule.DispName, cableInfo.DispName, WarnId.ID1902035);
                                    bIsSuccessProc = UpdatePhaseCableTotalSectionalArea(cableInfo);
                                    return bIsSuccessProc;
                                }

                                // Both locked values match, so both candidate lists are stored for
                                // the cable.
                                cableInfo.SectionAreaList = sectionalAreaList;
                                cableInfo.NumberOfWiresList = numberOfWiresList;
                            }
                        }
                        else
                        {
                            // For an unlocked cable, NumberOfWiresList was already set from
                            // MakeWiresNumberList above; only the cross-section list is stored
                            // here.
                            cableInfo.SectionAreaList = sectionalAreaList;
                        }

                        // 行対象があるのでループ途中でもブレイクする
                        break;
                    }

                }
                
                // ケーブル選定した結果、sectionalAreaListが0の場合（データなし）
                if (sectionalAreaList.Count == 0)
                {
                    // 行対象データがない場合は、最大素線数でもNGなのでアラートを出す。
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, cableInfo.ParentModule.DispName, cableInfo.DispName, WarnId.ID1902020);
                    // Reached when no wire count up to the maximum produced rows. It is also
                    // reached when an unlocked cable's second query at the maximum count returned
                    // none. The alert is raised but the result is forced to true, so selection of
                    // other cables continues.
                    bIsSuccessProc = true;

                    // 断面積を0とする
                    if (!cableInfo.CheckLocked("CROSSSECTIONAREA"))
                    {
                        // 断面積及び素線本数が固定設定でない場合は、0をセットする
                        sectionalAreaList.Add("0");
                        // An unlocked cable gets the placeholder cross-section "0" with one wire
                        // and single-entry lists, so its total area computes from these values.
                        cableInfo.SectionArea = sectionalAreaList.FirstOrDefault();
                        cableInfo.SectionAreaList = sectionalAreaList;
                        cableInfo.NumberOfWiresList = new List<string>();
                        cableInfo.NumberOfWiresList.Add(1.ToString());
                        cableInfo.NumberOfWires = 1.ToString();
                    }
                    else
                    {
                        // 固定で設定されている場合は、固定値が選定結果に含まれているかをチェックして、含まれていない場合は注意喚起を表示
                        if (!sectionalAreaList.Contains(cableInfo.SectionArea) || !cableInfo.NumberOfWires.Equals(1.ToString()))
                        {
                            // In this branch a locked cable's sectionalAreaList is still empty, so
                            // Contains is false and the alert is raised whatever the locked values
                            // are.
                            AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, cableInfo.ParentModule.DispName, cableInfo.DispName, WarnId.ID1902035);
                        }
                    }
                }

                // Recomputes the total from whatever SectionArea and NumberOfWires hold now,
                // whether they were chosen, locked or the placeholder.
                bIsSuccessProc = UpdatePhaseCableTotalSectionalArea(cableInfo);
            }
            // The cross-section property alert is refreshed only on paths that reach the end;
            // every early return above skips it.
            cableInfo.UpdateAlertWithResult(cableInfo.CheckSectionArea, E_PROPERTY_ALERT_KIND.E_CROSS_SECTION_AREA_ALERT);
            return bIsSuccessProc;
        }

        /// <summary>
        /// 垂直母線からの接続モジュールを対象とした、母線断面積の選定処理
        /// 負荷電流を満足する母線サイズを選定する。
        /// </summary>
        /// <param name="moduleInfo">垂直母線モジュール情報</param>
        private bool SelectionCrossSectionalAreaOfConductorV(ClsModuleInfo moduleInfo)
        {
            // Works only on feeder modules whose SubType is "VERTICAL_CONDUCTOR"; a null or other
            // module returns success without changes.
            bool bIsSuccessProc = true;
            decimal loadCurrent = decimal.Zero;
            string ratedCurrent = string.Empty;

            // フィーダモジュールの垂直母線以外の場合、何もしない
            if (moduleInfo == null ||
                moduleInfo.Type != E_MODULE_TYPES.E_FEEDER ||
                moduleInfo.SubType != "VERTICAL_CONDUCTOR")
            {
                return bIsSuccessProc;
            }

            // 下位モジュールの全負荷容量を加算
            bIsSuccessProc = GetFeederLoadCurrent(moduleInfo, out loadCurrent);
            if (!bIsSuccessProc)
            {
                return bIsSuccessProc;
            }
            // The summed feeder load current serves as both the rated current string and the load
            // current. The vertical feeder path takes these two values from its breaker instead.
            ratedCurrent = loadCurrent.ToString();

            bIsSuccessProc = SetCrossSectionalArea(moduleInfo, ratedCurrent, loadCurrent);

            return bIsSuccessProc;
        }

        /// <summary>
        /// 垂直フィーダモジュールを対象とした、断面積の選定処理
        /// </summary>
        /// <param name="moduleInfo">垂直モジュール情報</param>
        private bool SelectionCrossSectionalAreaOfFeederV(ClsModuleInfo moduleInfo)
        {
            // Works only on feeder modules whose SubType is "VERTICAL"; both current values are
            // taken from the module's breaker.
            bool bIsSuccessProc = true;
            decimal loadCurrent = decimal.Zero;
            string ratedCurrent = string.Empty;
            string numberOfPoles = string.Empty;

            if (moduleInfo == null ||
                moduleInfo.Type != E_MODULE_TYPES.E_FEEDER ||
                moduleInfo.SubType != "VERTICAL")
            {
                return bIsSuccessProc;
            }

            // The last breaker in the module's device order is used. A module without one returns
            // success with no cable sized.
            var breaker = moduleInfo.GetDevices(E_DEVICE_TYPES.E_BREAKER).LastOrDefault() as ClsBreakerInfo;

            if (breaker == null)
            {
                return bIsSuccessProc;
            }
            loadCurrent = Convert.ToDecimal(breaker.LoadCurrent);

            ratedCurrent = breaker.RatedCurrent;

            // The breaker's RatedCurrent drives the size lookups, while LoadCurrent is only stored
            // on each cable.
            bIsSuccessProc = SetCrossSectionalArea(moduleInfo, ratedCurrent, loadCurrent);

            return bIsSuccessProc;
        }

        /// <summary>
        /// Applies the given currents to every low-voltage cable device of the module in turn. Each
        /// cable's LoadCurrent is stored as a double, and the pole count is chosen by the module
        /// subtype. Each cable is then sent to the selector for its CableType, and the loop stops
        /// at the first false result, leaving later cables unprocessed.
        /// </summary>
        private bool SetCrossSectionalArea(ClsModuleInfo moduleInfo, string ratedCurrent, decimal loadCurrent)
        {
            bool bIsSuccessProc = true;
            string numberOfPoles = string.Empty;

            if (moduleInfo == null)
            {
                return bIsSuccessProc;
            }

            foreach (ClsDeviceInfo device in moduleInfo.GetDevices(E_DEVICE_TYPES.E_LV_CABLE))
            {
                ClsLVCableInfo cableInfo = device as ClsLVCableInfo;
                if (cableInfo == null)
                {
                    continue;
                }
                // The load current is stored on every cable before dispatch, even one whose
                // CableType matches no selector.
                cableInfo.LoadCurrent = decimal.ToDouble(loadCurrent);

                // 垂直母線も垂直の場合もあるので、サブタイプで判定
                if (moduleInfo.SubType == "VERTICAL_CONDUCTOR")
                {
                    // 係留容量算定・母線断面積が「垂直母線の事項」に当てはまるため、接地システム毎数
                    numberOfPoles = cableInfo.NumberOfPolesBySystemEarthing;
                }
                else
                {
                    // 係留容量算定・母線断面積が「垂直母線の事項」に当てはまらないため、ブレーカー接続毎の回路数
                    numberOfPoles = cableInfo.NumberOfPolesByConnectBreaker;
                }

                // CableType values other than "0", "1" and "2" are skipped and leave the result
                // true. Each selector also re-checks its own type before doing anything.
                switch (cableInfo.CableType)
                {
                     //ケーブル断面積選定
                    case "0":

                        bIsSuccessProc = SetCableSectionalArea(cableInfo, ratedCurrent, numberOfPoles);
                        break;

                    //母線断面積選定
                    case "1":

                        bIsSuccessProc = SetBusbarSize(cableInfo, ratedCurrent);
                        break;

                    //バスダクト容量選定
                    case "2":

                        bIsSuccessProc = SetBusductSize(cableInfo);
                        break;

                    default:
                        break;
                }

                if (!bIsSuccessProc)
                {
                    break;
                }
            }

            return bIsSuccessProc;
        }

        /// <summary>
        /// 素線本数のリストを（本数以上の）の値で作成
        /// </summary>
        /// <param name="wiresNumber"></param>
        private List<string> MakeWiresNumberList(int wiresNumber)
        {
            // Builds the wire counts from wiresNumber up to the maximum as strings. For example, 3
            // gives "3", "4" and so on up to the maximum. A start above the maximum gives an empty
            // list.
            List<string> numberOfWiresList = new List<string>();
            for (int index = wiresNumber; index <= C_CABLE_MAX_WIRES_NUMBER; index++)
            {
                numberOfWiresList.Add(index.ToString());
            }
            return numberOfWiresList;
        }

        /// <summary>
        /// ロックチェック処理
        /// 対象プロパティがロックされているかを判定
        /// </summary>
        /// <param name="deviceInfo">デバイス情報インスタンス</param>
        /// <param name="id">プロパティID</param>
        private bool CheckLocked(ClsDeviceInfo deviceInfo, string id)
        {
            // A property ID that does not exist on the device counts as unlocked. If several
            // properties share the ID, the first one decides.
            bool isLocked = false;

            ClsPropertyInfo property = deviceInfo.Properties.Find(info => info.ID == id);
            if (property != null)
            {
                isLocked = property.Locked;
            }

            return isLocked;
        }

        /// <summary>
        /// ケーブル低減係数取得処理
        /// </summary>
        /// <param name="cableInfo">ケーブル情報オブジェクト</param>
        /// <param name="reductionFactor">低減係数</param>
        /// <returns>処理結果</returns>
        private bool GetCableReductionFactor(ClsLVCableInfo cableInfo, out string reductionFactor)
        {
            bool bIsSuccessProc = true;
            reductionFactor = "1";

            // ケーブルのみ実施
            if (cableInfo.CableType != "0")
            {
                return bIsSuccessProc;
            }

            // Keyed on the cable's installation number, tray count and circuit count.
            var result = mDataController.GetCableReductionFactor(cableInfo.InstallationNumber,
                                                                 cableInfo.NumberOfTrays,
                                                                 cableInfo.NumberOfCircuits,
                                                                 out reductionFactor);

            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, WarnId.ID1902013, result.Message);
                    bIsSuccessProc = false;
                    break;

                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    // A missing row falls back to "1" without any alert, unlike the material and
                    // busbar factor lookups.
                    reductionFactor = "1";
                    break;
            }

            return bIsSuccessProc;
        }

        /// <summary>
        /// 材料低減係数取得処理
        /// </summary>
        /// <param name="cableInfo">ケーブル情報オブジェクト</param>
        /// <param name="materialReductionFactor">材料低減係数</param>
        /// <returns>処理結果</returns>
        private bool GetMaterialReductionFactor(ClsLVCableInfo cableInfo, out string materialReductionFactor)
        {
            bool bIsSuccessProc = true;
            materialReductionFactor = "1";

            // ケーブルのみ実施
            if (cableInfo.CableType != "0")
            {
                return bIsSuccessProc;
            }

            // Keyed on the cable's ambient temperature and insulation. A missing row raises a
            // per-cable alert without the result message.
            var result = mDataController.GetMaterialReductionFactor(cableInfo.AmbientTemperature,
                                                                    cableInfo.Insulation,
                                                                    out materialReductionFactor);

            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, WarnId.ID1902013, result.Message);
                    bIsSuccessProc = false;
                    break;

                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, cableInfo.ParentModule.DispName, cableInfo.DispName, WarnId.ID1902021);
                    materialReductionFactor = "1";
                    break;
            }

            return bIsSuccessProc;
        }

        /// <summary>
        /// ケーブル断面積取得処理
        /// </summary>
        /// <param name="cableInfo">ケーブル情報オブジェクト</param>
        /// <param name="circuitType">回路方法</param>
        /// <param name="capacity">容量</param>
        /// <param name="sectionalAreaList">断面積リスト</param>
        /// <returns>処理結果</returns>
        private bool GetCableSectionalArea(ClsLVCableInfo cableInfo, string circuitType, string capacity, out List<string> sectionalAreaList)
        {
            bool bIsSuccessProc = true;
            sectionalAreaList = new List<string>();

            // ケーブルのみ実施
            if (cableInfo.CableType != "0")
            {
                return bIsSuccessProc;
            }

            // circuitType receives the pole count chosen in SetCrossSectionalArea, and capacity is
            // the derated current for the wire count being tried.
            var result = mDataController.GetCableSectionalArea(cableInfo.InstallationNumber,
                                                               cableInfo.ConductorMaterialOfPhase,
                                                               cableInfo.Insulation,
                                                               cableInfo.LiveConductors,
                                                               circuitType,
                                                               cableInfo.PlacementCondition1,
                                                               cableInfo.PlacementCondition2,
                                                               capacity, 
                                                               out sectionalAreaList);

            // Returning true for a missing row is what lets the wire-count loop in
            // SetCableSectionalArea try the next count.
            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, WarnId.ID1902013, result.Message);
                    bIsSuccessProc = false;
                    break;

                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                    // 行対象データがないのは通常事象
                    break;
            }

            return bIsSuccessProc;
        }

        /// <summary>
        /// Recomputes PhaseCableTotalSectionalArea from the size fields already on the cable.
        /// IsLVCable, IsBusbar and IsBusduct are tested in that order and the first match wins. A
        /// null cable, or one matching none of these, returns true with the value unchanged.
        /// </summary>
        private bool UpdatePhaseCableTotalSectionalArea(ClsLVCableInfo cableInfo)
        {
            bool bIsSuccessProc = true;

            if (cableInfo == null)
            {
                return bIsSuccessProc;
            }

            // ケーブルの場合は断面積 × 素線数
            if (cableInfo.IsLVCable)
            {
                // CalcTotalSectionalArea combines the SectionArea and NumberOfWires strings, so
                // the placeholder "0" with one wire yields the value for a zero section.
                cableInfo.PhaseCableTotalSectionalArea = ClsCalculation.CalcTotalSectionalArea(cableInfo.SectionArea, cableInfo.NumberOfWires);
                return bIsSuccessProc;
            }

            // 母線の場合は対象5号（グループ係数参照）
            if (cableInfo.IsBusbar)
            {
                List<ClsBusbarSizeInfo> busbarSizeInfo = null;
                var result = mDataController.GetBusbarSizeOfSectionalArea(cableInfo.BusbarSize, 
                                                                          cableInfo.ConductorMaterialOfPhase, 
                                                                          out busbarSizeInfo);
                switch (result.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        // Only the first returned row is used. A missing row leaves the previous
                        // value, which SetBusbarSize has already reset to zero.
                        if (busbarSizeInfo.FirstOrDefault() != null)
                        {
                            cableInfo.PhaseCableTotalSectionalArea = busbarSizeInfo.FirstOrDefault().SectionalArea;
                        }
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, WarnId.ID1902013, result.Message);
                        bIsSuccessProc = false;
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        break;
                }
                return bIsSuccessProc;
            }

            // バスダクトの場合は対象7号（グループ係数参照）
            if (cableInfo.IsBusduct)
            {
                // Same as the busbar case, but keyed on BusductSize and the busduct size table.
                List<ClsBusductSizeInfo> busductSizeInfo = null;
                var result = mDataController.GetBusductSizeOfSectionalArea(cableInfo.BusductSize, 
                                                                           cableInfo.ConductorMaterialOfPhase, 
                                                                           out busductSizeInfo);
                switch (result.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        if (busductSizeInfo.FirstOrDefault() != null)
                        {
                            cableInfo.PhaseCableTotalSectionalArea = busductSizeInfo.FirstOrDefault().SectionalArea;
                        }
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, WarnId.ID1902013, result.Message);
                        bIsSuccessProc = false;
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        break;
                }
                return bIsSuccessProc;
            }

            return bIsSuccessProc;
        }        

        /// <summary>
        /// 全系統対象の、中性線ケーブル断面積の選定処理
        /// </summary>
        private bool SelectionCrossSectionalAreaOfNeutralCable()
        {
            bool bIsSuccessProc = true;

            // A new rule object is built on every call from the shared data controller and project
            // info. The rule's own Execute does the selection across the whole system.
            ISelectionRule neutralCableSelectionRule = new ClsSelectNeutralCableRule(mDataController, mNewProjectInfo);
            var ret = neutralCableSelectionRule.Execute();

            // 選定処理名のアラートを生成
            var resultList = neutralCableSelectionRule.GetErrorList();
            // Errors are turned into alerts before the result is checked, so they are shown even
            // when the rule fails.
            this.AddSelectionExecuteAlert(resultList);

            if (ret.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                bIsSuccessProc = false;
            }
            return bIsSuccessProc;
        }

        /// <summary>
        /// 各デバイスにおける電動機寄与に係る皮相電力をダウンさせて、
        /// 変圧器の寄与率を算出する
        /// </summary>
        private bool CalcMotorContributionCoefficient()
        {
            // Runs in two passes whose order matters. The first pass clears every motor's
            // ApparentPower and fills it only for motors flagged for contribution. The second pass
            // sums those values below each transformer's parent module and sets the transformer's
            // coefficient.
            bool bIsSuccessProc = true;
            //変圧器容量
            string capasity = string.Empty;
            //電動機容量
            decimal totalApparentPower = new Decimal();
            //基準容量
            decimal criteriaCapasity = new Decimal();
            //寄与率
            decimal contributionCoefficient = new Decimal();
            var powerFactor = string.Empty;
            var efficiency = string.Empty;

            // The same system-wide power factor and efficiency are used for every motor.
            powerFactor = mDataController.SystemSettings.PowerFactor.ToString();
            efficiency = mDataController.SystemSettings.Efficiency.ToString();
            
            // 電動機寄与に必要な場合、ここで皮相電力をダウンさせる
            foreach (ClsDeviceInfo it in mModelMapEx.GetDevices(E_DEVICE_TYPES.E_MOTOR))
            {
                ClsMotorInfo motorInfo = it as ClsMotorInfo;
                if (motorInfo != null)
                {
                    // 一旦空白にする
                    motorInfo.ApparentPower = string.Empty;

                    if (motorInfo.IsNecessityOfCalcForContribution)
                    {
                        var apparentPow = ClsCalculation.CalcMotorApparentPower(motorInfo.PowerOutput, 
                                                                                powerFactor, 
                                                                                efficiency);

                        motorInfo.ApparentPower = apparentPow.ToString();
                    }
                }
            }

            // 各モジュール（フィーダ以下、変圧器）にて、電動機寄与を参照し算出
            foreach (ClsDeviceInfo it in mModelMapEx.GetDevices(E_DEVICE_TYPES.E_TRANSFORMER))
            {
                ClsTransformerInfo trans = it as ClsTransformerInfo;
                if (trans != null)
                {
                    capasity = trans.Capacity;
                                        
                    // The sum covers motor modules anywhere below the transformer's parent module,
                    // descending through feeder modules.
                    totalApparentPower = GetMotorTotalApparentPower(trans.ParentModule);

                    // 2019/01/17
                    // EXCEL仕様：(基準容量)*(25%) [VA] < 電動機皮相電力（定格、効率考慮、総和）
                    // → (基準容量)*(25%) ≧ 電動機皮相電力（定格、効率考慮、総和）
                    //   の場合、出力上、寄与率を「1」とする必要あり
                    criteriaCapasity = (0.25M) * ClsCalculation.ToDecimal(capasity);

                    // (基準容量)*(25%) < 電動機皮相電力（定格、効率考慮、総和）の場合
                    if (criteriaCapasity < totalApparentPower)
                    {
                        contributionCoefficient = ClsCalculation.CalcMotorContributionCoefficient(capasity,
                                                                                                  totalApparentPower.ToString());
                        trans.ContributionCoefficient = contributionCoefficient.ToString();
                    }
                    else
                    {
                        trans.ContributionCoefficient = 1.ToString();
                    }
                }
            }
            return bIsSuccessProc; 
        }

        /// <summary>
        /// Sums ApparentPower over the modules reached from moduleInfo, recursing into feeder
        /// modules. A motor module adds its motor device's value only when that motor is flagged
        /// for contribution. All other module types add nothing, so the result is zero when nothing
        /// qualifies.
        /// </summary>
        private decimal GetMotorTotalApparentPower(ClsModuleInfo moduleInfo)
        {
            decimal totalApparentPower = new Decimal();
            decimal motorApparentPower = new Decimal();

            // 再帰で抜きながら、電動機を全取得＋算出
            // Verticalモジュール以下も全て対象とのこと
            foreach (var subModuleUnderVertical in moduleInfo.GetDestModulesWithoutCC())
            {
                var moduleType = subModuleUnderVertical.Type;
                switch (moduleType)
                {
                    case E_MODULE_TYPES.E_FEEDER: // フィーダモジュールの場合
                        motorApparentPower = GetMotorTotalApparentPower(subModuleUnderVertical);
                        totalApparentPower = decimal.Add(totalApparentPower, motorApparentPower);
                        break;

                    case E_MODULE_TYPES.E_MOTOR: // モータモジュールの場合
                        ClsMotorInfo motor = (subModuleUnderVertical.GetDevice(E_DEVICE_TYPES.E_MOTOR)) as ClsMotorInfo;

                        // 寄与考慮しない場合は、計算しない
                        if (motor != null && motor.IsNecessityOfCalcForContribution)
                        {
                            // ApparentPower was set as a string in the first pass of
                            // CalcMotorContributionCoefficient and is parsed back with
                            // ClsCalculation.ToDecimal.
                            motorApparentPower = ClsCalculation.ToDecimal(motor.ApparentPower);
                            totalApparentPower = decimal.Add(totalApparentPower, motorApparentPower);
                        }
                        break;
                    default:
                        break;
                }
            }

            return totalApparentPower;
        }
    }
}
