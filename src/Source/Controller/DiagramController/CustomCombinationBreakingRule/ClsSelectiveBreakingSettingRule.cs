/*
 * Sets up selective breaking between one main breaker and its branch breakers. Execute runs only
 * when project info was given. It calls SetSelectiveBreaking, which first checks the combination:
 * exactly one main breaker, electronic, and at least one branch. For each branch it then looks up
 * a selective breaking capacity through the data controller. When the database has no entry, it
 * computes the value from the main breaker's instantaneous trip settings instead, filling in
 * missing relay settings from curve-parameter initial values first. Problems go into the inherited
 * mErrorInfoList as diagram action results, and the overall outcome is kept in mRetVal.
 */
#region Namespace
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram;

#endregion

namespace TelroVia.Source.Controller.DiagramController.CustomCombinationBreakingRule
{
    /// <summary>
    /// 選択遮断設定するクラス
    /// </summary>
    public class ClsSelectiveBreakingSettingRule : ClsDiagramActionRule
    {
        #region Fields
        /// <summary>
        /// Source of every database lookup in this class: selective breaking capacities and curve
        /// parameters.
        /// </summary>
        ClsDataController mDataController;
        ClsProject mProjectInfo;
        /// <summary>
        /// Private copy of the device keys made in the constructor; Execute always works on this
        /// copy.
        /// </summary>
        List<string> mDeviceKeyList;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="dataController">
        /// データコントローラー
        /// </param>
        /// <param name="projectInfo">
        /// プロジェクト情報
        /// </param>
        /// <param name="deviceKeyList">
        /// 遮断器の末端デバイスキーリスト
        /// </param>
        public ClsSelectiveBreakingSettingRule(ClsDataController dataController, ClsProject projectInfo, List<String> deviceKeyList)
        {
            mDataController = dataController;
            mProjectInfo = projectInfo;

            // A null project leaves mModelMapEx unset rather than reading ModuleMap from null;
            // Execute returns early in that same case.
            if (null != mProjectInfo)
            {
                mModelMapEx = new ClsModuleMapEx (mProjectInfo.ModuleMap);
            }

            // Copied, so later changes to the caller's list do not affect this rule; a null
            // deviceKeyList makes the List constructor throw ArgumentNullException.
            mDeviceKeyList = new List<string>(deviceKeyList);
        }
        #endregion

        #region Methods
        /// <summary>
        /// 継承：実行
        /// </summary>
        /// <returns>Result</returns>
        public override ClsResult Execute()
        {
            // With no project, mRetVal is returned as it stands and no error entry is added.
            if (null == mProjectInfo)
            {
                return mRetVal;
            }

            // Stored in mRetVal as well as returned, so the outcome can also be read from the
            // field after Execute.
            mRetVal = this.SetSelectiveBreaking(mDeviceKeyList);

            return mRetVal;
        }

