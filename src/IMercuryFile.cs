/*
 * File contract with a known file type and sizes. Raw bytes are available as one list and also as
 * a BlockingCollection of byte chunks for producer-consumer hand-off. Records can be read with or
 * without an offset, and the contents can be exported to CSV.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace CalroVex.InstrumentSupport
{
    public interface IMercuryFile
    {
        MercuryKnownFileType FileType { get; }

        bool InstrumentCreated { get; }

        int RunningSize { get; set; }

        int FileSize { get; set; }

        bool AbandonData { get; set; }

        List<byte> Data { get; }

        BlockingCollection<List<byte>> DataCollectionList { get; }

        string Filename { get; }

        IMercuryRecord GetMercuryRecord(int atOffset);

        IMercuryRecord GetMercuryRecord();

        void WriteToCsvFile(string filename);
    }
}
