/*
 * Node roles; Cortex, as value 0, is the default.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercuryNodeRole
    {
        Cortex,
        FEP
    }
}
