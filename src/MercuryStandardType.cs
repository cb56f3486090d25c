/*
 * Standard kinds, numbered 0 to 3 in declared order.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercuryStandardType
    {
        MercuryTemperatureKCell,
        RuboTemperature,
        MercuryHeatCp,
        MercuryCTE
    }
}
