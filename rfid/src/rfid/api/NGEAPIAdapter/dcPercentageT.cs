/*
 * Holds one private byte value and has no public members or behavior.
 */
namespace rfid.api.NGEAPIAdapter
{
    class dcPercentageT
    {
        private byte dcPercentage;
    }
}
