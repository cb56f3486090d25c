/*
 * Checks how an SGMT record turns its payload into a segment and which segment factory it uses. It
 * uses the instrument it was built with, otherwise the process-wide singleton, otherwise the
 * factory passed in.
 */
using System;
using System.Collections.Generic;
using CalroVex.InstrumentSupport.Stubs;
using CalroVex.MercuryDeviceSupport;
using Xunit;
using static CalroVex.InstrumentSupport.Tests.FileBytes;

namespace CalroVex.InstrumentSupport.Tests
{
    public class SgmtRecordTests
    {
        /// <summary>
        /// Counts segment creations. Its other members throw, so any use of them fails the test.
        /// </summary>
        private class CountingFactory : IInstrumentItemSegmentFactory
        {
            public int Calls { get; private set; }

            public InstrumentItemSegment CreateSegmentForId(uint id)
            {
                Calls++;
                return new StandInSegment(id);
            }

            public List<string> SupportedSegmentKeys => throw new NotSupportedException();

            public List<InstrumentItemSegment> SupportedSegmentInstances => throw new NotSupportedException();
        }

        /// <summary>
        /// Sets the SGMT payload and the persistence constraints directly, without parsing a file.
        /// </summary>
        private static T WithData<T>(T record) where T : MercuryRecord
        {
            record.Data = Sgmt(5, 77, 2.5f);
            record.InstrumentItemPersistenceContraints = new InstrumentItemPersistenceContraints(1, 1);
            return record;
        }

        [Fact]
        public void DecodesTheSegmentThroughTheInstrument()
        {
            var file = new MercuryFile(Instrument(), MercuryKnownFileType.ProcedureData, Record("SGMT", Sgmt(5, 77, 2.5f)));
            var record = (MercurySgmtRecord)file.GetMercuryRecord(0);
            record.InstrumentItemPersistenceContraints = new InstrumentItemPersistenceContraints(1, 1);

            // The payload's segment id, unique tag and float body come back as Id, UniqueTag and
            // Value.
            var segment = Assert.IsType<StandInSegment>(record.Segment);

            Assert.Equal(5u, segment.Id);
            Assert.Equal(77u, segment.UniqueTag);
            Assert.Equal(2.5f, segment.Value);
        }

        [Fact]
        public void TheFactoryIsChosenInTheOrderInstrumentSingletonOwn()
        {
            var singleton = new CountingFactory();
            var own = new CountingFactory();
            InstrumentItemSegmentFactorySingleton.SegmentFactory = singleton;

            // When the record has an instrument, the singleton goes unused.
            WithData(new MercurySgmtRecord(Instrument())).Segment.ToString();
            Assert.Equal(0, singleton.Calls);

            // A record built on its own factory still uses the singleton while one is set.
            Assert.Equal(77u, WithData(new MercurySgmtRecord(own)).Segment.UniqueTag);
            Assert.Equal((1, 0), (singleton.Calls, own.Calls));

            InstrumentItemSegmentFactorySingleton.SegmentFactory = null;
            // With no singleton set, the record's own factory creates the segment.
            Assert.Equal(2.5f, ((StandInSegment)WithData(new MercurySgmtRecord(own)).Segment).Value);
            Assert.Equal(1, own.Calls);

            // With no instrument, no singleton and no own factory, reading Segment throws
            // NotSupportedException.
            Assert.Throws<NotSupportedException>(() => WithData(new MercurySgmtRecord((IMercuryInstrument)null)).Segment);
        }
    }
}
