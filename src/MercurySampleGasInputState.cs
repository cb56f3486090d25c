/*
 * Sample gas sources; None is 0 and so the default.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercurySampleGasInputState
    {
        None,
        SourceOne,
        SourceTwo,
        AuxiliaryInput
    }
}
