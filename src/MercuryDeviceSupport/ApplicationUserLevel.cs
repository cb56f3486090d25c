/*
 * Enum with no named members; its only default value is 0.
 */
namespace CalroVex.MercuryDeviceSupport
{
    public enum ApplicationUserLevel
    {
    }
}
