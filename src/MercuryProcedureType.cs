/*
 * Its one member, Empty, is also the default value 0.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercuryProcedureType
    {
        Empty
    }
}
