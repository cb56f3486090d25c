/*
 * Exports a procedure data file to CSV and checks each line written. The test builds the file's
 * bytes record by record and sets a shared instrument as the segment factory. It then compares the
 * written .csv file and the _embeded.dat file beside it. The second test shows the signal header
 * row being written again after each SGMT record.
 */
using System.Collections.Generic;
using System.IO;
using CalroVex.InstrumentSupport.Stubs;
using Xunit;
using static CalroVex.InstrumentSupport.Tests.FileBytes;

namespace CalroVex.InstrumentSupport.Tests
{
    public class CsvExportTests
    {
        /// <summary>
        /// Returns the base path without an extension, and WriteToCsvFile adds .csv and
        /// _embeded.dat to it. The factory is set first because reading a procedure's segments from
        /// binary throws when no factory is set.
        /// </summary>
        private static string Export(List<byte> data)
        {
            var instrument = Instrument();
            InstrumentItemSegmentFactorySingleton.SegmentFactory = instrument;
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            new MercuryFile(instrument, MercuryKnownFileType.ProcedureData, data).WriteToCsvFile(path);
            return path;
        }

        /// <summary>
        /// Builds a GET payload that holds a procedure with signals 1 and 2, which Instrument names
        /// Temperature and Heat Flow, after one leading 4-byte word.
        /// </summary>
        private static List<byte> EmbeddedProcedure()
        {
            var procedure = new StandInProcedure();
            procedure.SignalSection.Add(1);
            procedure.SignalSection.Add(2);
            procedure.Add(new StandInSegment(7) { Value = 10f });
            return Concat(Ints(0x01000800), procedure.ToBinary(1));
        }

        [Fact]
        public void ExportsEachRecordWithTheProcedureSignalsAsHeader()
        {
            var procedure = EmbeddedProcedure();
            string path = Export(Concat(
                Record("VER ", Ints(1, 2, 3, 4, 5)),
                Record("GET ", procedure),
                Record("SGMT", Sgmt(7, 42, 1.5f)),
                Record("DATA", Floats(25.5f, 0.125f)),
                Record("DATA", Floats(26f, 0.25f)),
                Record("STAT", Ints(2)),
                Record("EVNT", Ints(2, 3, 4)),
                Record("BLOB", Ints(9)),
                Record("ACTN", Ints(9)),
                Record("GET ", Ints(5))));

            // VER drops its first word and joins the rest with dots. Each DATA row ends with a
            // comma and prints 26f as 26, and ACTN writes no line. The header comes from the
            // procedure's signals and is written before the first DATA row.
            Assert.Equal(new[]
            {
                "VER 2.3.4.5",
                "PROCEDURE INFO HERE",
                "StandInSegment 42",
                "Temperature,Heat Flow,",
                "25.5,0.125,",
                "26,0.25,",
                "STAT,0X2",
                "EVENT TYPE:2 DATA:3 DATA:4",
                "BLOB",
                "GET,0X5",
            }, File.ReadAllLines(path + ".csv"));
            // The embedded file holds the GET payload without its leading 4-byte word.
            Assert.Equal(procedure.GetRange(4, procedure.Count - 4), File.ReadAllBytes(path + "_embeded.dat"));
        }

        [Fact]
        public void TheHeaderRowIsWrittenAgainAfterEachSegment()
        {
            string path = Export(Concat(
                Record("GET ", EmbeddedProcedure()),
                Record("DATA", Floats(1f)),
                Record("SGMT", Sgmt(7, 1, 0f)),
                Record("DATA", Floats(2f)),
                Record("DATA", Floats(3f)),
                Record("SGMT", Sgmt(7, 2, 0f)),
                Record("DATA", Floats(4f))));

            Assert.Equal(new[]
            {
                "PROCEDURE INFO HERE",
                "Temperature,Heat Flow,", "1,",
                "StandInSegment 1",
                "Temperature,Heat Flow,", "2,", "3,",
                "StandInSegment 2",
                "Temperature,Heat Flow,", "4,",
            }, File.ReadAllLines(path + ".csv"));
        }
    }
}
