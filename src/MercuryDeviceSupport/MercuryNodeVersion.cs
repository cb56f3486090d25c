/*
 * Class with no members, so an instance carries only its object identity.
 */
namespace CalroVex.MercuryDeviceSupport
{
    public class MercuryNodeVersion
    {
    }
}
