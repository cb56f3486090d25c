/*
 * Interface declaring no members, so any class can implement it.
 */
namespace CalroVex.MercuryDeviceSupport
{
    public interface IMercuryStatus
    {
    }
}
