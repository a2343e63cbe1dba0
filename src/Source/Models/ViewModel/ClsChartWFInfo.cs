/*
 * Builds the WF chart parameter set; compared with VS1 it has an Al property after TL and no Iu.
 * ClearProperties runs first. Each property is then created and given a string ID for this product
 * through a GetProperty call that must come after its Create call. In is also switched to the
 * label control type, and AddLineProperties runs last.
 */
using System;
using System.Collections.Generic;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// チャート作成・パラメータ情報（WF）
    /// </summary>
    public class ClsChartWFInfo : ClsChartParameterInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartWFInfo(string ctValue, List<string> ratedCurrentCtCandidate, string inValue, List<string> ratedCurrentInCandidate, string minRatedCurrent, string irValue, List<string> ratedCurrentSettingIrCandidate, string alValue, List<string> longtimeCurveSettingaCandidate, string tlValue, List<string> longlimitTimeTLCandidate, string isdValue, List<string> shorttimeCurrentISDCandidate, string i2tValue, string tsdValue, List<string> shorttimelimitTSDI2tOnCandidate, List<string> shorttimelimitTSDI2tOffCandidate, string instMcrValue, string iiValue, List<string> instantaneousCurrentIiINSTCandidate, List<string> instantaneousCurrentIiMCRCandidate)
        {
            ClearProperties();

            // 定格電流(CT) [A]
            CreateCT(ctValue, ratedCurrentCtCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_CT).StringsID = "ID0101148";

            // 定格電流(In) [A] ⇒ ラベル
            CreateIn(inValue, ratedCurrentInCandidate, minRatedCurrent);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).StringsID = "ID0101149";
            // Set after CreateIn, so it overrides the control type In was created with.
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).Type = E_CHART_PROPERTY_CONTROL_TYPE.E_LABEL;

            // 設定値(Ir) [A]
            CreateIr(irValue, ratedCurrentSettingIrCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IR).StringsID = "ID0101150";

            // 長限時間[s]
            CreateTl(tlValue, longlimitTimeTLCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TL).StringsID = "ID0101151";

            // 長時間カーブ指定「a」
            CreateAl(alValue, longtimeCurveSettingaCandidate);
            // Al gets its string ID the same way, so CreateAl must stay ahead of this lookup.
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_AL).StringsID = "ID0101152";

            // 短限電流[A]
            CreateIsd(isdValue, shorttimeCurrentISDCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_ISD).StringsID = "ID0101153";

            // I2T
            CreateI2T(i2tValue, true);

            // 短限時間[s]
            CreateTsd(tsdValue, shorttimelimitTSDI2tOnCandidate, shorttimelimitTSDI2tOffCandidate, i2tValue);
            // CreateTsd receives both TSD candidate lists and i2tValue, matching
            // ClsChartPropertyInfoTSD, which serves its on list only while its I2T value is
            // exactly "1".
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TSD).StringsID = "ID0101154";

            // 電気的瞬時トリップ最小値[A]
            CreateInstMcr(instMcrValue, true);

            // 瞬間電流[A]
            CreateIi(iiValue, instantaneousCurrentIiINSTCandidate, instantaneousCurrentIiMCRCandidate, instMcrValue);
            // CreateIi takes both the INST and MCR lists with instMcrValue, the same value
            // CreateInstMcr received.
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_II).StringsID = "ID0101155";

            AddLineProperties();
        }
    }
}
