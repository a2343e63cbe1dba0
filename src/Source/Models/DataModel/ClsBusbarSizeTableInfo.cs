/*
 * Holds one row of a busbar sizing table: a current value, a conductor material code, a size
 * label, a sectional area and a priority. The constructor fills all five, and every property is
 * virtual and stays writable.
 */
namespace TelroVia.Source.Models.DataModel
{
    public class ClsBusbarSizeTableInfo
    {
        public ClsBusbarSizeTableInfo(decimal currentCarrying, int conductorMaterial, string busbarSize, decimal sectionalArea, int priority)
        {
            CurrentCarrying = currentCarrying;
            ConductorMaterial = conductorMaterial;
            BusbarSize = busbarSize;
            SectionalArea = sectionalArea;
            Priority = priority;
        }

        public virtual decimal CurrentCarrying { get; set; }
        public virtual int ConductorMaterial { get; set; }
        public virtual string BusbarSize { get; set; }
        public virtual decimal SectionalArea { get; set; }
        public virtual int Priority { get; set; }
    }
}
