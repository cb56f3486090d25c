/*
 * Segment factory that builds an InstrumentItemSegment from a uint id and exposes the supported
 * keys and instances.
 */
using System.Collections.Generic;

namespace CalroVex.InstrumentSupport
{
    public interface IInstrumentItemSegmentFactory
    {
        InstrumentItemSegment CreateSegmentForId(uint id);

        List<string> SupportedSegmentKeys { get; }

        List<InstrumentItemSegment> SupportedSegmentInstances { get; }

    }
}
