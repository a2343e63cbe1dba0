namespace TelroVia
{
    /// <summary>
    /// Pairs a rated current with a busduct size, both kept as strings.
    /// </summary>
    public class ClsBusductSizeInfo
    {
        /// <summary>
        /// Stores both values as passed, with no checks, so nulls are kept.
        /// </summary>
        public ClsBusductSizeInfo(string ratedCurrent, string busductSize)
        {
            this.RatedCurrent = ratedCurrent;
            this.BusductSize = busductSize;
        }


        public string RatedCurrent { get; set; }

        public string BusductSize { get; set; }

    }
}
