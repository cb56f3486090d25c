using System.Collections.Generic;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// One record of an instrument file: tag, whole length, payload and the original header bytes.
    /// </summary>
    public interface IMercuryRecord
    {
        string Tag { get; set; }

        int Length { get; set; }

        List<byte> Data { get; set; }

        List<byte> Header { get; set; }

        InstrumentItemPersistenceContraints InstrumentItemPersistenceContraints { get; set; }
    }
}
