/*
 * Only UnSet, which the tests expect from a new MercuryTareStatusItem.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercuryTareState
    {
        UnSet
    }
}
