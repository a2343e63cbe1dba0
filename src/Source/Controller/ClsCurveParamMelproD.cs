using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// Settings for a relay with CT ratio, a pickup stage and three instantaneous stages. Each
    /// stage has its own enable flag, current and time.
    /// </summary>
    public class ClsCurveParamMelproD : ClsCurveParams
    {
        /// <summary>
        /// CT一次側電流
        /// </summary>
        public decimal CTPrimaryCurrent { get; set; }

        /// <summary>
        /// CT二次側電流
        /// </summary>
        public decimal CTSecondaryCurrent { get; set; }

        /// <summary>
        /// OC4-Picup設定
        /// </summary>
        public bool OC4PicupSetting { get; set; }

        /// <summary>
        /// OC4-Picup電流
        /// </summary>
        public decimal OC4PicupCurrent { get; set; }

        /// <summary>
        /// 動作時間TAP
        /// </summary>
        public decimal OperationTimeMultiplier { get; set; }

        /// <summary>
        /// 時間曲線タイプ
        /// </summary>
        public string TimeCurveType { get; set; }

        /// <summary>
        /// OC3-Inst設定
        /// </summary>
        public bool OC3InstSetting { get; set; }

        /// <summary>
        /// OC3-Inst電流
        /// </summary>
        public decimal OC3InstCurrent { get; set; }

        /// <summary>
        /// OC3-Inst時間
        /// </summary>
        public decimal OC3InstTime { get; set; }

        /// <summary>
        /// OC2-Inst設定
        /// </summary>
        public bool OC2InstSetting { get; set; }

        /// <summary>
        /// OC2-Inst電流
        /// </summary>
        public decimal OC2InstCurrent { get; set; }

        /// <summary>
        /// OC2-Inst時間
        /// </summary>
        public decimal OC2InstTime { get; set; }

        /// <summary>
        /// OC1-Inst設定
        /// </summary>
        public bool OC1InstSetting { get; set; }

        /// <summary>
        /// OC1-Inst電流
        /// </summary>
        public decimal OC1InstCurrent { get; set; }

        /// <summary>
        /// OC1-Inst時間
        /// </summary>
        public decimal OC1InstTime { get; set; }
    }
}
