/*
 * Its single member, UnSet, equals the default value 0.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercurySensorLocation
    {
        UnSet
    }
}
