/*
 * Declares an empty internal class with only a parameterless constructor.
 */
namespace Zebra.NGE.API
{
    internal class Class1
    {
        public Class1()
        {
        }
    }
}
