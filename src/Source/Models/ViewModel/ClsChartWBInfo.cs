/*
 * Builds the WB chart parameter set from CT, In, Ir, InstMcr and Ii only, with no Iu, TL, Isd, I2T
 * or TSD properties. Each Create call is followed by a GetProperty call that replaces the string
 * ID, so each pair must keep that order. In is also switched to the label control type.
 */
using System;
using System.Collections.Generic;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// チャート作成・パラメータ情報（WB）
    /// </summary>
    public class ClsChartWBInfo : ClsChartParameterInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartWBInfo(string ctValue, List<string> ratedCurrentCtCandidate, string inValue, List<string> ratedCurrentInCandidate, string minRatedCurrent, string irValue, List<string> ratedCurrentSettingIrCandidate, string instMcrValue, string iiValue, List<string> instantaneousCurrentIiINSTCandidate, List<string> instantaneousCurrentIiMCRCandidate)
        {
            ClearProperties();

            // 定格電流(CT) [A]
            CreateCT(ctValue, ratedCurrentCtCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_CT).StringsID = "ID0101144";

            // 定格電流(In) [A] ⇒ ラベル
            CreateIn(inValue, ratedCurrentInCandidate, minRatedCurrent);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).StringsID = "ID0101145";
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).Type = E_CHART_PROPERTY_CONTROL_TYPE.E_LABEL;

            // 設定値(Ir) [A]
            CreateIr(irValue, ratedCurrentSettingIrCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IR).StringsID = "ID0101146";

            // 電気的瞬時トリップ最小値[A]
            CreateInstMcr(instMcrValue, true);

            // 瞬間電流[A]
            CreateIi(iiValue, instantaneousCurrentIiINSTCandidate, instantaneousCurrentIiMCRCandidate, instMcrValue);
            // CreateIi gets both candidate lists plus instMcrValue, the same value passed to
            // CreateInstMcr just before.
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_II).StringsID = "ID0101147";

            // Called only after every property exists.
            AddLineProperties();
        }
    }
}
