/*
 * Checks the name of each known file type and whether the instrument creates it. It also checks
 * that an unknown type throws, and tests the copy constructor and the item constructor.
 */
using System;
using CalroVex.InstrumentSupport.Stubs;
using Xunit;
using static CalroVex.InstrumentSupport.Tests.FileBytes;

namespace CalroVex.InstrumentSupport.Tests
{
    public class MercuryFileTests
    {
        [Theory]
        [InlineData(MercuryKnownFileType.ProcedureData, "Procedure.dat", false)]
        [InlineData(MercuryKnownFileType.MercuryLog7, "MercuryLog.7.txt", true)]
        [InlineData(MercuryKnownFileType.TouchScreen2, "TOUCHSCREEN_COMMS_2.log", true)]
        [InlineData(MercuryKnownFileType.DefaultCalibrations, "DefaultCalSet.calibrations", false)]
        public void NamesTheInstrumentsKnownFiles(MercuryKnownFileType type, string name, bool instrumentCreated)
        {
            var file = new MercuryFile(type);

            Assert.Equal((type, name, instrumentCreated), (file.FileType, file.Filename, file.InstrumentCreated));
        }

        [Fact]
        public void AnUnknownFileTypeThrows()
        {
            // The type is 99, outside the known types. The exception is exactly Exception, not a
            // subclass.
            Assert.Throws<Exception>(() => new MercuryFile((MercuryKnownFileType)99));
        }

        [Fact]
        public void CopiesAFileAndMakesOneFromAnItem()
        {
            var instrument = Instrument();
            var segment = new StandInSegment(3) { Value = 4f };
            // A file made from an item holds the item's binary at the instrument's protocol
            // version.
            var file = new MercuryFile(instrument, MercuryKnownFileType.Settings, segment);

            var copy = new MercuryFile(file);
            // Clearing the original afterwards leaves the copy's Data intact, so the two do not
            // share a list.
            file.Data.Clear();

            Assert.Equal("Settings.dat", copy.Filename);
            Assert.Equal(segment.ToBinary(instrument.InstrumentProtocolVersion), copy.Data);
        }
    }
}
