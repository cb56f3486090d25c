using System;
using CalroVex.InstrumentSupport;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// A procedure: its segments and the signals it records.
    /// </summary>
    public interface IMercuryProcedure : IInstrumentItem
    {
        SignalSectionData SignalSection { get; }

        bool ToFile(string filename, int instrumentVersion, out Exception exception);
    }
}
