/*
 * Holds the setting parameters for one model type as text. Apart from the integer CT secondary
 * current, every setting is a pair of strings giving its candidates and its initial choice; the
 * settings are CT primary current, long-term current, operation time multiplier, time curve type
 * and instantaneous current.
 */
namespace TelroVia.Source.Models.DataModel
{
    public class ClsMelproSCurveParamTableInfo
    {
        public string ModelType { get; set; }
        public int CTSecondaryCurrent { get; set; }
        public string CTPrimaryCurrentCandidate { get; set; }
        public string CTPrimaryCurrentInitial { get; set; }
        public string LongtermCurrentCandidate { get; set; }
        public string LongtermCurrentInitial { get; set; }
        public string OperationTimeMultiplierCandidate { get; set; }
        public string OperationTimeMultiplierInitial { get; set; }
        public string TimeCurveTypeCandidate { get; set; }
        public string TimeCurveTypeInitial { get; set; }
        public string InstCurrentCandidate { get; set; }
        public string InstCurrentInitial { get; set; }

        /// <summary>
        /// Leaves every string null and the CT secondary current at zero until the properties are
        /// assigned.
        /// </summary>
        public ClsMelproSCurveParamTableInfo()
        {
        }

        /// <summary>
        /// Arguments come in candidate-then-initial pairs. The body assigns the instantaneous pair
        /// in the opposite order, which has no effect because each assignment is independent. No
        /// string is checked or parsed here.
        /// </summary>
        public ClsMelproSCurveParamTableInfo(string modelType, int ctSecondaryCurrent, string ctPrimaryCurrentCandidate, string ctPrimaryCurrentInitial, string longtermCurrentCandidate, string longtermCurrentInitial, string operationTimeMultiplierCandidate, string operationTimeMultiplierInitial, string timeCurveTypeCandidate, string timeCurveTypeInitial, string instCurrentCandidate, string instCurrentInitial)
        {
            this.ModelType = modelType;
            this.CTSecondaryCurrent = ctSecondaryCurrent;
            this.CTPrimaryCurrentCandidate = ctPrimaryCurrentCandidate;
            this.CTPrimaryCurrentInitial = ctPrimaryCurrentInitial;
            this.LongtermCurrentCandidate = longtermCurrentCandidate;
            this.LongtermCurrentInitial = longtermCurrentInitial;
            this.OperationTimeMultiplierCandidate = operationTimeMultiplierCandidate;
            this.OperationTimeMultiplierInitial = operationTimeMultiplierInitial;
            this.TimeCurveTypeCandidate = timeCurveTypeCandidate;
            this.TimeCurveTypeInitial = timeCurveTypeInitial;
            this.InstCurrentInitial = instCurrentInitial;
            this.InstCurrentCandidate = instCurrentCandidate;
        }
    }
}
