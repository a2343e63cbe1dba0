/*
 * Builds the WSV chart parameter set, which shows CT as a fixed label, adds I6T and an INST_IR14
 * yes/no setting, and lets that setting replace the Ii candidates. The constructor keeps the INST
 * candidate list and the starting Ii value in fields and creates the INST_IR14 setting after Ii.
 * It then calls ResetIiCandidate, which clears Ii's candidates and refills them either with the
 * single C_IR14_II_VALUE entry or from the kept list.
 */
using System;
using System.Collections.Generic;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// チャート作成・パラメータ情報（WSV）
    /// </summary>
    public class ClsChartWSVInfo : ClsChartParameterInfo
    {
        /// <summary>
        /// 瞬間電流の候補値
        /// </summary>
        private List<string> mIiCandidate;
        /// <summary>
        /// Starting Ii value, restored whenever ResetIiCandidate runs with the setting off.
        /// </summary>
        private string mIiDefultValue = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartWSVInfo(string inValue, List<string> ratedCurrentInCandidate, string minRatedCurrent, string i6tValue, string tlValue, List<string> longlimitTimeTLCandidate, string isdValue, List<string> shorttimeCurrentISDCandidate, string i2tValue, string tsdValue, List<string> shorttimelimitTSDI2tOnCandidate, List<string> shorttimelimitTSDI2tOffCandidate, string instMcrValue, string iiValue, List<string> instantaneousCurrentIiINSTCandidate, List<string> instantaneousCurrentIiMCRCandidate, string ctRatedCurrent, string instIr14Value)
        {
            ClearProperties();

            // 定格電流(CT) [A] ⇒ ラベル
            CreateLabelParam(E_CHART_PARAMETER_TYPES_ID.E_CT, "ID0101187", ctRatedCurrent);

            // 定格電流(In) [A] ⇒ 個別プロパティーよる特別処理
            CreateIn(inValue, ratedCurrentInCandidate, minRatedCurrent);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).StringsID = "ID0101156";  // 設定値(In)[A]

            // I6T
            CreateI6T(i6tValue);

            // 長限時間[s]
            CreateTl(tlValue, longlimitTimeTLCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TL).StringsID = "ID0101157";  // 長限時間[s]

            // 短限電流[A]
            CreateIsd(isdValue, shorttimeCurrentISDCandidate);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_ISD).StringsID = "ID0101158";  // 短限電流[A]

            // I2T
            CreateI2T(i2tValue, true);

            // 短限時間[s]
            CreateTsd(tsdValue, shorttimelimitTSDI2tOnCandidate, shorttimelimitTSDI2tOffCandidate, i2tValue);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TSD).StringsID = "ID0101159";  // 短限時間[s]

            // 電気的瞬時トリップ最小値[A]
            CreateInstMcr(instMcrValue, false);

            // 瞬間電流[A]
            CreateIi(iiValue, instantaneousCurrentIiINSTCandidate, instantaneousCurrentIiMCRCandidate, instMcrValue);
            GetProperty(E_CHART_PARAMETER_TYPES_ID.E_II).StringsID = "ID0101160";  // 瞬間電流[A]

            // 削除しないように候補をコピーする
            mIiCandidate = instantaneousCurrentIiINSTCandidate;
            // Kept by reference; it is a list of strings, so clearing Ii's ClsChartCandidate list
            // later does not empty it.
            mIiDefultValue = iiValue;

            // インスッタント10xIr(Ir≧25Aに適用)
            CreateSettingYesNoParam(E_CHART_PARAMETER_TYPES_ID.E_INST_IR14, "ID0101188", instIr14Value);
            // Must follow CreateIi and the two field assignments, since it finds Ii through
            // GetProperty and refills it from them.
            ResetIiCandidate(instIr14Value);

            AddLineProperties();
        }

        /// <summary>
        /// 「10×Ir以下」を加味した瞬間電流の候補値にリセット
        /// </summary>
        /// <param name="instIr14Value"></param>
        public void ResetIiCandidate(object instIr14Value)
        {
            // ベース項目の位置を使って瞬間電流を取得
            ClsChartPropertyInfoIi ii = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_II) as ClsChartPropertyInfoIi;
            // Does nothing if no Ii property is found or if it is not a ClsChartPropertyInfoIi.
            if (ii != null)
            {
                ii.Candidates.Clear();
                // Only a string "1" matches; object.Equals on a boxed integer 1 returns false.
                // Example: "1" leaves one candidate, C_IR14_II_VALUE, and selects it, while null
                // or "0" rebuilds the list from mIiCandidate and restores mIiDefultValue.
                if (instIr14Value != null && instIr14Value.Equals("1") == true)
                {
                    ii.Candidates.Add(new ClsChartCandidate(C_IR14_II_VALUE, C_IR14_II_VALUE));
                    ii.Value = C_IR14_II_VALUE;
                }
                else
                {
                    // The refill always uses the INST candidates kept by the constructor, whatever
                    // instMcrValue was.
                    ii.Candidates.AddRange(CreateNumCandidateList(mIiCandidate));
                    ii.Value = mIiDefultValue;
                }
            }
        }
    }
}
