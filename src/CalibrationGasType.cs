/*
 * Nitrogen is 0 and Helium is 1, the same numbers GasTypeEnum gives them.
 */
namespace CalroVex.InstrumentSupport
{
    public enum CalibrationGasType
    {
        Nitrogen = 0,
        Helium = 1,
    }
}
