/*
 * Builds the VS1 chart parameter set by creating each property in order and then giving it a
 * string ID for this product in place of the one it was created with. ClearProperties runs before
 * any property is created. Each GetProperty call must follow the Create call that puts its
 * property in place, or there is nothing to relabel. In is also switched to the label control
 * type, and AddLineProperties runs only after every parameter exists.
 */
using System;
using System.Collections.Generic;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// チャート作成・パラメータ情報（VS1）
    /// </summary>
    public class ClsChartVS1Info : ClsChartParameterInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartVS1Info(string ctValue, List<string> ratedCurrentCtCandidate, string inValue, List<string> ratedCurrentInCandidate, string minRatedCurrent, string irValue, List<string> ratedCurrentSettingIrCandidate, string iuValue, List<string> continuousEnergizingCurrentIuCandidate, string tlValue, List<string> longlimitTimeTLCandidate, string isdValue, List<string> shorttimeCurrentISDCandidate, string i2tValue, string tsdValue, List<string> shorttimelimitTSDI2tOnCandidate, List<string> shorttimelimitTSDI2tOffCandidate, string instMcrValue, string iiValue, List<string> instantaneousCurrentIiINSTCandidate, List<string> instantaneousCurrentIiMCRCandidate)
        {
            ClearProperties();

            // 定格電流(CT) [A]
            CreateCT(ctValue, ratedCurrentCtCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_CT).StringsID = "ID0101221";

            // 定格電流(In) [A] ⇒ ラベル
            CreateIn(inValue, ratedCurrentInCandidate, minRatedCurrent);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).StringsID = "ID0101222";
            // Set after CreateIn, so it replaces whatever control type In was created with.
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).Type = E_CHART_PROPERTY_CONTROL_TYPE.E_LABEL;

            // 設定値(Ir) [A]
            CreateIr(irValue, ratedCurrentSettingIrCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IR).StringsID = "ID0101223";

            // 連続通電電流Iu [A]
            CreateIu(iuValue, continuousEnergizingCurrentIuCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IU).StringsID = "ID0101224";

            // 長限時間[s]
            CreateTl(tlValue, longlimitTimeTLCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TL).StringsID = "ID0101225";

            // 短限電流[A]
            CreateIsd(isdValue, shorttimeCurrentISDCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_ISD).StringsID = "ID0101226";

            // I2T
            CreateI2T(i2tValue, true);

            // 短限時間[s]
            CreateTsd(tsdValue, shorttimelimitTSDI2tOnCandidate, shorttimelimitTSDI2tOffCandidate, i2tValue);
            // CreateTsd receives both TSD candidate lists and i2tValue, matching
            // ClsChartPropertyInfoTSD, which serves its on list only while its I2T value is
            // exactly "1".
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TSD).StringsID = "ID0101227";

            // 電気的瞬時トリップ最小値[A]
            CreateInstMcr(instMcrValue, true);

            // 瞬間電流[A]
            CreateIi(iiValue, instantaneousCurrentIiINSTCandidate, instantaneousCurrentIiMCRCandidate, instMcrValue);
            // CreateIi takes both the INST and MCR candidate lists together with instMcrValue, the
            // same value CreateInstMcr received.
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_II).StringsID = "ID0101228";

            AddLineProperties();
        }
    }
}
