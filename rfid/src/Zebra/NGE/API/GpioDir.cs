/*
 * Holds one public byte field, gpioDir, which starts at zero.
 */
namespace Zebra.NGE.API
{
    public class GpioDir
    {
		public byte	gpioDir = 0;
    }
}
