using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.InstrumentSupport.Stubs;

namespace CalroVex.InstrumentSupport.Example
{
    /// <summary>
    /// Plays the library's caller: lists the records of a data file and exports it to CSV, with the
    /// stand-in instrument in place of a connected one.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly one argument, the data file path, is accepted; anything else exits with code
            // 1.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- FILE");
                return 1;
            }

            var instrument = new StandInInstrument(new Dictionary<int, string> { { 1, "Temperature" }, { 2, "Heat Flow" } });
            InstrumentItemSegmentFactorySingleton.SegmentFactory = instrument;

            try
            {
                var file = new MercuryFile(instrument, MercuryKnownFileType.ProcedureData, new List<byte>(File.ReadAllBytes(args[0])));
                int offset = 0;
                IMercuryRecord record;
                while ((record = file.GetMercuryRecord(offset)) != null)
                {
                    Console.WriteLine("{0} {1}", record.Tag, record);
                    // Adding the record's Length moves the offset to the start of the next record.
                    offset += record.Length;
                }

                file.WriteToCsvFile(args[0]);
                Console.WriteLine("Wrote {0}.csv and {0}_embeded.dat", args[0]);
                return 0;
            }
            catch (Exception e)
            {
                // Any failure while reading, parsing or writing prints only its message and exits
                // with code 1.
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
