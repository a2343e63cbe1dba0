/*
 * Holds one row of a tabulated curve as strings: a current and three times. The constructor maps
 * centerTime to MidTime, lowerTime to MinTime and upperTime to MaxTime. Parsing happens later, and
 * the mechanical generator skips rows that fail to parse.
 */
namespace TelroVia.Source.Controller
{
    public class ClsMcbCurveData
    {
        public string Current { get; set; } = string.Empty;
        public string MidTime { get; set; } = string.Empty;
        public string MinTime { get; set; } = string.Empty;
        public string MaxTime { get; set; } = string.Empty;

        public ClsMcbCurveData(string current, string centerTime, string lowerTime, string upperTime)
        {
            this.Current = current;
            this.MidTime = centerTime;
            this.MinTime = lowerTime;
            this.MaxTime = upperTime;
        }
    }
}
