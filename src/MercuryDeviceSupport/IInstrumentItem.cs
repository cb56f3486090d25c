using System;
using System.Collections.Generic;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// An item that travels to and from the instrument in its binary layout.
    /// </summary>
    public interface IInstrumentItem : ICloneable
    {
        uint Id { get; }

        List<byte> ToBinary(int instrumentVersion);

        bool FromBinary(List<byte> message, int instrumentVersion, out Exception exception);
    }
}
