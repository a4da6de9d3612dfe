/*
 * Public settings class that records which antenna it applies to.
 */
namespace rfid.api
{
    public class CableLossCompensation
    {
        public ushort AntennaID { get; set; }
    }
}
