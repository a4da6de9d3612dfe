/*
 * Two-choice setting whose first member, DRV_8, is pinned to numeric zero.
 */
namespace rfid.api.NGEAPIAdapter
{
    internal enum EC1G2DRValue
    {
        C1G2DRValue_DRV_8 = 0,
        C1G2DRValue_DRV_64_3
    };
}
