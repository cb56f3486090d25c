using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CalroVex.InstrumentSupport.Stubs;
using Xunit;

// The segment factory singleton is process-wide, so the tests that set it must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalroVex.InstrumentSupport.Tests
{
    /// <summary>
    /// Builds data files as the instrument lays them out: a 4-byte ASCII tag, a 4-byte
    /// little-endian payload length, then the payload.
    /// </summary>
    internal static class FileBytes
    {
        public static List<byte> Record(string tag, IEnumerable<byte> payload)
        {
            var bytes = new List<byte>(Encoding.ASCII.GetBytes(tag));
            var data = payload.ToList();
            bytes.AddRange(BitConverter.GetBytes(data.Count));
            bytes.AddRange(data);
            return bytes;
        }

        public static List<byte> Ints(params uint[] values) => values.SelectMany(BitConverter.GetBytes).ToList();

        public static List<byte> Floats(params float[] values) => values.SelectMany(BitConverter.GetBytes).ToList();

        public static List<byte> Concat(params IEnumerable<byte>[] parts) => parts.SelectMany(p => p).ToList();

        public static StandInInstrument Instrument() =>
            new StandInInstrument(new Dictionary<int, string> { { 1, "Temperature" }, { 2, "Heat Flow" } }) { InstrumentProtocolVersion = 1 };

        /// <summary>
        /// An SGMT payload for a stand-in segment: substatus, segment id, unique tag, then the body.
        /// </summary>
        public static List<byte> Sgmt(uint segmentId, uint uniqueTag, float value) => Concat(Ints(1, segmentId, uniqueTag), Floats(value));
    }
}
