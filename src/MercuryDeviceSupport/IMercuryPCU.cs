/*
 * Node interface that adds no members to those of IMercuryNode.
 */
namespace CalroVex.MercuryDeviceSupport
{
    public interface IMercuryPCU : IMercuryNode
    {
    }
}
