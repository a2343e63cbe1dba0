using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// Settings for a relay with one long-term stage and one instantaneous stage driven through a
    /// CT ratio.
    /// </summary>
    public class ClsCurveParamMelproS : ClsCurveParams
    {
        /// <summary>
        /// INST時間
        /// </summary>
        public static readonly decimal C_INST_TIME = new decimal(0.04);

        /// <summary>
        /// 長延時ロック時電流値
        /// </summary>
        public static readonly decimal C_LONGTERM_CURRENT_LOCK = decimal.Zero;

        /// <summary>
        /// 瞬時ロック時電流値
        /// </summary>
        public static readonly decimal C_INST_CURRENT_LOCK = decimal.Zero;

        /// <summary>
        /// CT一次電流
        /// </summary>
        public decimal CTPrimaryCurrent { get; set; }

        /// <summary>
        /// CT二次電流
        /// </summary>
        public decimal CTSecondaryCurrent { get; set; }

        /// <summary>
        /// LongtermCurrent
        /// </summary>
        public decimal LongtermCurrent { get; set; }

        /// <summary>
        /// OperationTimeMultiplier
        /// </summary>
        public decimal OperationTimeMultiplier { get; set; }

        /// <summary>
        /// TimeCurveType
        /// </summary>
        public string TimeCurveType { get; set; }

        /// <summary>
        /// InstCurrent
        /// </summary>
        public decimal InstCurrent { get; set; }
    }
}
