/*
 * Gas types in declared order; the default value 0 is Air, not None or UnSet.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercurySourceTwoGasType
    {
        Air,
        Argon,
        Helium,
        Nitrogen,
        Oxygen,
        None,
        CarbonDioxide,
        CarbonMonoxide,
        FormingGas,
        OutsidePurge,
        UnSet
    }
}
