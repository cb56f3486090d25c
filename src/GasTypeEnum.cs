/*
 * Nitrogen is 0, and Helium through Argon take 1 to 4 in order.
 */
namespace CalroVex.InstrumentSupport
{
    public enum GasTypeEnum
    {
        Nitrogen = 0,
        Helium,
        Oxygen,
        Air,
        Argon
    };
}
