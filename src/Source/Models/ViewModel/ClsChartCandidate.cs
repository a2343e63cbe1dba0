namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// Data class for Candidate values of parameters.
    /// </summary>
    public class ClsChartCandidate
    {
        /// <summary>
        /// Candidate text
        /// </summary>
        public string Text 
        {
            get;
            set; 
        }
        /// <summary>
        /// Candidate value
        /// </summary>
        public string Value
        {
            get; 
            set; 
        }

        /// <summary>
        /// Initializer
        /// </summary>
        public ClsChartCandidate()
        {
            // Both fields start empty rather than null so display code can use them directly.
            Text = string.Empty;
            Value = string.Empty;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text">Candidate text</param>
        /// <param name="value">Candidate value</param>
        public ClsChartCandidate(string text, string value)
        {
            Text = text;
            Value = value;
        }
    }
}
