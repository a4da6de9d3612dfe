/*
 * Four M values numbered 0 to 3, with FM0 fixed at zero.
 */
namespace rfid.api.NGEAPIAdapter
{
    internal enum EC1G2MValue
    {
        C1G2MValue_MV_FM0 = 0,
        C1G2MValue_MV_2,
        C1G2MValue_MV_4,
        C1G2MValue_MV_8
    };
}
