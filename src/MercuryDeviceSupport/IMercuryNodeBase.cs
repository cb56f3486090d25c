/*
 * Each node reports its Role, Cortex or FEP, as read-only.
 */
using CalroVex.InstrumentSupport;

namespace CalroVex.MercuryDeviceSupport
{
    public interface IMercuryNodeBase
    {
        MercuryNodeRole Role { get; }
    }
}
