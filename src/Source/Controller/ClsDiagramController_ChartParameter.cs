/*
 * Builds the chart parameter object for one breaker's trip curve. It picks a subclass from the
 * breaker kind (mechanical or electronic) and the tripping relay code, and fills it with the
 * relay's current settings paired with the candidate lists from the curve parameter info. For the
 * WS, WB, WF and VS1 relays it then rebuilds the Ir candidates and selected Ir with
 * SetIrCandidates. It writes that chosen Ir back into the breaker's relay info, so the call
 * changes its input as well as returning a result.
 */
using DevExpress.XtraDiagram;
using TelroVia.Source.Models;
using TelroVia.Source.Models.ViewModel;
using System;
using System.Linq;

namespace TelroVia.Source.Controller
{
    public partial class ClsDiagramController
    {
        /// <summary>
        /// Returns a plain ClsChartParameterInfo, never null, when either argument is null or no
        /// branch matches. ParentModule is read without a null check, so the breaker must have a
        /// parent module. For the WS, WB, WF and VS1 paths, breakerInfo.RelayInfo is updated as a
        /// side effect.
        /// </summary>
        private ClsChartParameterInfo CreateChartParameterInfo(ClsBreakerInfo breakerInfo, string breakerKind, ClsCurveParameterInfo curveParameterInfo)
        {
            // This default instance is what callers get back whenever no relay-specific chart is
            // built below, so it doubles as the "nothing to show" result.
            ClsChartParameterInfo clsChartParameterInfo = new ClsChartParameterInfo();
            ClsChartParameterPropertyInfo property = null;
            if (breakerInfo == null || curveParameterInfo == null)
            {
                return clsChartParameterInfo;
            }
            // These two defaults come straight from the breaker: the minimum rated current and the
            // load current as text. irValue is later passed to SetIrCandidates to build the Ir
            // candidate list.
            string minRatedCurrent = breakerInfo.MinRatedCurrent;
            string irValue = breakerInfo.LoadCurrent.ToString();
            // Only MV supply and generator modules override the defaults. Breakers in other
            // modules keep the breaker's own minimum rated current and load current.
            if (breakerInfo.ParentModule.Type == E_MODULE_TYPES.E_MV_SUPPLY || breakerInfo.ParentModule.Type == E_MODULE_TYPES.E_GENERATOR)
            {
                switch (breakerInfo.TrippingRelay)
                {
                    // For these four codes the load current is replaced with "0" before it reaches
                    // SetIrCandidates. This applies only to MV supply and generator modules.
                    case "WS":
                    case "WB":
                    case "WF":
                    case "VS1":
                        irValue = "0";
                        break;
                    case "WM":
                        // WM derives its minimum from the lower bound of the Ir setting range
                        // instead of the breaker's value.
                        minRatedCurrent = curveParameterInfo.RatedCurrentSettingIrMin.ToString();
                        break;
                    default:
                        // Every other code, including WS-V and W&WS, takes the first In candidate.
                        // An empty list makes FirstOrDefault return null, so minRatedCurrent
                        // becomes null. A null list leaves the breaker's value in place.
                        if (curveParameterInfo.RatedCurrentInCandidate != null)
                        {
                            minRatedCurrent = curveParameterInfo.RatedCurrentInCandidate.FirstOrDefault<string>();
                        }
                        break;
                }
            }
            // Mechanical breakers bypass the relay-code switch entirely; only the relay info type
            // and MechanicalAdjustableType matter.
            if (!this.IsBreakerElectronicType(breakerKind))
            {
                // If RelayInfo is not the mechanical type, the as-cast yields null and the default
                // instance is returned.
                ClsRelayInfoForMechanical clsRelayInfoForMechanical = breakerInfo.RelayInfo as ClsRelayInfoForMechanical;
                if (clsRelayInfoForMechanical != null)
                {
                    // Adjustable type 0 builds the chart without an instantaneous setting, and
                    // type 1 adds Ii. Any other value leaves the default instance.
                    switch (breakerInfo.MechanicalAdjustableType)
                    {
                        case 0:
                            clsChartParameterInfo = new ClsChartMechanicalInfo(clsRelayInfoForMechanical.In, curveParameterInfo.RatedCurrentInCandidate, minRatedCurrent);
                            break;
                        case 1:
                            clsChartParameterInfo = new ClsChartMechanicalInfo(clsRelayInfoForMechanical.In, curveParameterInfo.RatedCurrentInCandidate, minRatedCurrent, clsRelayInfoForMechanical.Ii);
                            break;
                    }
                }
            }
            else
            {
                // Each case casts RelayInfo to the type matching its code. A mismatch, or a code
                // not listed here, returns the default instance.
                switch (breakerInfo.TrippingRelay)
                {
                    case "WS":
                        {
                            ClsRelayInfoForWS clsRelayInfoForWS = breakerInfo.RelayInfo as ClsRelayInfoForWS;
                            if (clsRelayInfoForWS != null)
                            {
                                // Each current relay value is passed next to the candidate list it
                                // is chosen from. Examples are Ir with
                                // RatedCurrentSettingIrCandidate and Tl with
                                // LonglimitTimeTLCandidate. The CT rated current and its list come
                                // first.
                                ClsChartWSInfo clsChartWSInfo = new ClsChartWSInfo(breakerInfo.CTRatedCurrent, breakerInfo.CTRatedCurrentList, clsRelayInfoForWS.In, curveParameterInfo.RatedCurrentInCandidate, minRatedCurrent, clsRelayInfoForWS.Ir, curveParameterInfo.RatedCurrentSettingIrCandidate, clsRelayInfoForWS.Iu, curveParameterInfo.ContinuousEnergizingCurrentIuCandidate, clsRelayInfoForWS.Tl, curveParameterInfo.LonglimitTimeTLCandidate, clsRelayInfoForWS.Isd, curveParameterInfo.ShorttimeCurrentISDCandidate, clsRelayInfoForWS.I2t, clsRelayInfoForWS.Tsd, curveParameterInfo.ShorttimelimitTSDI2tOnCandidate, curveParameterInfo.ShorttimelimitTSDI2tOffCandidate, clsRelayInfoForWS.InstMcr, clsRelayInfoForWS.Ii, curveParameterInfo.InstantaneousCurrentIiINSTCandidate, curveParameterInfo.InstantaneousCurrentIiMCRCandidate);
                                // GetProperty returns null when the chart has no Ir entry, and the
                                // Ir adjustment below is then skipped.
                                property = clsChartWSInfo.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IR);
                                if (property != null)
                                {
                                    // The displayed Ir options are rebuilt from the candidate
                                    // list, irValue (load current, or "0" for MV supply and
                                    // generator) and the CT rated current.
                                    property.Candidates = this.SetIrCandidates(curveParameterInfo.RatedCurrentSettingIrCandidate, irValue, breakerInfo.CTRatedCurrent);
                                    // A second call with the breaker's RatedCurrent in place of
                                    // irValue picks the selected Ir as its first entry. If that
                                    // call returns no entries, FirstOrDefault gives null and
                                    // reading Value throws.
                                    property.Value = this.SetIrCandidates(curveParameterInfo.RatedCurrentSettingIrCandidate, breakerInfo.RatedCurrent, breakerInfo.CTRatedCurrent).FirstOrDefault<ClsChartCandidate>().Value;
                                    // Writing the chosen Ir back keeps the stored relay settings
                                    // in step with what the chart shows. It must follow the Value
                                    // assignment above.
                                    breakerInfo.RelayInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR, property.Value);
                                }
                                // The chart is assigned only inside the cast check, so a failed
                                // cast leaves the default.
                                clsChartParameterInfo = clsChartWSInfo;
                            }
                            break;
                        }
                    case "WM":
                        {
                            ClsRelayInfoForWM clsRelayInfoForWM = breakerInfo.RelayInfo as ClsRelayInfoForWM;
                            if (clsRelayInfoForWM != null)
                            {
                                // WM describes Ir as a range of minimum, maximum and step instead
                                // of a candidate list and adds the Il setting. It receives no CT
                                // values and no Ir post-processing.
                                clsChartParameterInfo = new ClsChartWMInfo(clsRelayInfoForWM.In, curveParameterInfo.RatedCurrentSettingIrMin, curveParameterInfo.RatedCurrentSettingIrMax, curveParameterInfo.RatedCurrentSettingIrVariation, minRatedCurrent, clsRelayInfoForWM.Il, curveParameterInfo.LongtermCurrentILCandidate, clsRelayInfoForWM.Tl, curveParameterInfo.LonglimitTimeTLCandidate, clsRelayInfoForWM.Isd, curveParameterInfo.ShorttimeCurrentISDCandidate, clsRelayInfoForWM.I2t, clsRelayInfoForWM.Tsd, curveParameterInfo.ShorttimelimitTSDI2tOnCandidate, curveParameterInfo.ShorttimelimitTSDI2tOffCandidate, clsRelayInfoForWM.InstMcr, clsRelayInfoForWM.Ii, curveParameterInfo.InstantaneousCurrentIiINSTCandidate, curveParameterInfo.InstantaneousCurrentIiMCRCandidate);
                            }
                            break;
                        }
                    case "WB":
                        {
                            ClsRelayInfoForWB clsRelayInfoForWB = breakerInfo.RelayInfo as ClsRelayInfoForWB;
                            if (clsRelayInfoForWB != null)
                            {
                                // WB takes only the CT values, In, Ir and the instantaneous
                                // settings. It has no long-time or short-time parameters, but it
                                // gets the same Ir candidate rebuild as WS.
                                ClsChartWBInfo clsChartWBInfo = new ClsChartWBInfo(breakerInfo.CTRatedCurrent, breakerInfo.CTRatedCurrentList, clsRelayInfoForWB.In, curveParameterInfo.RatedCurrentInCandidate, minRatedCurrent, clsRelayInfoForWB.Ir, curveParameterInfo.RatedCurrentSettingIrCandidate, clsRelayInfoForWB.InstMcr, clsRelayInfoForWB.Ii, curveParameterInfo.InstantaneousCurrentIiINSTCandidate, curveParameterInfo.InstantaneousCurrentIiMCRCandidate);
                                property = clsChartWBInfo.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IR);
                                if (property != null)
                                {
                                    // This is the same rebuild as in the WS case, using irValue
                                    // for the options and the breaker's RatedCurrent for the
                                    // selection.
                                    property.Candidates = this.SetIrCandidates(curveParameterInfo.RatedCurrentSettingIrCandidate, irValue, breakerInfo.CTRatedCurrent);
                                    property.Value = this.SetIrCandidates(curveParameterInfo.RatedCurrentSettingIrCandidate, breakerInfo.RatedCurrent, breakerInfo.CTRatedCurrent).FirstOrDefault<ClsChartCandidate>().Value;
                                    breakerInfo.RelayInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR, property.Value);
                                }
                                clsChartParameterInfo = clsChartWBInfo;
                            }
                            break;
                        }
                    case "WF":
                        {
                            ClsRelayInfoForWF clsRelayInfoForWF = breakerInfo.RelayInfo as ClsRelayInfoForWF;
                            if (clsRelayInfoForWF != null)
                            {
                                // WF follows the WS layout, but the Al setting with
                                // LongtimeCurveSettinga candidates takes the place of Iu.
                                ClsChartWFInfo clsChartWFInfo = new ClsChartWFInfo(breakerInfo.CTRatedCurrent, breakerInfo.CTRatedCurrentList, clsRelayInfoForWF.In, curveParameterInfo.RatedCurrentInCandidate, minRatedCurrent, clsRelayInfoForWF.Ir, curveParameterInfo.RatedCurrentSettingIrCandidate, clsRelayInfoForWF.Al, curveParameterInfo.LongtimeCurveSettingaCandidate, clsRelayInfoForWF.Tl, curveParameterInfo.LonglimitTimeTLCandidate, clsRelayInfoForWF.Isd, curveParameterInfo.ShorttimeCurrentISDCandidate, clsRelayInfoForWF.I2t, clsRelayInfoForWF.Tsd, curveParameterInfo.ShorttimelimitTSDI2tOnCandidate, curveParameterInfo.ShorttimelimitTSDI2tOffCandidate, clsRelayInfoForWF.InstMcr, clsRelayInfoForWF.Ii, curveParameterInfo.InstantaneousCurrentIiINSTCandidate, curveParameterInfo.InstantaneousCurrentIiMCRCandidate);
                                property = clsChartWFInfo.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IR);
                                if (property != null)
                                {
                                    // This is the same Ir rebuild and write-back as for WS and WB.
                                    property.Candidates = this.SetIrCandidates(curveParameterInfo.RatedCurrentSettingIrCandidate, irValue, breakerInfo.CTRatedCurrent);
                                    property.Value = this.SetIrCandidates(curveParameterInfo.RatedCurrentSettingIrCandidate, breakerInfo.RatedCurrent, breakerInfo.CTRatedCurrent).FirstOrDefault<ClsChartCandidate>().Value;
                                    breakerInfo.RelayInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR, property.Value);
                                }
                                clsChartParameterInfo = clsChartWFInfo;
                            }
                            break;
                        }
                    case "WS-V":
                        {
                            ClsRelayInfoForWSV clsRelayInfoForWSV = breakerInfo.RelayInfo as ClsRelayInfoForWSV;
                            if (clsRelayInfoForWSV != null)
                            {
                                // WS-V passes I6t and InstIr14 and places the CT rated current
                                // near the end of the argument list. It skips the Ir rebuild
                                // because no Ir candidate list is passed.
                                clsChartParameterInfo = new ClsChartWSVInfo(clsRelayInfoForWSV.In, curveParameterInfo.RatedCurrentInCandidate, minRatedCurrent, clsRelayInfoForWSV.I6t, clsRelayInfoForWSV.Tl, curveParameterInfo.LonglimitTimeTLCandidate, clsRelayInfoForWSV.Isd, curveParameterInfo.ShorttimeCurrentISDCandidate, clsRelayInfoForWSV.I2t, clsRelayInfoForWSV.Tsd, curveParameterInfo.ShorttimelimitTSDI2tOnCandidate, curveParameterInfo.ShorttimelimitTSDI2tOffCandidate, clsRelayInfoForWSV.InstMcr, clsRelayInfoForWSV.Ii, curveParameterInfo.InstantaneousCurrentIiINSTCandidate, curveParameterInfo.InstantaneousCurrentIiMCRCandidate, breakerInfo.CTRatedCurrent, clsRelayInfoForWSV.InstIr14);
                            }
                            break;
                        }
                    case "W&WS":
                        {
                            ClsRelayInfoForWWS clsRelayInfoForWWS = breakerInfo.RelayInfo as ClsRelayInfoForWWS;
                            if (clsRelayInfoForWWS != null)
                            {
                                // W&WS has no Ir setting of its own and takes the CT rated current
                                // as its last argument. No write-back to the relay info happens
                                // here.
                                clsChartParameterInfo = new ClsChartWWSInfo(clsRelayInfoForWWS.In, curveParameterInfo.RatedCurrentInCandidate, minRatedCurrent, clsRelayInfoForWWS.Tl, curveParameterInfo.LonglimitTimeTLCandidate, clsRelayInfoForWWS.Isd, curveParameterInfo.ShorttimeCurrentISDCandidate, clsRelayInfoForWWS.I2t, clsRelayInfoForWWS.Tsd, curveParameterInfo.ShorttimelimitTSDI2tOnCandidate, curveParameterInfo.ShorttimelimitTSDI2tOffCandidate, clsRelayInfoForWWS.InstMcr, clsRelayInfoForWWS.Ii, curveParameterInfo.InstantaneousCurrentIiINSTCandidate, curveParameterInfo.InstantaneousCurrentIiMCRCandidate, breakerInfo.CTRatedCurrent);
                            }
                            break;
                        }
                    case "VS1":
                        {
                            ClsRelayInfoForVS1 clsRelayInfoForVS = breakerInfo.RelayInfo as ClsRelayInfoForVS1;
                            if (clsRelayInfoForVS != null)
                            {
                                // VS1 uses the same parameter sequence as WS, including Iu, and
                                // the same Ir rebuild afterwards.
                                ClsChartVS1Info clsChartVS1Info = new ClsChartVS1Info(breakerInfo.CTRatedCurrent, breakerInfo.CTRatedCurrentList, clsRelayInfoForVS.In, curveParameterInfo.RatedCurrentInCandidate, minRatedCurrent, clsRelayInfoForVS.Ir, curveParameterInfo.RatedCurrentSettingIrCandidate, clsRelayInfoForVS.Iu, curveParameterInfo.ContinuousEnergizingCurrentIuCandidate, clsRelayInfoForVS.Tl, curveParameterInfo.LonglimitTimeTLCandidate, clsRelayInfoForVS.Isd, curveParameterInfo.ShorttimeCurrentISDCandidate, clsRelayInfoForVS.I2t, clsRelayInfoForVS.Tsd, curveParameterInfo.ShorttimelimitTSDI2tOnCandidate, curveParameterInfo.ShorttimelimitTSDI2tOffCandidate, clsRelayInfoForVS.InstMcr, clsRelayInfoForVS.Ii, curveParameterInfo.InstantaneousCurrentIiINSTCandidate, curveParameterInfo.InstantaneousCurrentIiMCRCandidate);
                                property = clsChartVS1Info.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IR);
                                if (property != null)
                                {
                                    // The options come from irValue, which is "0" under MV supply
                                    // and generator modules.
                                    property.Candidates = this.SetIrCandidates(curveParameterInfo.RatedCurrentSettingIrCandidate, irValue, breakerInfo.CTRatedCurrent);
                                    property.Value = this.SetIrCandidates(curveParameterInfo.RatedCurrentSettingIrCandidate, breakerInfo.RatedCurrent, breakerInfo.CTRatedCurrent).FirstOrDefault<ClsChartCandidate>().Value;
                                    breakerInfo.RelayInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR, property.Value);
                                }
                                clsChartParameterInfo = clsChartVS1Info;
                            }
                            break;
                        }
                }
            }
            // The result is either the relay-specific chart, or the empty default when inputs were
            // null, the relay info type did not match, or the code or adjustable type was not
            // handled.
            return clsChartParameterInfo;
        }
    }
}
