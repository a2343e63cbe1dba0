/*
 * Holds an ambient temperature paired with its integer identifier, both set by the constructor and
 * still writable afterwards.
 */
namespace TelroVia.Source.Models.DataModel
{
    public class ClsBusductAmbientTempTableInfo
    {
        public ClsBusductAmbientTempTableInfo(int ambientTemp, int ambientTempId)
        {
            AmbientTemp = ambientTemp;
            AmbientTempId = ambientTempId;
        }

        public int AmbientTemp { get; set; }
        public int AmbientTempId { get; set; }
    }
}
