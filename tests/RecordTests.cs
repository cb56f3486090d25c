/*
 * Checks parsing of records made of a tag, a length and a payload. Reading by byte offset from a
 * file's Data gives null for an unknown tag or too few bytes. Streaming from DataCollectionList
 * reads across chunk borders, returns an unknown tag as a plain MercuryRecord and throws when a
 * record is cut short.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static CalroVex.InstrumentSupport.Tests.FileBytes;

namespace CalroVex.InstrumentSupport.Tests
{
    public class RecordTests
    {
        [Fact]
        public void ReadsEachRecordByOffset()
        {
            var file = new MercuryFile("Procedure.dat");
            file.Data.AddRange(Concat(
                Record("VER ", Ints(1, 2, 3, 4, 5)),
                Record("DATA", Floats(1.5f, -2f, 3f)),
                Record("STAT", Ints(0x10)),
                Record("GET ", Ints(0x01000800)),
                Record("EVNT", Ints(1, 7, 9)),
                Record("SGMT", Sgmt(3, 12, 0f)),
                Record("ACTN", new byte[0])));

            var records = new List<IMercuryRecord>();
            // Each record's offset is the sum of the lengths read so far. The loop ends on the
            // null returned past the last record.
            for (var record = file.GetMercuryRecord(0); record != null; record = file.GetMercuryRecord(records.Sum(r => r.Length)))
                records.Add(record);

            Assert.Equal(new[] { "VER ", "DATA", "STAT", "GET ", "EVNT", "SGMT", "ACTN" }, records.Select(r => r.Tag));
            Assert.Equal("VER 2.3.4.5", records[0].ToString());
            var data = Assert.IsType<MercuryDataRecord>(records[1]);
            // Length counts the 8-byte header too: 8 plus three 4-byte floats gives 20.
            Assert.Equal(20, data.Length);
            Assert.Equal(3, data.Points);
            Assert.Equal(-2f, data[1]);
            Assert.Equal(0x10u, Assert.IsType<MercuryStatRecord>(records[2]).Substatus);
            // GET prints its word as hexadecimal digits without leading zeros.
            Assert.Equal("1000800", records[3].ToString());
            // EVNT prints the type and only the first data word, with a trailing space, so the 9
            // is left out.
            Assert.Equal("EVENT TYPE:1 DATA:7 ", records[4].ToString());
            var sgmt = Assert.IsType<MercurySgmtRecord>(records[5]);
            Assert.Equal(3u, sgmt.SegmentId);
            Assert.Equal(12u, sgmt.UniqueTag);
            Assert.IsType<MercuryRecord>(records[6]);
            // An empty ACTN payload gives a plain MercuryRecord whose Header is the tag followed
            // by a zero length.
            Assert.Equal(Concat(TagBytes("ACTN"), Ints(0)), records[6].Header);
        }

        private static IEnumerable<byte> TagBytes(string tag) => System.Text.Encoding.ASCII.GetBytes(tag);

        /// <summary>
        /// The cases, in order: an unknown tag, a DATA record cut to 11 of its 12 bytes, an offset
        /// at the end of the data, three bytes that cannot hold a tag, and a length of
        /// uint.MaxValue with no payload.
        /// </summary>
        public static TheoryData<List<byte>, int> Unreadable => new TheoryData<List<byte>, int>
        {
            { Record("XYZW", Ints(1)), 0 },
            { Record("DATA", Ints(1)).GetRange(0, 11), 0 },
            { Record("DATA", Ints(1)), 12 },
            { Record("DATA", Ints(1)).GetRange(0, 3), 0 },
            { Concat(TagBytes("DATA"), Ints(uint.MaxValue)), 0 },
        };

        [Theory]
        [MemberData(nameof(Unreadable))]
        public void AnUnknownTagOrAShortRecordGivesNull(List<byte> bytes, int offset)
        {
            var file = new MercuryFile("Procedure.dat");
            file.Data.AddRange(bytes);

            Assert.Null(file.GetMercuryRecord(offset));
        }

        [Fact]
        public void StreamsRecordsAcrossChunkBorders()
        {
            var instrument = Instrument();
            instrument.CommonIDDVersion = 4;
            var file = new MercuryFile(instrument, MercuryKnownFileType.ProcedureData);
            var bytes = Concat(Record("DATA", Floats(1f, 2f)), Record("QQQQ", Ints(5)), Record("STAT", Ints(6)));
            // Splits the bytes into 5-byte chunks, so tags, lengths and payloads straddle chunk
            // borders. CompleteAdding lets the final read return null.
            foreach (var chunk in bytes.Select((b, i) => (b, i)).GroupBy(x => x.i / 5, x => x.b))
                file.DataCollectionList.Add(chunk.ToList());
            file.DataCollectionList.CompleteAdding();

            var data = Assert.IsType<MercuryDataRecord>(file.GetMercuryRecord());
            var unknown = file.GetMercuryRecord();
            var stat = Assert.IsType<MercuryStatRecord>(file.GetMercuryRecord());

            Assert.Equal(2f, data[1]);
            // Records read this way carry the instrument's CommonIDDVersion and protocol version.
            Assert.Equal(4, data.InstrumentItemPersistenceContraints.CommonIDDVersion);
            Assert.Equal(1, data.InstrumentItemPersistenceContraints.InstrumentProtocolVersion);
            Assert.Equal("QQQQ", unknown.Tag);
            Assert.IsType<MercuryRecord>(unknown);
            Assert.Equal(6u, stat.Substatus);
            Assert.Null(file.GetMercuryRecord());
        }

        [Fact]
        public void StreamingStopsWhenAbandonedAndThrowsWhenARecordIsCutShort()
        {
            var file = new MercuryFile(Instrument(), MercuryKnownFileType.ProcedureData);
            file.DataCollectionList.Add(Record("DATA", Floats(1f)));
            // While AbandonData is set, reading gives null even with a whole record queued. That
            // record is still returned once AbandonData is cleared, and the 10-byte record after
            // it, 2 payload bytes short, throws.
            file.AbandonData = true;
            Assert.Null(file.GetMercuryRecord());

            file.AbandonData = false;
            file.DataCollectionList.Add(Record("DATA", Floats(1f)).GetRange(0, 10));
            file.DataCollectionList.CompleteAdding();
            Assert.NotNull(file.GetMercuryRecord());
            Assert.Equal("NoMoreBytesException", Assert.ThrowsAny<Exception>(() => file.GetMercuryRecord()).GetType().Name);
        }
    }
}
