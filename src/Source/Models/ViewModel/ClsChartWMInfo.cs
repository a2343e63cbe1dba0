/*
 * Builds the WM chart parameter set. Here In is an adjustable value bounded by a minimum, a
 * maximum and a step instead of a candidate list, and Il takes the place of Ir. The class adds its
 * own CreateIn overload for that In property. The rest follows the shared pattern: create a
 * property, replace its string ID, and call AddLineProperties last.
 */
using System.Collections.Generic;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// チャート作成・パラメータ情報（WM）
    /// </summary>
    public class ClsChartWMInfo : ClsChartParameterInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartWMInfo(string inValue, double ratedCurrentSettingIrMin, double ratedCurrentSettingIrMax, double ratedCurrentSettingIrVariation, string minRatedCurrent, string ilValue, List<string> longtermCurrentILCandidate, string tlValue, List<string> longlimitTimeTLCandidate, string isdValue, List<string> shorttimeCurrentISDCandidate, string i2tValue, string tsdValue, List<string> shorttimelimitTSDI2tOnCandidate, List<string> shorttimelimitTSDI2tOffCandidate, string instMcrValue, string iiValue, List<string> instantaneousCurrentIiINSTCandidate, List<string> instantaneousCurrentIiMCRCandidate)
        {
            ClearProperties();

            // 設定値(In) [A] ⇒ 個別プロパティーよる特別処理
            CreateIn(inValue, ratedCurrentSettingIrMin, ratedCurrentSettingIrMax, ratedCurrentSettingIrVariation, minRatedCurrent);
            // Relabels the property that the five-argument CreateIn just added through
            // AddProperty.
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).StringsID = "ID0101138";

            // 設定値(Il) [A]
            CreateIl(ilValue, longtermCurrentILCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IL).StringsID = "ID0101139";

            // 長限時間[s]
            CreateTl(tlValue, longlimitTimeTLCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TL).StringsID = "ID0101140";

            // 短限電流[A]
            CreateIsd(isdValue, shorttimeCurrentISDCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_ISD).StringsID = "ID0101141";

            // I2T
            CreateI2T(i2tValue, true);

            // 短限時間[s]
            CreateTsd(tsdValue, shorttimelimitTSDI2tOnCandidate, shorttimelimitTSDI2tOffCandidate, i2tValue);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TSD).StringsID = "ID0101142";

            // 電気的瞬時トリップ最小値[A]
            CreateInstMcr(instMcrValue, true);

            // 瞬間電流[A]
            CreateIi(iiValue, instantaneousCurrentIiINSTCandidate, instantaneousCurrentIiMCRCandidate, instMcrValue);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_II).StringsID = "ID0101143";

            AddLineProperties();
        }


        /// <summary>
        /// 独自プロパティ「設定値(In) [A]」の作成
        /// </summary>
        /// <param name="targetValue">プロパティー値</param>
        /// <param name="minValue">候補値の最小値</param>
        /// <param name="maxValue">候補値の最大値</param>
        /// <param name="incrementValue">候補値の刻み</param>
        /// <param name="minRatedValue">選定制約情報による最小値</param>
        protected void CreateIn(string targetValue, double minValue, double maxValue, double incrementValue, string minRatedValue)
        {
            // The WM-specific In property holds the range as MinValue, MaxValue and IncrementValue
            // text.
            ClsChartPropertyInfoInForWM prop = new ClsChartPropertyInfoInForWM();
            if (targetValue != null)
            {
                prop.Value = targetValue;
            }
            else
            {
                prop.Value = string.Empty;
            }
            // The bounds and the step are stored as text from double.ToString, which follows the
            // current culture.
            prop.MaxValue = maxValue.ToString();

            double result;
            // The lower bound is raised to minRatedValue only when that string parses and is above
            // minValue. Example: minValue 100 with "125" gives MinValue "125". With "80", or with
            // a null or non-numeric string that fails TryParse, it stays "100". A raised bound
            // keeps the caller's original text.
            if (double.TryParse(minRatedValue, out result) == true && minValue < result)
            {
                prop.MinValue = minRatedValue;
            }
            else
            {
                prop.MinValue = minValue.ToString();
            }

            prop.IncrementValue = incrementValue.ToString();
            AddProperty(prop);
        }
    }
}
