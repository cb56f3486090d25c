/*
 * Checks a procedure's segment list: its binary round trip, which builds segments through the
 * process-wide factory, lookup by unique tag, CopyFrom, and a segment read from too few bytes.
 */
using System;
using System.Linq;
using CalroVex.InstrumentSupport.Stubs;
using Xunit;
using static CalroVex.InstrumentSupport.Tests.FileBytes;

namespace CalroVex.InstrumentSupport.Tests
{
    public class SegmentListTests
    {
        private static StandInProcedure Procedure()
        {
            var procedure = new StandInProcedure();
            procedure.SignalSection.Add(2);
            procedure.Add(new StandInSegment(3) { Value = 1.5f });
            procedure.Add(new StandInSegment(4) { Value = -2f });
            return procedure;
        }

        [Fact]
        public void SavesAndLoadsTheSegmentsThroughTheSingletonFactory()
        {
            // FromBinary needs this factory to turn each stored id back into a segment.
            InstrumentItemSegmentFactorySingleton.SegmentFactory = Instrument();
            var procedure = Procedure();

            var loaded = new StandInProcedure();
            Assert.True(loaded.FromBinary(procedure.ToBinary(1), 1, out Exception ex));

            Assert.Equal(new[] { 2 }, loaded.SignalSection);
            Assert.Equal(procedure.Select(s => (s.Id, s.UniqueTag)), loaded.Select(s => (s.Id, s.UniqueTag)));
            Assert.Equal(new[] { 1.5f, -2f }, loaded.Cast<StandInSegment>().Select(s => s.Value));
            // Loading also points each segment's Procedure back at the list that loaded it.
            Assert.All(loaded, s => Assert.Same(loaded, s.Procedure));
        }

        [Fact]
        public void ReadingWithoutAFactoryThrowsAndANullMessageIsRefused()
        {
            var bytes = Procedure().ToBinary(1);
            InstrumentItemSegmentFactorySingleton.SegmentFactory = null;

            // Without a factory, FromBinary throws rather than returning false. Null bytes return
            // false and leave the exception null.
            Assert.Throws<InstrumentItemSegmentFactoryNotDefined>(() => new StandInProcedure().FromBinary(bytes, 1, out _));
            Assert.False(new StandInProcedure().FromBinary(null, 1, out Exception ex));
            Assert.Null(ex);
        }

        [Fact]
        public void LooksSegmentsUpByUniqueTag()
        {
            var procedure = Procedure();
            var second = (StandInSegment)procedure[1];
            var sameTag = new StandInSegment(9) { UniqueTag = second.UniqueTag };
            procedure.Add(new StandInSegment(5) { UniqueTag = second.UniqueTag });

            // IndexOf matches by UniqueTag rather than by reference or Id, and gives the first
            // match, while a fresh segment's tag matches none. GetSegmentFromUniqueTag gives the
            // later segment, 5, for the shared tag, and null for tag 0.
            Assert.Equal(1, procedure.IndexOf(sameTag));
            Assert.Equal(-1, procedure.IndexOf(new StandInSegment(9)));
            Assert.Equal(5u, procedure.GetSegmentFromUniqueTag(second.UniqueTag.Value).Id);
            Assert.Null(procedure.GetSegmentFromUniqueTag(0));
        }

        [Fact]
        public void CopyFromClonesTheSegments()
        {
            var procedure = Procedure();
            var copy = new StandInProcedure();
            copy.Add(new StandInSegment(8));

            // CopyFrom drops segment 8 and fills the list with new segment instances that carry
            // the source's tags and belong to the copy.
            copy.CopyFrom(procedure);

            Assert.Equal(procedure.Select(s => s.UniqueTag), copy.Select(s => s.UniqueTag));
            Assert.All(copy, s => Assert.DoesNotContain(s, procedure));
            Assert.All(copy, s => Assert.Same(copy, s.Procedure));
        }

        [Fact]
        public void ASegmentReadFromTooFewBytesReportsTheFailure()
        {
            var bytes = new StandInSegment(3).ToBinary(1);

            // Fourteen bytes are too few for this segment, so FromBinary returns false and hands
            // out an EndOfStreamException.
            Assert.False(new StandInSegment(0) { UniqueTag = null }.FromBinary(bytes.GetRange(0, 14), 1, out Exception ex));
            Assert.IsType<System.IO.EndOfStreamException>(ex);
        }
    }
}
