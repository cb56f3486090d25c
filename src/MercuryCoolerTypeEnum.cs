/*
 * Cooler kinds numbered from 0 in declared order, FinnedCooler being 0.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercuryCoolerTypeEnum
    {
        FinnedCooler,
        RCS_90,
        RCS_40,
        LNPCooler,
        QuenchCooler
    }
}
