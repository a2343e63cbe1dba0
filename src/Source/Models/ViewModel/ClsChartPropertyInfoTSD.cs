/*
 * Models the TSD chart property, whose candidate list depends on the current I2T setting. The
 * constructor starts with an empty I2T value and two empty lists. LinkageUpdate copies the value
 * of an I2T property into I2TValue, and Candidates then serves either the on list or the off list
 * from it.
 */
using System;
using System.Collections.Generic;

namespace TelroVia.Source.Models.ViewModel
{
    public class ClsChartPropertyInfoTSD : ClsChartParameterPropertyInfo
    {

        #region 補助変数

        /// <summary>
        /// i2t値
        /// </summary>
        public string I2TValue { get; set; }

        #endregion


        /// <summary>
        /// 候補値の取得
        /// </summary>
        override public List<ClsChartCandidate> Candidates
        {
            get
            {
                // Only the exact text "1" selects the on list; an empty value, "0" or any other
                // text gives the off list. Example: after LinkageUpdate from an I2T value of "1",
                // Candidates returns CandidatesI2tOn.
                if (I2TValue.Equals("1") == true)
                {
                    return CandidatesI2tOn;
                }
                else
                {
                    return CandidatesI2tOff;
                }
            }
        }

        /// <summary>
        /// 候補値のリスト
        /// </summary>
        public List<ClsChartCandidate> CandidatesI2tOn { get; set; }

        /// <summary>
        /// 候補値のリスト
        /// </summary>
        public List<ClsChartCandidate> CandidatesI2tOff { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartPropertyInfoTSD()
            : base()
        {
            ID = E_CHART_PARAMETER_TYPES_ID.E_TSD;
            StringsID = "ID0101125";  // 短限時間限界[s]
            Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_UP_DOWN;
            Value = string.Empty;
            I2TValue = string.Empty;
            CandidatesI2tOn = new List<ClsChartCandidate>();
            CandidatesI2tOff = new List<ClsChartCandidate>();
        }


        /// <summary>
        /// 連動更新
        /// </summary>
        override public void LinkageUpdate(ClsChartParameterPropertyInfo targetProperty)
        {
            // Changes from any other property are ignored.
            if (targetProperty.ID == E_CHART_PARAMETER_TYPES_ID.E_I2T)
            {
                string value = targetProperty.Value.ToString();
                I2TValue = value;
            }
        }
    }
}