        /// <summary>
        /// 選択遮断設定
        /// </summary>
        /// <param name="deviceKeyList">遮断器の末端デバイスキーリスト</param>
        /// <returns>Result</returns>
        ClsResult SetSelectiveBreaking(List<string> deviceKeyList)
        {
            ClsResult retVal = new ClsResult();
            // Holds the outcome of the latest lookup inside the loop; the rejection entry at the
            // top of the loop reports its Message, which is this fresh result's Message on the
            // first branch.
            ClsResult errorResult = new ClsResult();

            ClsBreakerInfo mainBreaker;
            List<ClsBreakerInfo> branchBreakerList;

            // mainBreaker and branchBreakerList can be relied on only when this returns success;
            // otherwise mainBreaker may be null, so the method returns at once.
            retVal = this.CheckCombinationForSelectiveBreaking(deviceKeyList, out mainBreaker, out branchBreakerList);

            if (ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS != retVal.Result)
            {
                return retVal;
            }

            // One supplied voltage, taken from the main breaker, is the lookup key for every
            // branch pairing.
            string suppliedVoltage = mainBreaker.GetSuppliedVoltage();

            // Branches are handled one by one; a skipped branch does not stop the loop, but a
            // failed capacity lookup does.
            foreach (var branch in branchBreakerList)
            {
                // すでに最初でデバイスされたデバイスが選択され、
                // 今のデバイスが違うメインブレーカーと関連された場合、NGにする。
                if (!string.IsNullOrEmpty(branch.SelectiveMainBreakerDeviceKey)
                    && !branch.SelectiveMainBreakerDeviceKey.Equals(mainBreaker.DeviceKey))
                {
                    // A branch already linked to a different main breaker is reported against its
                    // own device key and skipped without changing its settings.
                    mErrorInfoList.Add(new ClsDiagramActionResult()
                        {
                            Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_SELECTIVE_CONFIGURED,
                            TargetDeviceKey = branch.DeviceKey,
                            MessageArgument = new string[] { errorResult.Message }
                        });

                    // This code stays in retVal. A later successful branch does not reset it, so
                    // the method reports invalid parameter even if other branches were set, unless
                    // a later failure replaces retVal entirely.
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                    continue;
                }

                string branchBreakingCapacity;
                string branchBreakingCapacityForInst;

                // Two capacities come back for the main/branch model pairing: the normal one and
                // one for the instantaneous setting.
                errorResult = mDataController.GetSelecviteBreakingCapacity(suppliedVoltage,
                        mainBreaker.ModelName,
                        mainBreaker.BreakingCapacity,
                        branch.ModelName,
                        branch.BreakingCapacity,
                        out branchBreakingCapacity,
                        out branchBreakingCapacityForInst);

                switch (errorResult.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        // instMcrがありの場合、
                        // 遮断容量がInstantaneous用になる

                        string instMcrSetting;
                        // errorResult is replaced by the InstMcr lookup's result. If that lookup
                        // fails, the branch is not set and the loop ends at the break below, even
                        // though a capacity was found.
                        errorResult = GetBreakingInstMcrSetting(mainBreaker, out instMcrSetting);

                        // For example, an InstMcr setting of "1" switches to
                        // branchBreakingCapacityForInst; "0" or an empty string keeps the normal
                        // capacity.
                        if (ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS == errorResult.Result
                            && "1".Equals(instMcrSetting))
                        {
                            branchBreakingCapacity = branchBreakingCapacityForInst;
                        }
                        
                        break;
                    // No database entry for the pairing: the capacity is computed from the main
                    // breaker's instantaneous current settings, and that computation's result
                    // decides whether the branch is set.
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        // 選択遮断容量を取得できなかった場合、
                        // Breaker Capacityを使う
                        errorResult = this.GetSelectiveBreakingInstCurrent(mainBreaker, out branchBreakingCapacity);
                        break;
                    default:
                        // Any other code is logged as a database access failure with no device
                        // key. errorResult stays non-success, so the loop ends below.
                        mErrorInfoList.Add(new ClsDiagramActionResult()
                        {
                            Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE,
                            TargetDeviceKey = string.Empty,
                            MessageArgument = new string[] { errorResult.Message }
                        });
                        break;
                }

                // Settings are written only on success, so a branch is never left half-configured.
                if (ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS == errorResult.Result)
                {
                    // Both breakers receive the same main, branch and capacity triple; the main
                    // breaker is updated once per successful branch, so it ends up holding the
                    // last branch's pairing if SetSelectiveBreakingInfo overwrites.
                    mainBreaker.SetSelectiveBreakingInfo(mainBreaker, branch, branchBreakingCapacity);
                    branch.SetSelectiveBreakingInfo(mainBreaker, branch, branchBreakingCapacity);
                }
                else
                {
                    // 選択遮断容量とパラメーター情報が取得できない場合は、エラー出ながら終了
                    retVal = errorResult;
                    // Stops the remaining branches; branches already set keep their settings, and
                    // the failing lookup's result becomes the return value.
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 選択遮断設定チェック
        /// </summary>
        /// <param name="deviceKeyList">遮断器の末端デバイスキーリスト</param>
        /// <param name="mainBreaker">本遮断器情報</param>
        /// <param name="branchBreakerList">分岐遮断器リスト</param>
        /// <returns>Result</returns>
        ClsResult CheckCombinationForSelectiveBreaking(
            List<string> deviceKeyList,
            out ClsBreakerInfo mainBreaker,
            out List<ClsBreakerInfo> branchBreakerList)
        {
            ClsResult retVal = new ClsResult();
            // Stays null unless exactly one main breaker candidate is found.
            mainBreaker = null;

            List<ClsBreakerInfo> childList;
            // Splits the keys into main breaker candidates (childList) and branch breakers
            // (branchBreakerList).
            DivideCombinationBreakerList(deviceKeyList, out childList, out branchBreakerList);

            // レベル1ブレーカーは1台にしてくだざい。
            if (1 != childList.Count)
            {
                // Zero candidates and two or more are treated the same: one error entry with no
                // device key.
                mErrorInfoList.Add(new ClsDiagramActionResult()
                {
                    Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_SELECTION_BREAKER,
                    TargetDeviceKey = string.Empty,
                    MessageArgument = new string[] { string.Empty }
                });

                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
            }
            else
            {
                // The count is exactly 1 here, so this is the single candidate and not null.
                mainBreaker = childList.FirstOrDefault();

                // メインブレーカーは電子式以外はNG
                if (false == mainBreaker.IsElectronicType)
                {
                    mErrorInfoList.Add(new ClsDiagramActionResult()
                    {
                        Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_BREAKER_KIND,
                        TargetDeviceKey = mainBreaker.DeviceKey,
                        MessageArgument = new string[] { string.Empty }
                    });

                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                }
                // ブレーカーリストにレベル2ブレーカーが存在しない場合不可です。
                else if (0 == branchBreakerList.Count)
                {
                    // A main breaker without any branch has nothing to pair with.
                    mErrorInfoList.Add(new ClsDiagramActionResult()
                    {
                        Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_SELECTION_BREAKER,
                        TargetDeviceKey = string.Empty,
                        MessageArgument = new string[] { string.Empty }
                    });

                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                }
            }

            // The else-if chain adds at most one error entry per call.
            return retVal;
        }

        /// <summary>
        /// 瞬時保護素子の設定からSelective breaking Capacityを取得する。
        /// </summary>
        /// <param name="breakerInfo">
        /// デバイス情報
        /// </param>
        /// <param name="breakingCapacity">
        /// 取得するSelective breaking Capacity
        /// </param>
        /// <returns>処理結果</returns>
        ClsResult GetSelectiveBreakingInstCurrent(ClsBreakerInfo breakerInfo, out string breakingCapacity)
        {
            ClsResult retVal = new ClsResult();
            decimal instantaneous = 0;
            breakingCapacity = string.Empty;

            // 遮断器テーブルから保存されてある曲線パラメータ情報を取得する
            ClsCurveParameterInfo curveParamInfo;
            // Curve parameters are keyed by model name and tripping relay type; they supply both
            // the accuracy factor used below and the default relay settings.
            retVal = mDataController.GetCurveParam(breakerInfo.ModelName, breakerInfo.TrippingRelay, out curveParamInfo);
            if (ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS != retVal.Result)
            {
                // Only the not-found case names the breaker's device key; all other failures are
                // logged as database access failures.
                switch (retVal.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                        mErrorInfoList.Add(new ClsDiagramActionResult()
                            {
                                Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE,
                                TargetDeviceKey = string.Empty,
                                MessageArgument = new string[] { retVal.Message }
                            });
                        break;
                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        mErrorInfoList.Add(new ClsDiagramActionResult()
                            {
                                Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_GET_PARAMETER_DATA,
                                TargetDeviceKey = breakerInfo.DeviceKey,
                                MessageArgument = new string[] { retVal.Message }
                            });
                        break;
                    default:
                        mErrorInfoList.Add(new ClsDiagramActionResult()
                            {
                                Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE,
                                TargetDeviceKey = string.Empty,
                                MessageArgument = new string[] { retVal.Message }
                            });
                        break;
                }

                // On failure breakingCapacity stays an empty string and the lookup's code is
                // returned.
                return retVal;
            }

            // Defaults are filled in only when the breaker has no relay settings, so existing
            // settings are kept. The breaker object itself is changed, so the defaults remain on
            // it afterwards.
            if (null == breakerInfo.RelayInfo
                || 0 == breakerInfo.RelayInfo.Properties.Count)
            {
                this.InitialChartParameter(breakerInfo, curveParamInfo);
            }

            // Each case computes base current × Ii × InstantaneousCurrentIiMinAccuracy. If the
            // relay info is not the expected type, the cast gives null and the value stays 0.
            switch (breakerInfo.TrippingRelay)
            {
                case "WS":
                    ClsRelayInfoForWS forWS = breakerInfo.RelayInfo as ClsRelayInfoForWS;
                    if (null != forWS)
                    {
                        instantaneous = (ClsCalculation.ToDecimal(forWS.In) * ClsCalculation.ToDecimal(forWS.Ii)) * Convert.ToDecimal(curveParamInfo.InstantaneousCurrentIiMinAccuracy);
                    }

                    break;

                case "WM":
                    ClsRelayInfoForWM forWM = breakerInfo.RelayInfo as ClsRelayInfoForWM;
                    if (null != forWM)
                    {
                        instantaneous = (ClsCalculation.ToDecimal(forWM.In) * ClsCalculation.ToDecimal(forWM.Ii)) * Convert.ToDecimal(curveParamInfo.InstantaneousCurrentIiMinAccuracy);
                    }

                    break;

                case "WB":
                    ClsRelayInfoForWB forWB = breakerInfo.RelayInfo as ClsRelayInfoForWB;
                    if (null != forWB)
                    {
                        instantaneous = (ClsCalculation.ToDecimal(forWB.In) * ClsCalculation.ToDecimal(forWB.Ii)) * Convert.ToDecimal(curveParamInfo.InstantaneousCurrentIiMinAccuracy);
                    }

                    break;

                case "WF":
                    ClsRelayInfoForWF forWF = breakerInfo.RelayInfo as ClsRelayInfoForWF;
                    if (null != forWF)
                    {
                        instantaneous = (ClsCalculation.ToDecimal(forWF.In) * ClsCalculation.ToDecimal(forWF.Ii)) * Convert.ToDecimal(curveParamInfo.InstantaneousCurrentIiMinAccuracy);
                    }

                    break;

                case "WS-V":
                    ClsRelayInfoForWSV forWSV = breakerInfo.RelayInfo as ClsRelayInfoForWSV;
                    if (null != forWSV)
                    {
                        // With InstIr14 "1" the base current is In; otherwise it is the breaker's
                        // CTRatedCurrent. Defaults from SetRelayInfoForWSV set InstIr14 to "0", so
                        // a freshly initialised WS-V breaker uses CTRatedCurrent.
                        if (forWSV.InstIr14.Equals("1"))
                        {
                            instantaneous = (ClsCalculation.ToDecimal(forWSV.In) * ClsCalculation.ToDecimal(forWSV.Ii)) * Convert.ToDecimal(curveParamInfo.InstantaneousCurrentIiMinAccuracy);
                        }
                        else
                        {
                            instantaneous = (ClsCalculation.ToDecimal(breakerInfo.CTRatedCurrent) * ClsCalculation.ToDecimal(forWSV.Ii)) * Convert.ToDecimal(curveParamInfo.InstantaneousCurrentIiMinAccuracy);
                        }
                    }

                    break;

                case "W&WS":
                    ClsRelayInfoForWWS forWWS = breakerInfo.RelayInfo as ClsRelayInfoForWWS;
                    if (null != forWWS)
                    {
                        // W&WS always uses CTRatedCurrent as the base current, never In.
                        instantaneous = (ClsCalculation.ToDecimal(breakerInfo.CTRatedCurrent) * ClsCalculation.ToDecimal(forWWS.Ii)) * Convert.ToDecimal(curveParamInfo.InstantaneousCurrentIiMinAccuracy);
                    }

                    break;

                case "VS1":
                    ClsRelayInfoForVS1 forVS1 = breakerInfo.RelayInfo as ClsRelayInfoForVS1;
                    if (null != forVS1)
                    {
                        instantaneous = (ClsCalculation.ToDecimal(forVS1.In) * ClsCalculation.ToDecimal(forVS1.Ii)) * Convert.ToDecimal(curveParamInfo.InstantaneousCurrentIiMinAccuracy);
                    }

                    break;
                // Any other relay type leaves instantaneous at 0, giving a capacity string of "0"
                // while still returning success.
                default:
                    break;
            }

            // Example: In "400", Ii "10" and accuracy 0.8 give 3200, and 3200 / 1000 is formatted
            // as "3.2". ToString uses the current culture's number format.
            breakingCapacity = (instantaneous / 1000).ToString();

            return retVal;
        }

        /// <summary>
        /// 曲線パラメータを初期値を入る
        /// </summary>
        /// <param name="breakerInfo">
        /// デバイス情報
        /// </param>
        /// <param name="curveParamInfo">
        /// 取得した曲線パラメータ
        /// </param>
        void InitialChartParameter(ClsBreakerInfo breakerInfo, ClsCurveParameterInfo curveParamInfo)
        {
            // Does nothing when either argument is null, so the caller's RelayInfo stays as it
            // was.
            if (null == breakerInfo || null == curveParamInfo)
            {
                return;
            }

            // A generic relay info object makes Properties readable before the check below.
            if (null == breakerInfo.RelayInfo)
            {
                breakerInfo.RelayInfo = new ClsRelayInfo();
            }

            // Properties that already hold values are never replaced.
            if (0 == breakerInfo.RelayInfo.Properties.Count)
            {
                // Electronic breakers get a relay-specific object filled from curve-parameter
                // initials. Other breakers get a mechanical object with In from RatedCurrent and a
                // fixed Ii of "13".
                if (true == breakerInfo.IsElectronicType)
                {
                    switch (breakerInfo.TrippingRelay)
                    {
                        case "WS":
                            this.SetRelayInfoForWS(breakerInfo, curveParamInfo);
                            break;

                        case "WM":
                            this.SetRelayInfoForWM(breakerInfo, curveParamInfo);
                            break;

                        case "WB":
                            this.SetRelayInfoForWB(breakerInfo, curveParamInfo);
                            break;

                        case "WF":
                            this.SetRelayInfoForWF(breakerInfo, curveParamInfo);
                            break;

                        case "WS-V":
                            this.SetRelayInfoForWSV(breakerInfo, curveParamInfo);
                            break;

                        case "W&WS":
                            this.SetRelayInfoForWWS(breakerInfo, curveParamInfo);
                            break;

                        case "VS1":
                            this.SetRelayInfoForVS1(breakerInfo, curveParamInfo);
                            break;

                        // An unknown tripping relay leaves the generic ClsRelayInfo in place.
                        default:
                            break;
                    }
                }
                else
                {
                    // 機械式はInstantaneousしかないので、電線式
                    breakerInfo.RelayInfo = new ClsRelayInfoForMechanical()
                    {
                        In = breakerInfo.RatedCurrent,
                        Ii = "13"
                    };
                }
            }
        }

        /// <summary>
        /// Instantaneous Current Ii Initial
        /// </summary>
        /// <param name="breakerInfo">デバイス情報</param>
        /// <param name="curveParamInfo">取得した曲線パラメータ</param>
        void SetRelayInfoForWS(ClsBreakerInfo breakerInfo, ClsCurveParameterInfo curveParamInfo)
        {
            // Replaces any existing RelayInfo with a new WS object. In comes from the breaker's
            // RatedCurrent and all other settings come from curve-parameter initial values.
            if (null != breakerInfo && null != curveParamInfo)
            {
                // I2t and InstMcr initials are converted with ToString because the relay info
                // stores settings as strings.
                breakerInfo.RelayInfo = new ClsRelayInfoForWS()
                {
                    In = breakerInfo.RatedCurrent,
                    Ir = curveParamInfo.RatedCurrentSettingIrInitial,
                    Iu = curveParamInfo.ContinuousEnergizingCurrentIuInitial,
                    Tl = curveParamInfo.LonglimitTimeTLInitial,
                    Isd = curveParamInfo.ShorttimeCurrentISDInitial,
                    I2t = curveParamInfo.InitialValueOfI2TSetting.ToString(),
                    Tsd = curveParamInfo.ShorttimelimitTSDInitial,
                    InstMcr = curveParamInfo.INSTMCRInitial.ToString(),
                    Ii = curveParamInfo.InstantaneousCurrentIiInitial,
                };
            }
        }
        /// <summary>
        /// Instantaneous Current Ii Initial
        /// </summary>
        /// <param name="breakerInfo">デバイス情報</param>
        /// <param name="curveParamInfo">取得した曲線パラメータ</param>
        void SetRelayInfoForWM(ClsBreakerInfo breakerInfo, ClsCurveParameterInfo curveParamInfo)
        {
            if (null != breakerInfo && null != curveParamInfo)
            {
                // WM uses a long-term current Il in place of the Ir and Iu settings that WS has.
                breakerInfo.RelayInfo = new ClsRelayInfoForWM()
                {
                    In = breakerInfo.RatedCurrent,
                    Il = curveParamInfo.LongtermCurrentILInitial,
                    Tl = curveParamInfo.LonglimitTimeTLInitial,
                    Isd = curveParamInfo.ShorttimeCurrentISDInitial,
                    I2t = curveParamInfo.InitialValueOfI2TSetting.ToString(),
                    Tsd = curveParamInfo.ShorttimelimitTSDInitial,
                    InstMcr = curveParamInfo.INSTMCRInitial.ToString(),
                    Ii = curveParamInfo.InstantaneousCurrentIiInitial,
                };
            }
        }

        /// <summary>
        /// Instantaneous Current Ii Initial
        /// </summary>
        /// <param name="breakerInfo">デバイス情報</param>
        /// <param name="curveParamInfo">取得した曲線パラメータ</param>
        void SetRelayInfoForWB(ClsBreakerInfo breakerInfo, ClsCurveParameterInfo curveParamInfo)
        {
            if (null != breakerInfo && null != curveParamInfo)
            {
                // WB carries only In, Ir, InstMcr and Ii, which is enough for the instantaneous
                // calculation.
                breakerInfo.RelayInfo = new ClsRelayInfoForWB()
                {
                    In = breakerInfo.RatedCurrent,
                    Ir = curveParamInfo.RatedCurrentSettingIrInitial,
                    InstMcr = curveParamInfo.INSTMCRInitial.ToString(),
                    Ii = curveParamInfo.InstantaneousCurrentIiInitial,
                };
            }
        }
        /// <summary>
        /// Instantaneous Current Ii Initial
        /// </summary>
        /// <param name="breakerInfo">デバイス情報</param>
        /// <param name="curveParamInfo">取得した曲線パラメータ</param>
        void SetRelayInfoForWF(ClsBreakerInfo breakerInfo, ClsCurveParameterInfo curveParamInfo)
        {
            if (null != breakerInfo && null != curveParamInfo)
            {
                // WF adds the long-time curve setting Al to the WS-style set, but has no Iu.
                breakerInfo.RelayInfo = new ClsRelayInfoForWF()
                {
                    In = breakerInfo.RatedCurrent,
                    Ir = curveParamInfo.RatedCurrentSettingIrInitial,
                    Al = curveParamInfo.LongtimeCurveSettingaInitial,
                    Tl = curveParamInfo.LonglimitTimeTLInitial,
                    Isd = curveParamInfo.ShorttimeCurrentISDInitial,
                    I2t = curveParamInfo.InitialValueOfI2TSetting.ToString(),
                    Tsd = curveParamInfo.ShorttimelimitTSDInitial,
                    InstMcr = curveParamInfo.INSTMCRInitial.ToString(),
                    Ii = curveParamInfo.InstantaneousCurrentIiInitial,
                };
            }
        }

        /// <summary>
        /// Instantaneous Current Ii Initial
        /// </summary>
        /// <param name="breakerInfo">デバイス情報</param>
        /// <param name="curveParamInfo">取得した曲線パラメータ</param>
        void SetRelayInfoForWSV(ClsBreakerInfo breakerInfo, ClsCurveParameterInfo curveParamInfo)
        {
            if (null != breakerInfo && null != curveParamInfo)
            {
                // InstIr14 starts as "0", which makes GetSelectiveBreakingInstCurrent base the
                // WS-V current on CTRatedCurrent.
                breakerInfo.RelayInfo = new ClsRelayInfoForWSV()
                {
                    In = breakerInfo.RatedCurrent,
                    I6t = curveParamInfo.InitialvalueOfI6TSetting.ToString(),
                    Tl = curveParamInfo.LonglimitTimeTLInitial,
                    Isd = curveParamInfo.ShorttimeCurrentISDInitial,
                    I2t = curveParamInfo.InitialValueOfI2TSetting.ToString(),
                    Tsd = curveParamInfo.ShorttimelimitTSDInitial,
                    InstMcr = curveParamInfo.INSTMCRInitial.ToString(),
                    Ii = curveParamInfo.InstantaneousCurrentIiInitial,
                    InstIr14 = "0",
                };
            }
        }
        /// <summary>
        /// Instantaneous Current Ii Initial
        /// </summary>
        /// <param name="breakerInfo">デバイス情報</param>
        /// <param name="curveParamInfo">取得した曲線パラメータ</param>
        void SetRelayInfoForWWS(ClsBreakerInfo breakerInfo, ClsCurveParameterInfo curveParamInfo)
        {
            if (null != breakerInfo && null != curveParamInfo)
            {
                // W&WS has no Ir or Iu settings; its instantaneous calculation uses CTRatedCurrent
                // instead of In.
                breakerInfo.RelayInfo = new ClsRelayInfoForWWS()
                {
                    In = breakerInfo.RatedCurrent,
                    Tl = curveParamInfo.LonglimitTimeTLInitial,
                    Isd = curveParamInfo.ShorttimeCurrentISDInitial,
                    I2t = curveParamInfo.InitialValueOfI2TSetting.ToString(),
                    Tsd = curveParamInfo.ShorttimelimitTSDInitial,
                    InstMcr = curveParamInfo.INSTMCRInitial.ToString(),
                    Ii = curveParamInfo.InstantaneousCurrentIiInitial,
                };
            }
        }

        /// <summary>
        /// InstMcr Setting
        /// </summary>
        /// <param name="breakerInfo">デバイス情報</param>
        /// <param name="instMcrSetting">InstMcr</param>
        /// <returns>処理結果</returns>
        ClsResult GetBreakingInstMcrSetting(ClsBreakerInfo breakerInfo, out string instMcrSetting)
        {
            ClsResult retVal = new ClsResult();
            // Stays empty on any lookup failure, which the caller treats the same as InstMcr being
            // off.
            instMcrSetting = string.Empty;

            // Empty relay settings are answered from the database's INSTMCRInitial; unlike
            // GetSelectiveBreakingInstCurrent, the breaker is not filled with defaults here.
            if (null == breakerInfo.RelayInfo
                || 0 == breakerInfo.RelayInfo.Properties.Count)
            {
                // 遮断器テーブルから保存されてある曲線パラメータ情報を取得する
                ClsCurveParameterInfo curveParamInfo;
                retVal = mDataController.GetCurveParam(breakerInfo.ModelName, breakerInfo.TrippingRelay, out curveParamInfo);
                switch (retVal.Result)
                {
                    case ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                        instMcrSetting = curveParamInfo.INSTMCRInitial.ToString();

                        break;

                    case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE:
                        // Not found is reported against the breaker's device key; every other
                        // failure falls through to the database access error below.
                        mErrorInfoList.Add(new ClsDiagramActionResult()
                        {
                            Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_GET_PARAMETER_DATA,
                            TargetDeviceKey = breakerInfo.DeviceKey,
                            MessageArgument = new string[] { retVal.Message }
                        });

                        break;

                    case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:
                    default:
                        mErrorInfoList.Add(new ClsDiagramActionResult()
                        {
                            Result = ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE,
                            TargetDeviceKey = string.Empty,
                            MessageArgument = new string[] { retVal.Message }
                        });

                        break;
                }
            }
            else
            {
                // Existing settings win over database initials, so a stored InstMcr value is read
                // directly without a lookup.
                instMcrSetting = breakerInfo.RelayInfo.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR);
            }

            // Success when the value came from stored settings; otherwise the curve-parameter
            // lookup's result, which the caller uses to decide whether to stop.
            return retVal;
        }

        /// <summary>
        /// Fills VS1 defaults with the same fields as WS, replacing any existing RelayInfo; does
        /// nothing when either argument is null.
        /// </summary>
        void SetRelayInfoForVS1(ClsBreakerInfo breakerInfo, ClsCurveParameterInfo curveParamInfo)
        {
            if (null != breakerInfo && null != curveParamInfo)
            {
                breakerInfo.RelayInfo = new ClsRelayInfoForVS1()
                {
                    In = breakerInfo.RatedCurrent,
                    Ir = curveParamInfo.RatedCurrentSettingIrInitial,
                    Iu = curveParamInfo.ContinuousEnergizingCurrentIuInitial,
                    Tl = curveParamInfo.LonglimitTimeTLInitial,
                    Isd = curveParamInfo.ShorttimeCurrentISDInitial,
                    I2t = curveParamInfo.InitialValueOfI2TSetting.ToString(),
                    Tsd = curveParamInfo.ShorttimelimitTSDInitial,
                    InstMcr = curveParamInfo.INSTMCRInitial.ToString(),
                    Ii = curveParamInfo.InstantaneousCurrentIiInitial,
                };
            }
        }
        #endregion
    }
}
