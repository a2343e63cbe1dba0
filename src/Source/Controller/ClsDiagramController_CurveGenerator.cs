/*
 * Builds the inputs for drawing a breaker's trip curve and chooses the object that draws it, split
 * by whether the breaker kind is electronic ("1") or mechanical. GetCurveParameterDefine fetches
 * the per-model curve constant table through mDataController. InitialChartParameter fills a
 * breaker that has no relay settings with that table's initial values. CreateCurveGenerator passes
 * the breaker and table to CreateCurvesParams, then hands the resulting ClsCurveParams to a
 * generator chosen by the TrippingRelay string. TrippingRelay must agree with the RelayInfo
 * subtype stored on the breaker, because each relay case casts RelayInfo and gives up when the
 * cast fails. Apart from the kind check, each method reports its outcome through a ClsResult and
 * returns parameters, tables or generators through out arguments.
 */
using DevExpress.Charts.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TelroVia.Source.Models.ViewModel;
using DevExpress.XtraEditors;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// ダイアグラムのロジックを定義
    /// </summary>
    public partial class ClsDiagramController
    {
        /// <summary>
        /// 曲線を描けるようにパラメータを作成する
        /// </summary>
        /// <param name="breakerInfo">ブレーカー情報</param>
        /// <param name="breakerKind">ブレーカー種別</param>
        /// <param name="curvParameterInfo">曲線上のパラメータ</param>
        /// <param name="curveParams">曲線描画用パラメータ</param>
        /// <returns>処理結果</returns>
        private ClsResult CreateCurvesParams(
                                        ClsBreakerInfo breakerInfo, 
                                        string breakerKind, 
                                        ClsCurveParameterInfo curvParameterInfo, 
                                        out ClsCurveParams curveParams)
        {
            // For an electronic breaker, this casts RelayInfo to the subtype for TrippingRelay and
            // copies its settings into the matching ClsCurveParam subclass, together with the
            // table's centre, min and max accuracy factors. For a mechanical breaker, it loads
            // curve point data through mDataController instead. On success both voltages are
            // stamped on the result; every failure path returns curveParams as null along with an
            // error code.
            ClsResult result = new ClsResult();

            // Cleared first so that every early return hands back null. The check after the relay
            // switch also relies on this to detect that no case filled it.
            curveParams = null;

            // Both the breaker and the curve constant table are required. breakerKind is not
            // checked here and goes straight to IsBreakerElectronicType.
            if (breakerInfo == null || curvParameterInfo == null)
            {
                // This code is used only for these two null inputs; later failures report
                // internal-error or curve-file codes instead.
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                return result;
            }

            // Kind "1" takes the electronic path. Every other kind string, including an empty one,
            // is handled as mechanical below.
            if (IsBreakerElectronicType(breakerKind))
            {
                // 電子式

                string tripRelay = breakerInfo.TrippingRelay;
                // Each case expects RelayInfo to be the subtype that InitialChartParameter builds
                // for the same string. The match is exact and case-sensitive. A relay name with no
                // case, or a failed cast, leaves curveParams null, so the check after the switch
                // reports an internal error.
                switch (tripRelay)
                {
                    case "WS":
                        {
                            // The as-cast yields null instead of throwing when the stored settings
                            // belong to another relay type. The break then skips this whole case.
                            var relayInfo = breakerInfo.RelayInfo as ClsRelayInfoForWS;
                            if (relayInfo == null)
                                break;

                            ClsCurveParamWS curveparam = new ClsCurveParamWS();
                            
                            // WS, WB, WF and VS1 take the base current from the breaker's CT
                            // rating. WM, WS-V and W&WS take it from the relay's own In setting
                            // instead.
                            curveparam.In = breakerInfo.CTRatedCurrent;       // 基準電流=定格電流
                            curveparam.Ir = relayInfo.Ir;                     //電流定格
                            curveparam.Iu = relayInfo.Iu;                     //保護しょう(しょう)電流連続通電電流
                            
                            //曲線ばらつき
                            curveparam.IuMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ContinuousEnergizingCurrentIuCenterAccuracy.ToString());
                            // Each setting is paired with a centre, min and max factor from the
                            // table. Every factor goes through its string form into
                            // ClsCalculation.ToDecimal, so table values reach the curve as
                            // decimals whatever type they are stored as. The same triple pattern
                            // repeats below for TL, Isd, Tsd and Ii.
                            curveparam.IuMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ContinuousEnergizingCurrentIuMinAccuracy.ToString());
                            curveparam.IuMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ContinuousEnergizingCurrentIuMaxAccuracy.ToString());

                            // TL is copied as the relay's setting string. Its three factors come
                            // from the table's long-time accuracy entries, which every relay type
                            // with a TL setting reads.
                            curveparam.TL = relayInfo.Tl;                              //項目15　長延時動作時間TL設定文字列
                            //曲線ばらつき
                            curveparam.TLMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLCenterAccuracy.ToString());
                            curveparam.TLMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMinAccuracy.ToString());
                            curveparam.TLMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMaxAccuracy.ToString());

                            //短延時設定
                            curveparam.Isd = relayInfo.Isd;     //項目24　保護ろう(ろう)電流通電電流
                            //曲線ばらつき
                            curveparam.IsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDCenterAccuracy.ToString());
                            curveparam.IsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMinAccuracy.ToString());
                            curveparam.IsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMaxAccuracy.ToString());
                            
                            curveparam.Tsd = relayInfo.Tsd;                     //項目26　短延時短絡電流通電時間TSD設定文字列
                            //曲線ばらつき
                            curveparam.TsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDCenterAccuracy.ToString());
                            curveparam.TsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMinAccuracy.ToString());
                            curveparam.TsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMaxAccuracy.ToString());

                            //瞬時要素
                            curveparam.Ii = relayInfo.Ii;                     //項目29　瞬時要素動作電流通電倍数文字列
                            //曲線ばらつき
                            curveparam.IiMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiCenterAccuracy.ToString());
                            curveparam.IiMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMinAccuracy.ToString());
                            curveparam.IiMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMaxAccuracy.ToString());

                            // MaxInstTime is a single table value with no min/max spread, unlike
                            // the setting triples above.
                            curveparam.MaxInstTime = ClsCalculation.ToDecimal(curvParameterInfo.MaxInterruptionTime.ToString());

                            curveparam.I2T = relayInfo.I2t;             //項目31　I2T設定文字列
                            // I2T and InstMcr are passed on as the relay's strings.
                            // InitialChartParameter seeds both with ToString of the table's
                            // initial values.
                            curveparam.InstMcr = relayInfo.InstMcr;     //項目27　瞬時最低動作電流MCR(倍)文字列

                            //翻訳は毎回にする必要がない
                            curveparam.BreakingCapacity = ClsCalculation.ToDecimal(breakerInfo.BreakingCapacity) * 1000;

                            // Assigning the filled subclass to the out parameter is what the null
                            // check after the switch treats as success.
                            curveParams = curveparam;
                            break;
                        }
                    // WM has no Ir or Iu. Its long-time pickup is IL, which has its own accuracy
                    // factors.
                    case "WM":
                        {
                            var relayInfo = breakerInfo.RelayInfo as ClsRelayInfoForWM;
                            if (relayInfo == null)
                                break;

                            ClsCurveParamWM curveparam = new ClsCurveParamWM();
                            
                            curveparam.In = relayInfo.In;                       //項目9 電流定格設定文字列
                            curveparam.IL = relayInfo.Il;                       //項目11 長限時動作電流IL設定文字列

                            //曲線ばらつき
                            curveparam.ILMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.LongtermCurrentILCenterAccuracy.ToString());
                            // The long-term current accuracy entries are read only by this WM
                            // case; all other relays use Ir or Iu factors for the long-time
                            // pickup.
                            curveparam.ILMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.LongtermCurrentILMinAccuracy.ToString());
                            curveparam.ILMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.LongtermCurrentILMaxAccuracy.ToString());

                            curveparam.TL = relayInfo.Tl;       //項目13 長限時動作時間TL設定文字列

                            //曲線ばらつき
                            curveparam.TLMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLCenterAccuracy.ToString());
                            curveparam.TLMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMinAccuracy.ToString());
                            curveparam.TLMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMaxAccuracy.ToString());

                            //短延時設定
                            curveparam.Isd = relayInfo.Isd;     //項目17 短延時動作電流通電倍率設定文字列

                            //曲線ばらつき
                            curveparam.IsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDCenterAccuracy.ToString());
                            curveparam.IsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMinAccuracy.ToString());
                            curveparam.IsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMaxAccuracy.ToString());

                            curveparam.Tsd = relayInfo.Tsd;     //項目19 短延時短絡電流通電時間TSD設定文字列

                            //曲線ばらつき
                            curveparam.TsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDCenterAccuracy.ToString());
                            curveparam.TsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMinAccuracy.ToString());
                            curveparam.TsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMaxAccuracy.ToString());

                            //瞬時要素
                            curveparam.Ii = relayInfo.Ii;       //項目22 瞬時要素動作電流通電倍数文字列

                            //曲線ばらつき
                            curveparam.IiMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiCenterAccuracy.ToString());
                            curveparam.IiMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMinAccuracy.ToString());
                            curveparam.IiMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMaxAccuracy.ToString());

                            curveparam.MaxInstTime = ClsCalculation.ToDecimal(curvParameterInfo.MaxInterruptionTime.ToString());

                            curveparam.I2T = relayInfo.I2t;                 //項目24 I2T設定文字列
                            curveparam.InstMcr = relayInfo.InstMcr;         //項目20 瞬時最低動作電流MCR(倍)文字列

                            //翻訳は毎回にする必要がない
                            curveparam.BreakingCapacity = ClsCalculation.ToDecimal(breakerInfo.BreakingCapacity) * 1000;

                            // Same hand-off as in WS: only a successfully filled WM parameter set
                            // makes curveParams non-null.
                            curveParams = curveparam;
                            break;
                        }
                    case "WB":
                        {
                            // WB carries only Ir, the instantaneous element and InstMcr. No TL,
                            // Isd, Tsd or I2T is set, so these curve parameters hold no long- or
                            // short-time settings.
                            var relayInfo = breakerInfo.RelayInfo as ClsRelayInfoForWB;
                            if (relayInfo == null)
                                break;

                            ClsCurveParamWB curveparam = new ClsCurveParamWB();

                            curveparam.In = breakerInfo.CTRatedCurrent;       // 基準電流=定格電流
                            // Ir uses the rated-current-setting accuracy factors, the same table
                            // entries that WF, WS-V and W&WS read.
                            curveparam.Ir = relayInfo.Ir;                       //項目8　電流定格Ir設定文字列

                            //曲線ばらつき
                            curveparam.IrMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationCenterAccuracy.ToString());
                            curveparam.IrMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationMinAccuracy.ToString());
                            curveparam.IrMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationMaxAccuracy.ToString());

                            //瞬時要素設定
                            curveparam.Ii = relayInfo.Ii;                     //項目18　瞬時動作電流通電倍数文字列

                            //曲線ばらつき
                            curveparam.IiMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiCenterAccuracy.ToString());
                            curveparam.IiMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMinAccuracy.ToString());
                            curveparam.IiMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMaxAccuracy.ToString());

                            curveparam.MaxInstTime = ClsCalculation.ToDecimal(curvParameterInfo.MaxInterruptionTime.ToString());

                            // WB passes InstMcr but no I2T, since it has no short-time element
                            // here.
                            curveparam.InstMcr = relayInfo.InstMcr;     //項目19　瞬時最低動作電流MCR(倍)文字列

                            //翻訳は毎回にする必要がない
                            curveparam.BreakingCapacity = ClsCalculation.ToDecimal(breakerInfo.BreakingCapacity) * 1000;

                            curveParams = curveparam;
                            break;
                        }
                    case "WF":
                        {
                            // WF follows the WS field set, except that Ir gets its own accuracy
                            // factors, there is no Iu, and the long-time curve selector A is
                            // added.
                            var relayInfo = breakerInfo.RelayInfo as ClsRelayInfoForWF;
                            if (relayInfo == null)
                                break;

                            ClsCurveParamWF curveparam = new ClsCurveParamWF();

                            curveparam.In = breakerInfo.CTRatedCurrent;       // 基準電流=定格電流
                            curveparam.Ir = relayInfo.Ir;                       //9　電流定格Ir設定文字列
                            //曲線ばらつき
                            curveparam.IrMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationCenterAccuracy.ToString());
                            curveparam.IrMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationMinAccuracy.ToString());
                            curveparam.IrMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationMaxAccuracy.ToString());
                            curveparam.TL = relayInfo.Tl;                       //項目12　長延時動作時間TL設定文字列
                            //曲線ばらつき
                            curveparam.TLMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLCenterAccuracy.ToString());
                            curveparam.TLMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMinAccuracy.ToString());
                            curveparam.TLMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMaxAccuracy.ToString());
                            // A is copied from the relay's Al field with no accuracy factors.
                            curveparam.A = relayInfo.Al;                        //項目14　長延時曲線指定a設定文字列

                            //短延時設定
                            curveparam.Isd = relayInfo.Isd;                     //項目18　保護ろう(ろう)電流通電倍率
                            //曲線ばらつき
                            curveparam.IsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDCenterAccuracy.ToString());
                            curveparam.IsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMinAccuracy.ToString());
                            curveparam.IsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMaxAccuracy.ToString());
                            curveparam.Tsd = relayInfo.Tsd;                     //項目20　短延時短絡電流通電時間Tsd設定文字列
                            //曲線ばらつき
                            curveparam.TsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDCenterAccuracy.ToString());
                            curveparam.TsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMinAccuracy.ToString());
                            curveparam.TsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMaxAccuracy.ToString());

                            //瞬時要素
                            curveparam.Ii = relayInfo.Ii;                       //項目23　瞬時要素動作電流通電倍数設定文字列
                            //曲線ばらつき
                            curveparam.IiMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiCenterAccuracy.ToString());
                            curveparam.IiMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMinAccuracy.ToString());
                            curveparam.IiMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMaxAccuracy.ToString());

                            curveparam.MaxInstTime = ClsCalculation.ToDecimal(curvParameterInfo.MaxInterruptionTime.ToString());

                            curveparam.I2T = relayInfo.I2t;                     //項目26　I2T設定文字列
                            curveparam.InstMcr = relayInfo.InstMcr;             //項目22　瞬時最低動作電流MCR(倍)文字列

                            //翻訳は毎回にする必要がない
                            curveparam.BreakingCapacity = ClsCalculation.ToDecimal(breakerInfo.BreakingCapacity) * 1000;

                            curveParams = curveparam;
                            break;
                        }
                    case "WS-V":
                        {
                            // WS-V has no Ir of its own: In comes from the relay settings, yet the
                            // Ir accuracy factors are still filled. It adds TL2, I6T, In_CT and
                            // the InstIr14 flag, and passes no InstMcr.
                            var relayInfo = breakerInfo.RelayInfo as ClsRelayInfoForWSV;
                            if (relayInfo == null)
                                break;

                            ClsCurveParamWSV curveparam = new ClsCurveParamWSV();

                            // The relay's base current goes into In. The CT rating is kept
                            // separately in In_CT further down.
                            curveparam.In = relayInfo.In;       //項目8　基準電流設置文字列

                            //曲線ばらつき
                            curveparam.IrMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationCenterAccuracy.ToString());
                            curveparam.IrMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationMinAccuracy.ToString());
                            curveparam.IrMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationMaxAccuracy.ToString());

                            curveparam.TL = relayInfo.Tl;       //項目11　長延時動作時間表示文字列
                            //曲線ばらつき
                            curveparam.TLMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLCenterAccuracy.ToString());
                            curveparam.TLMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMinAccuracy.ToString());
                            curveparam.TLMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMaxAccuracy.ToString());
                            // TL2 is looked up by position: the index of the relay's Tl string
                            // among the table's TL candidates selects the entry at the same index
                            // in Operating125pTimeTL2. For example, a Tl that is the third
                            // candidate gives index 2 and takes Operating125pTimeTL2[2].
                            var tlIndex = curvParameterInfo.LonglimitTimeTLCandidate.IndexOf(relayInfo.Tl);  //項目11　長延時動作時の文字列のインデックス
                            // The range check stops a Tl missing from the candidates (index -1),
                            // or a shorter TL2 list, from throwing. In either case TL2 keeps
                            // whatever value a new ClsCurveParamWSV starts with.
                            if (-1 < tlIndex && tlIndex < curvParameterInfo.Operating125pTimeTL2.Count)
                            {
                                curveparam.TL2 = curvParameterInfo.Operating125pTimeTL2[tlIndex];
                            }

                            //短延時設定
                            curveparam.Isd = relayInfo.Isd;     //項目14 保護ろう(ろう)電流通電倍数設定文字列
                            //曲線ばらつき
                            curveparam.IsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDCenterAccuracy.ToString());
                            curveparam.IsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMinAccuracy.ToString());
                            curveparam.IsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMaxAccuracy.ToString());

                            curveparam.Tsd = relayInfo.Tsd;     //項目16 保護ろう(ろう)電流通電時間表示文字列
                            //曲線ばらつき
                            curveparam.TsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDCenterAccuracy.ToString());
                            curveparam.TsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMinAccuracy.ToString());
                            curveparam.TsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMaxAccuracy.ToString());

                            //瞬時要素
                            curveparam.Ii = relayInfo.Ii;       //項目18 瞬時要素動作電流通電倍数設定文字列
                            //曲線ばらつき
                            curveparam.IiMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiCenterAccuracy.ToString());
                            curveparam.IiMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMinAccuracy.ToString());
                            curveparam.IiMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMaxAccuracy.ToString());

                            curveparam.MaxInstTime = ClsCalculation.ToDecimal(curvParameterInfo.MaxInterruptionTime.ToString());

                            curveparam.I2T = relayInfo.I2t;     //項目22 I2T設定文字列
                            curveparam.I6T = relayInfo.I6t;     //項目21  I6T定文字列
                            // Every electronic relay type scales the converted breaking capacity
                            // by 1000; for example "25" becomes 25000. In_CT then carries the CT
                            // rating as a decimal, because In here holds the relay's base current
                            // setting.
                            curveparam.BreakingCapacity = ClsCalculation.ToDecimal(breakerInfo.BreakingCapacity) * 1000;
                            curveparam.In_CT = ClsCalculation.ToDecimal(breakerInfo.CTRatedCurrent);

                            // The flag is copied as stored. InitialChartParameter seeds it with
                            // "0".
                            curveparam.InstIr14 = relayInfo.InstIr14;     //項目20 瞬時最低動作電流FIX (IRの1.4倍) か否かの判断フラグ

                            curveParams = curveparam;
                            break;
                        }
                    case "W&WS":
                        {
                            // W&WS follows the WS-V pattern, including the TL2 lookup and In_CT.
                            // It passes no I2T, I6T, InstMcr or InstIr14.
                            var relayInfo = breakerInfo.RelayInfo as ClsRelayInfoForWWS;
                            if (relayInfo == null)
                                break;

                            ClsCurveParamWWS curveparam = new ClsCurveParamWWS();

                            curveparam.In = relayInfo.In;                       // 項目9  定格通電設定文字列

                            //曲線ばらつき
                            curveparam.IrMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationCenterAccuracy.ToString());
                            curveparam.IrMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationMinAccuracy.ToString());
                            curveparam.IrMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.RatedCurrentSettingIrVariationMaxAccuracy.ToString());

                            curveparam.TL = relayInfo.Tl;                       //項目11　長延時動作時間表示文字列

                            //曲線ばらつき
                            curveparam.TLMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLCenterAccuracy.ToString());
                            curveparam.TLMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMinAccuracy.ToString());
                            curveparam.TLMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMaxAccuracy.ToString());
                            // Same position lookup as in WS-V. For example, a Tl at index 1 among
                            // the candidates takes Operating125pTimeTL2[1] when that list has at
                            // least two entries; otherwise TL2 stays unset.
                            var tlIndex = curvParameterInfo.LonglimitTimeTLCandidate.IndexOf(relayInfo.Tl);  //項目11　長延時動作時の文字列のインデックス
                            if (-1 < tlIndex && tlIndex < curvParameterInfo.Operating125pTimeTL2.Count)
                            {
                                curveparam.TL2 = curvParameterInfo.Operating125pTimeTL2[tlIndex];
                            }

                            //短延時設定
                            curveparam.Isd = relayInfo.Isd;     //項目14 保護ろう(ろう)電流通電倍数設定文字列
                            //曲線ばらつき
                            curveparam.IsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDCenterAccuracy.ToString());
                            curveparam.IsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMinAccuracy.ToString());
                            curveparam.IsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMaxAccuracy.ToString());

                            curveparam.Tsd = relayInfo.Tsd;     //項目16 保護ろう(ろう)電流通電時間表示文字列

                            //曲線ばらつき
                            curveparam.TsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDCenterAccuracy.ToString());
                            curveparam.TsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMinAccuracy.ToString());
                            curveparam.TsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMaxAccuracy.ToString());

                            //瞬時要素
                            curveparam.Ii = relayInfo.Ii;       //項目18 瞬時要素動作電流通電倍数設定文字列

                            //曲線ばらつき
                            curveparam.IiMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiCenterAccuracy.ToString());
                            curveparam.IiMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMinAccuracy.ToString());
                            curveparam.IiMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMaxAccuracy.ToString());

                            curveparam.MaxInstTime = ClsCalculation.ToDecimal(curvParameterInfo.MaxInterruptionTime.ToString());

                            //翻訳は毎回にする必要がない
                            curveparam.BreakingCapacity = ClsCalculation.ToDecimal(breakerInfo.BreakingCapacity) * 1000;
                            curveparam.In_CT = ClsCalculation.ToDecimal(breakerInfo.CTRatedCurrent);

                            curveParams = curveparam;
                            break;
                        }
                    case "VS1":
                        {
                            // VS1 fills the same fields as WS: In from the CT rating, Ir without
                            // factors, Iu with its continuous-current factors, the TL, Isd, Tsd
                            // and Ii triples, and I2T and InstMcr.
                            var relayInfo = breakerInfo.RelayInfo as ClsRelayInfoForVS1;
                            if (relayInfo == null)
                                break;

                            ClsCurveParamVS1 curveparam = new ClsCurveParamVS1();

                            curveparam.In = breakerInfo.CTRatedCurrent;       // 基準電流=定格電流
                            curveparam.Ir = relayInfo.Ir;                       //項目8　電流定格Ir設定文字列
                            curveparam.Iu = relayInfo.Iu;                       //保護しょう(しょう)電流連続通電電流
                            //曲線ばらつき
                            curveparam.IuMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ContinuousEnergizingCurrentIuCenterAccuracy.ToString());
                            curveparam.IuMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ContinuousEnergizingCurrentIuMinAccuracy.ToString());
                            curveparam.IuMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ContinuousEnergizingCurrentIuMaxAccuracy.ToString());

                            curveparam.TL = relayInfo.Tl;                       // 項目11　長延時動作時間表示文字列
                            //曲線ばらつき
                            curveparam.TLMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLCenterAccuracy.ToString());
                            curveparam.TLMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMinAccuracy.ToString());
                            curveparam.TLMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.LonglimitTimeTLMaxAccuracy.ToString());

                            //短延時設定
                            curveparam.Isd = relayInfo.Isd;     //項目14 保護ろう(ろう)電流通電倍数設定文字列
                            //曲線ばらつき
                            curveparam.IsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDCenterAccuracy.ToString());
                            curveparam.IsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMinAccuracy.ToString());
                            curveparam.IsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimeCurrentISDMaxAccuracy.ToString());

                            curveparam.Tsd = relayInfo.Tsd;     //項目16 保護ろう(ろう)電流時間表示文字列
                            //曲線ばらつき
                            curveparam.TsdMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDCenterAccuracy.ToString());
                            curveparam.TsdMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMinAccuracy.ToString());
                            curveparam.TsdMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.ShorttimelimitTSDMaxAccuracy.ToString());

                            //瞬時要素
                            curveparam.Ii = relayInfo.Ii;       //項目18 瞬時要素動作電流通電倍数設定文字列
                            //曲線ばらつき
                            curveparam.IiMidFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiCenterAccuracy.ToString());
                            curveparam.IiMinFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMinAccuracy.ToString());
                            curveparam.IiMaxFactor = ClsCalculation.ToDecimal(curvParameterInfo.InstantaneousCurrentIiMaxAccuracy.ToString());

                            curveparam.MaxInstTime = ClsCalculation.ToDecimal(curvParameterInfo.MaxInterruptionTime.ToString());

                            curveparam.I2T = relayInfo.I2t;     //項目22 I2T設定文字列
                            curveparam.InstMcr = relayInfo.InstMcr;     //項目20 瞬時最低動作電流MCR(倍)文字列

                            //翻訳は毎回にする必要がない
                            curveparam.BreakingCapacity = ClsCalculation.ToDecimal(breakerInfo.BreakingCapacity) * 1000;

                            curveParams = curveparam;
                            
                            break;
                        }
                }

                // Reached with null when TrippingRelay matched no case or RelayInfo held another
                // relay type. Both situations are reported as an internal error, not as an invalid
                // parameter.
                if (curveParams == null)
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    return result;
                }
            }
            else
            {
                // 機械式

                List<ClsMcbCurveData> curveData = null;

                // Mechanical breakers need the mechanical relay subtype. Its Ii setting is passed
                // to the curve-file loader together with the model name, rated current and
                // adjustable type.
                var relayInfo = breakerInfo.RelayInfo as ClsRelayInfoForMechanical;
                if (relayInfo != null)
                {
                    //曲線ファイルをロードする
                    result = mDataController.GetCurveFileData(
                                        breakerInfo.ModelName,
                                        breakerInfo.RatedCurrent,
                                        breakerInfo.MechanicalAdjustableType,
                                        relayInfo.Ii,
                                        out curveData
                                        );
                }
                else
                {
                    // A RelayInfo that is not a ClsRelayInfoForMechanical stops here before any
                    // file is read.
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    return result;
                }
                // Whatever code the loader returned is replaced by the curve-file error, so
                // callers see a single code for every load failure.
                if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_OF_CURVE_FILE;
                    return result;
                }

                // Mechanical curves use the plain ClsCurveParams holding only the loaded point
                // list; none of the electronic setting fields are filled.
                curveParams = new ClsCurveParams();
                curveParams.McbCurveData = curveData;
            }

            // VoltageCheckValueは毎回にする必要がない
            curveParams.BasisVoltage = mChartViewModel.CurrentVoltage;
            // Both voltages are set on every successful result, electronic or mechanical. The base
            // voltage comes from the chart view model's current voltage, and the rated voltage
            // comes from GetCircuitVoltage for this breaker.
            curveParams.RatedVoltage = GetCircuitVoltage(breakerInfo);

            // For electronic breakers this is the ClsResult created at the top, never changed on
            // the success path. For mechanical ones it is the loader's successful result.
            return result;
        }

        /// <summary>
        /// チャートのパラメータを初期化する
        /// </summary>
        /// <param name="breakerInfo">ブレーカー情報</param>
        /// <param name="breakerKind">ブレーカー種別</param>
        /// <param name="curveParamInfo">曲線上のパラメータ</param>
        /// <returns>処理結果</returns>
        private ClsResult InitialChartParameter(
                                        ClsBreakerInfo breakerInfo,
                                        string breakerKind,
                                        ClsCurveParameterInfo curveParamInfo)
        {
            // Seeds a breaker with no relay settings from the table's initial values, choosing the
            // relay subtype by TrippingRelay for electronic kinds and the mechanical subtype
            // otherwise. RelayInfo is replaced in place on breakerInfo. Settings that already hold
            // properties are left untouched.
            ClsResult ret = new ClsResult();

            if (breakerInfo == null || curveParamInfo == null)
            {
                // Missing inputs leave the breaker untouched and return the same unchanged result
                // as a completed run.
                return ret;
            }
            // A null RelayInfo is replaced by a bare ClsRelayInfo so its Properties count can be
            // read below. Whether that placeholder is then replaced depends on that count being
            // zero.
            if (breakerInfo.RelayInfo == null)
                breakerInfo.RelayInfo = new ClsRelayInfo();

            // Only relay settings with no properties are seeded, so settings that already hold
            // properties are kept as they are.
            if (breakerInfo.RelayInfo == null || breakerInfo.RelayInfo.Properties.Count == 0)
            {
                // 電子式
                if (IsBreakerElectronicType(breakerKind))
                {
                    //リレーTYPEによって初期化を行う
                    string tripRelay = breakerInfo.TrippingRelay;
                    // Each case builds the subtype that CreateCurvesParams casts to for the same
                    // string, filling it from the table's initial entries. In always comes from
                    // the breaker's rated current, not its CT rating.
                    switch (tripRelay)
                    {
                        case "WS":
                            {
                                // I2t and InstMcr are stored as ToString of the table's initial
                                // values. They are later passed unchanged into the WS curve
                                // parameters.
                                ClsRelayInfoForWS relayInfo = new ClsRelayInfoForWS()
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

                                // The new settings replace whatever RelayInfo held before,
                                // including the placeholder set above.
                                breakerInfo.RelayInfo = relayInfo;
                            }
                            break;
                        case "WM":
                            {
                                ClsRelayInfoForWM relayInfo = new ClsRelayInfoForWM()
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

                                breakerInfo.RelayInfo = relayInfo;
                            }
                            break;
                        case "WB":
                            {
                                // Only Ir, InstMcr and Ii are seeded, which are exactly the
                                // settings the WB case in CreateCurvesParams reads.
                                ClsRelayInfoForWB relayInfo = new ClsRelayInfoForWB()
                                {
                                    In = breakerInfo.RatedCurrent,
                                    Ir = curveParamInfo.RatedCurrentSettingIrInitial,
                                    InstMcr = curveParamInfo.INSTMCRInitial.ToString(),
                                    Ii = curveParamInfo.InstantaneousCurrentIiInitial,
                                };

                                breakerInfo.RelayInfo = relayInfo;
                            }
                            break;
                        case "WF":
                            {
                                // WF additionally seeds Al from the table's initial long-time
                                // curve setting; it becomes A in the curve parameters.
                                ClsRelayInfoForWF relayInfo = new ClsRelayInfoForWF()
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

                                breakerInfo.RelayInfo = relayInfo;
                            }
                            break;
                        case "WS-V": //WS-V
                            {
                                // WS-V is seeded with I6t and with InstIr14 set to "0", and gets
                                // no Ir or Iu.
                                ClsRelayInfoForWSV relayInfo = new ClsRelayInfoForWSV()
                                {
                                    In = breakerInfo.RatedCurrent,
                                    I6t = curveParamInfo.InitialvalueOfI6TSetting.ToString(),
                                    Tl = curveParamInfo.LonglimitTimeTLInitial,
                                    Isd = curveParamInfo.ShorttimeCurrentISDInitial,
                                    I2t = curveParamInfo.InitialValueOfI2TSetting.ToString(),
                                    Tsd = curveParamInfo.ShorttimelimitTSDInitial,
                                    InstMcr = curveParamInfo.INSTMCRInitial.ToString(),
                                    Ii = curveParamInfo.InstantaneousCurrentIiInitial,
                                    InstIr14 ="0",
                                };

                                breakerInfo.RelayInfo = relayInfo;
                            }
                            break;
                        case "W&WS": //W&WS
                            {
                                // W&WS gets no Ir, I6t or InstIr14, matching the fields its
                                // CreateCurvesParams case reads.
                                ClsRelayInfoForWWS relayInfo = new ClsRelayInfoForWWS()
                                {
                                    In = breakerInfo.RatedCurrent,
                                    Tl = curveParamInfo.LonglimitTimeTLInitial,
                                    Isd = curveParamInfo.ShorttimeCurrentISDInitial,
                                    I2t = curveParamInfo.InitialValueOfI2TSetting.ToString(),
                                    Tsd = curveParamInfo.ShorttimelimitTSDInitial,
                                    InstMcr = curveParamInfo.INSTMCRInitial.ToString(),
                                    Ii = curveParamInfo.InstantaneousCurrentIiInitial,
                                };

                                breakerInfo.RelayInfo = relayInfo;
                            }
                            break;
                        case "VS1": //VS1
                            {
                                ClsRelayInfoForVS1 relayInfo = new ClsRelayInfoForVS1()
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

                                breakerInfo.RelayInfo = relayInfo;
                            }
                            break;
                        // An electronic kind with an unknown relay keeps its current RelayInfo.
                        // CreateCurvesParams later fails on it with an internal error because no
                        // case matches.
                        default:
                            break;
                    }
                }
                else
                {
                    // Mechanical breakers get only In and a fixed Ii of "13". That Ii is what
                    // CreateCurvesParams passes to the curve-file loader.
                    ClsRelayInfoForMechanical relayInfo = new ClsRelayInfoForMechanical()
                    {
                        In = breakerInfo.RatedCurrent,
                        Ii = "13",
                    };

                    breakerInfo.RelayInfo = relayInfo;
                }
            }


            // The result is returned as constructed on every path; no step above sets an error
            // code.
            return ret;
        }

        /// <summary>
        /// 曲線定数テーブルの情報を取得
        /// </summary>
        /// <param name="breakerInfo">ブレーカー情報</param>
        /// <param name="breakerKind">ブレーカー種別</param>
        /// <param name="curveParamInfo">曲線定数テーブルの情報</param>
        /// <returns>処理結果</returns>
        private ClsResult GetCurveParameterDefine(
                                        ClsBreakerInfo breakerInfo,
                                        string breakerKind,
                                        out ClsCurveParameterInfo curveParamInfo)
        {
            // Looks up the curve constant table by model name and relay name. Mechanical breakers
            // are looked up with an empty relay name, so their table is keyed by model alone.
            ClsResult result = new ClsResult();

            string modelName = breakerInfo.ModelName;
            string relayName = string.Empty;

            if (IsBreakerElectronicType(breakerKind))
            {
                relayName = breakerInfo.TrippingRelay;
            }

            // The data controller's result and table are returned as they are; this method adds no
            // checks of its own.
            return mDataController.GetCurveParam(modelName, relayName, out curveParamInfo);
        }

        /// <summary>
        /// 曲線ジェネレーターの作成
        /// </summary>
        /// <param name="breakerInfo">ブレーカー情報</param>
        /// <param name="breakerKind">ブレーカー種別</param>
        /// <param name="paramInfo">曲線定数テーブルの情報</param>
        /// <param name="generator">曲線ジェネレーター</param>
        /// <returns>処理結果</returns>
        private ClsResult CreateCurveGenerator(
                                        ClsBreakerInfo breakerInfo,
                                        string breakerKind,
                                        ClsCurveParameterInfo paramInfo,
                                        out ClsCurveGenerator generator)
        {
            // Curve parameters are built first, and a generator is created only when that
            // succeeds, so a failure returns with generator still null.
            ClsResult ret = null;

            generator = null;

            ClsCurveParams curveParams;
            // Any failure code from CreateCurvesParams, whether invalid parameter, internal error
            // or curve-file error, is passed straight to the caller.
            ret = CreateCurvesParams(breakerInfo, breakerKind, paramInfo, out curveParams);
            if (ret.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return ret;
            }

            // リレーTYPEによって重畳プロット分割する
            string tripRelay = breakerInfo.TrippingRelay;
            // The generator class is chosen by TrippingRelay alone, independent of breakerKind.
            // The seven relay strings are the same ones CreateCurvesParams switches on.
            switch (tripRelay)
            {
                case "WS":
                    generator = new ClsCurveGeneratorWS(curveParams);
                    break;
                case "WM":
                    generator = new ClsCurveGeneratorWM(curveParams);
                    break;
                case "WB":
                    generator = new ClsCurveGeneratorWB(curveParams);
                    break;
                case "WF":
                    generator = new ClsCurveGeneratorWF(curveParams);
                    break;
                case "WS-V":
                    generator = new ClsCurveGeneratorWSV(curveParams);
                    break;
                case "W&WS":
                    generator = new ClsCurveGeneratorWWS(curveParams);
                    break;
                case "VS1":
                    generator = new ClsCurveGeneratorVS1(curveParams);
                    break;
                default:
                    {
                        // An empty or null relay name gets the mechanical generator. Any other
                        // unmatched name gets the base ClsCurveGenerator.
                        if (tripRelay == null || string.IsNullOrEmpty(tripRelay))
                        {
                            generator = new ClsCurveGeneratorMechanical(curveParams);
                        }
                        else
                        {
                            generator = new ClsCurveGenerator(curveParams);
                        }
                    }
                    break;
            }

            // The outcome is the generator's own Result, so a failure reported by its constructor
            // reaches the caller here. The switch assigns a generator on every branch, so
            // generator is never null at this point.
            return generator.Result;
        }

        /// <summary>
        /// ブレーカータイプは電子式の場合
        /// </summary>
        /// <param name="breakerKind">ブレーカー種別</param>
        /// <returns>ブレーカータイプは電子式の場合はTRUE、しない場合はFALSEを返す</returns>
        private bool IsBreakerElectronicType(string breakerKind)
        {
            // Only the exact string "1" counts as electronic. string.Equals compares ordinally and
            // case-sensitively, and a null breakerKind throws because Equals is called on it.
            if (breakerKind.Equals("1"))
            {
                return true;
            }
            return false;
        }
    }
}
