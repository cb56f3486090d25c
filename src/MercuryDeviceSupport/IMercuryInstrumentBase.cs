/*
 * Sees an instrument only as the sequence of its nodes.
 */
using System.Collections.Generic;

namespace CalroVex.MercuryDeviceSupport
{
    public interface IMercuryInstrumentBase
    {
        IEnumerable<IMercuryNodeBase> Nodes { get; }
    }
}
