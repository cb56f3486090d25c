/*
 * Adds nothing to IMercuryNodeBase, so a node exposes only its Role.
 */
namespace CalroVex.MercuryDeviceSupport
{
    public interface IMercuryNode : IMercuryNodeBase
    {
    }
}
