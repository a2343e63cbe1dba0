/*
 * Builds the WWS chart parameter set. CT is a fixed label made from ctRatedCurrent, followed by
 * In, TL, Isd, I2T, TSD, InstMcr and Ii. Each Create call is followed by a GetProperty call that
 * swaps in this product's string ID, so each pair must keep that order, and AddLineProperties runs
 * once all of them exist.
 */
using System.Collections.Generic;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// チャート作成・パラメータ情報（WWS）
    /// </summary>
    public class ClsChartWWSInfo : ClsChartParameterInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartWWSInfo(string inValue, List<string> ratedCurrentInCandidate, string minRatedCurrent, string tlValue, List<string> longlimitTimeTLCandidate, string isdValue, List<string> shorttimeCurrentISDCandidate, string i2tValue, string tsdValue, List<string> shorttimelimitTSDI2tOnCandidate, List<string> shorttimelimitTSDI2tOffCandidate, string instMcrValue, string iiValue, List<string> instantaneousCurrentIiINSTCandidate, List<string> instantaneousCurrentIiMCRCandidate, string ctRatedCurrent)
        {
            ClearProperties();

            // 定格電流(CT) [A] ⇒ ラベル
            CreateLabelParam(E_CHART_PARAMETER_TYPES_ID.E_CT, "ID0101191", ctRatedCurrent);

            // 定格電流(In) [A] ⇒ 個別プロパティーよる特別処理
            CreateIn(inValue, ratedCurrentInCandidate, minRatedCurrent);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).StringsID = "ID0101161";  // 設定値(In)[A]

            // 長限時間[s]
            CreateTl(tlValue, longlimitTimeTLCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TL).StringsID = "ID0101162";  // 長限時間[s]

            // 短限電流[A]
            CreateIsd(isdValue, shorttimeCurrentISDCandidate);
            // The CreateI2T call below receives false, where the WSV set passes true;
            // CreateInstMcr receives false in both.
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_ISD).StringsID = "ID0101163";  // 短限電流[A]

            // I2T
            CreateI2T(i2tValue, false);

            // 短限時間[s]
            CreateTsd(tsdValue, shorttimelimitTSDI2tOnCandidate, shorttimelimitTSDI2tOffCandidate, i2tValue);
            // CreateTsd receives both TSD lists and i2tValue, matching ClsChartPropertyInfoTSD,
            // which serves its on list only while its I2T value is exactly "1".
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TSD).StringsID = "ID0101164";  // 短限時間[s]

            // 電気的瞬時トリップ最小値[A]
            CreateInstMcr(instMcrValue, false);

            // 瞬間電流[A]
            CreateIi(iiValue, instantaneousCurrentIiINSTCandidate, instantaneousCurrentIiMCRCandidate, instMcrValue);
            // CreateIi gets both candidate lists plus instMcrValue, the same value passed to
            // CreateInstMcr.
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_II).StringsID = "ID0101165";  // 瞬間電流[A]

            AddLineProperties();
        }
    }
}
