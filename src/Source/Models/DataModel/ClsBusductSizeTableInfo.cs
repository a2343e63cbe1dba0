/*
 * Holds one row of a busduct sizing table: an integer rated current, a conductor material code, a
 * size label, a sectional area and a priority, all set by the constructor.
 */
namespace TelroVia.Source.Models.DataModel
{
    public class ClsBusductSizeTableInfo
    {
        public ClsBusductSizeTableInfo(int ratedCurrent, int conductorMaterial, string busductSize, decimal sectionalArea, int priority)
        {
            RatedCurrent = ratedCurrent;
            ConductorMaterial = conductorMaterial;
            BusductSize = busductSize;
            SectionalArea = sectionalArea;
            Priority = priority;
        }

        public int RatedCurrent { get; set; }
        public int ConductorMaterial { get; set; }
        public string BusductSize { get; set; }
        public virtual decimal SectionalArea { get; set; }
        public int Priority { get; set; }
    }
}
