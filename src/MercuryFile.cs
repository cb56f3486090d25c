/*
 * Holds the bytes of a Mercury file and splits them into records. Each record is a four-character
 * ASCII tag, a four-byte length read with BitConverter, and that many payload bytes. There are two
 * ways to read them. GetMercuryRecord(int) parses at any offset in Data without consuming
 * anything, and WriteToCsvFile walks it by adding each record's Length. GetMercuryRecord() streams
 * records from byte chunks in DataCollectionList through Take, which keeps _currentList and
 * _currentIndex between calls. The record subclasses decode fixed four-byte fields at fixed
 * payload offsets, and the type constructor picks the filename and InstrumentCreated flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CalroVex.MercuryDeviceSupport;
using System.IO;
using System.Collections.Concurrent;

namespace CalroVex.InstrumentSupport
{
    public class MercuryFile : IMercuryFile
    {
        /// <summary>
        /// Set once by a constructor: copied from another file, passed in, or chosen from the known
        /// file type.
        /// </summary>
        public string Filename { get; private set; }       // "Procedure.dat"
        /// <summary>
        /// Whole-file bytes used by the offset-based reader and the CSV writer; the streaming
        /// reader does not read from this list.
        /// </summary>
        public List<byte> Data { get; set; }
        /// <summary>
        /// Chunks are consumed first-in first-out by Take. When the collection is marked complete
        /// and drained, BlockingCollection.Take throws InvalidOperationException, which Take turns
        /// into NoMoreBytesException.
        /// </summary>
        public BlockingCollection<List<byte>> DataCollectionList { get; set; }
        public MercuryKnownFileType FileType { get; private set; }
        /// <summary>
        /// True only for the log and touch-screen types in the type constructor; false for every
        /// other type and for constructors that take no type.
        /// </summary>
        public bool InstrumentCreated { get; private set; }

        public int RunningSize { get; set; }
        public int FileSize { get; set; }

        /// <summary>
        /// Set only by the constructors that take an instrument. It is handed to each SGMT record
        /// and read by the streaming reader and the CSV writer.
        /// </summary>
        IMercuryInstrument _instrument = null;
        /// <summary>
        /// The chunk Take is draining and the next index in it. Both persist between calls, so one
        /// record's bytes may span several chunks.
        /// </summary>
        List<byte> _currentList = null;
        int _currentIndex = 0;


        /// <summary>
        /// When true, the streaming GetMercuryRecord returns null at once without touching the
        /// queue.
        /// </summary>
        public bool AbandonData { get; set; }
        /// <summary>
        /// Copies the filename and bytes of another file. FileType keeps its default, and
        /// _instrument stays null, so SGMT records built here fall back to the factory routes in
        /// Segment.
        /// </summary>
        public MercuryFile(IMercuryFile file)
        {
            this.Data = new List<byte>();
            this.DataCollectionList = new BlockingCollection<List<byte>>(new ConcurrentQueue<List<byte>>());
            this.Filename = file.Filename;
            this.Data.AddRange(file.Data);

            AbandonData = false;
        }

        /// <summary>
        /// Any name is accepted, because no known type is looked up; Data and the queue start
        /// empty.
        /// </summary>
        public MercuryFile(String filename)
        {
            this.Filename = filename;
            this.DataCollectionList = new BlockingCollection<List<byte>>(new ConcurrentQueue<List<byte>>());
            this.Data = new List<byte>();

        }

        /// <summary>
        /// Chains to the type constructor for the filename and fresh collections, then attaches the
        /// instrument.
        /// </summary>
        public MercuryFile(IMercuryInstrument instrument, MercuryKnownFileType type)
            : this(type)
        {
            _instrument = instrument;

        }


        /// <summary>
        /// The type constructor has already created an empty Data list, so the given bytes become
        /// the whole contents.
        /// </summary>
        public MercuryFile(IMercuryInstrument instrument, MercuryKnownFileType type, List<byte> data)
            : this(type)
        {
            _instrument = instrument;
            Data.AddRange(data);
        }




        /// <summary>
        /// Serializes the item with the instrument's protocol version and stores the resulting
        /// bytes as the file contents.
        /// </summary>
        public MercuryFile(IMercuryInstrument instrument, MercuryKnownFileType type, IInstrumentItem instrumentItem)
          : this(type)
        {
            _instrument = instrument;
            Data.AddRange(instrumentItem.ToBinary(instrument.InstrumentProtocolVersion));
        }



        /// <summary>
        /// Maps each known type to its fixed filename. Any other value throws before Data and the
        /// queue are created. Log and touch-screen types mark the file as instrument-created.
        /// </summary>
        public MercuryFile(MercuryKnownFileType type)
        {
            this.FileType = type;
            switch (type)
            {
                case MercuryKnownFileType.ProcedureData: Filename = "Procedure.dat"; break;
                case MercuryKnownFileType.ProcedurePreamble: Filename = "UiBeginProcedure.dat"; break;
                case MercuryKnownFileType.ProcedureEpilogue: Filename = "UiEndProcedure.dat"; break;
                case MercuryKnownFileType.Settings: Filename = "Settings.dat"; break;
                case MercuryKnownFileType.ReferenceTable: Filename = "Ref_Table.reftable"; break;
                case MercuryKnownFileType.CalibrationSummaries: Filename = "Cal_Summary.calibrations"; break;
                case MercuryKnownFileType.LastUsedAutoCalSeq: Filename = "LastUsedCalSequence.calseq"; break;

                case MercuryKnownFileType.TrayConfiguration: Filename = "TrayConfiguration.thermaltray"; break;

                case MercuryKnownFileType.MercuryLog0: Filename = "MercuryLog.0.txt"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.MercuryLog1: Filename = "MercuryLog.1.txt"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.MercuryLog2: Filename = "MercuryLog.2.txt"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.MercuryLog3: Filename = "MercuryLog.3.txt"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.MercuryLog4: Filename = "MercuryLog.4.txt"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.MercuryLog5: Filename = "MercuryLog.5.txt"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.MercuryLog6: Filename = "MercuryLog.6.txt"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.MercuryLog7: Filename = "MercuryLog.7.txt"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.MercuryLog8: Filename = "MercuryLog.8.txt"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.MercuryLog9: Filename = "MercuryLog.9.txt"; this.InstrumentCreated = true; break;

                case MercuryKnownFileType.TouchScreen0: Filename = "TOUCHSCREEN_COMMS_0.log"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.TouchScreen1: Filename = "TOUCHSCREEN_COMMS_1.log"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.TouchScreen2: Filename = "TOUCHSCREEN_COMMS_2.log"; this.InstrumentCreated = true; break;
                case MercuryKnownFileType.TouchScreen3: Filename = "TOUCHSCREEN_COMMS_3.log"; this.InstrumentCreated = true; break;

                case MercuryKnownFileType.CalibrationSets: Filename = "SaveCalSets.calibrations"; this.InstrumentCreated = false; break;
                case MercuryKnownFileType.DefaultCalibrations: Filename = "DefaultCalSet.calibrations"; this.InstrumentCreated = false; break;

                default: throw new Exception("Unknown well known file!");
            }

            // Created after the switch, so every constructor that chains here gets fresh, empty
            // collections.
            this.Data = new List<byte>();
            DataCollectionList = new BlockingCollection<List<byte>>(new ConcurrentQueue<List<byte>>());

        }

        /// <summary>
        /// Parses the record at atOffset without moving any state. It returns null past the end,
        /// for an unlisted tag, when the header or payload runs past Data, or on any exception.
        /// Length is header plus payload, so callers reach the next record with offset += Length.
        /// Example: a DATA record with length 16 at offset 0 gives Length 24, and the next tag
        /// starts at 24.
        /// </summary>
        public IMercuryRecord GetMercuryRecord(int atOffset)
        {
            int len = 0;
            string tag = "";


            // BLOB, ACTN and BEGN pass this check but fall to the default case below and become
            // plain MercuryRecord objects.
            List<string> supportedMercuryRecords = new List<string>
                     {
                     "VER ",
                     "DATA",
                     "SGMT",
                     "STAT",
                     "GET ",
                     "ACTN",
                     "BLOB",
                     "BEGN",
                     "EVNT",
                     };
            try
            {
                // Empty Data returns null here for any offset, including 0.
                if (atOffset >= Data.Count)
                    return null;

                IMercuryRecord record;

                List<byte> rawData = new List<byte>();

                // GetRange throws when fewer than four bytes remain, and the catch at the end
                // turns that into null.
                List<byte> tagBytes = Data.GetRange(atOffset, 4);
                ASCIIEncoding enc = new ASCIIEncoding();
                tag = enc.GetString(tagBytes.ToArray());

                // The match is exact, including the trailing space in "VER " and "GET ".
                if (supportedMercuryRecords.Where(entry => entry == tag).Count() < 1)
                    return null;



                // The length is decoded in the platform byte order. Fewer than eight bytes left
                // makes GetRange throw, which also ends in null.
                len = BitConverter.ToInt32(Data.GetRange(atOffset + 4, 4).ToArray(), 0);


                // Total record size; for example, len 20 gives 28.
                int headerPlusLen = len + 4 + 4;
                // A negative len gives null too, as the payload read below would not throw for it.
                if (len < 0 || atOffset + 8 + len > this.Data.Count) return null;


                List<byte> d;
                // A zero length yields an empty payload list instead of a zero-length GetRange.
                if (len > 0)
                    d = Data.GetRange(atOffset + 8, len);
                else
                    d = new List<byte>();

                // Header keeps the exact eight tag and length bytes as they appear in Data.
                rawData.AddRange(tagBytes);
                rawData.AddRange(Data.GetRange(atOffset + 4, 4));

                switch (tag)
                {
                    case "VER ":
                        record = new MercuryVersionRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    case "GET ":
                        record = new MercuryGetRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    case "DATA":
                        record = new MercuryDataRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    case "SGMT":
                        // SGMT records receive this file's instrument so that their Segment
                        // property can build segments from it.
                        record = new MercurySgmtRecord(_instrument)
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    case "STAT":
                        record = new MercuryStatRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    case "EVNT":
                        record = new MercuryEventRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    default:
                        record = new MercuryRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                }

                return record;
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Reads the next record from the chunk queue, blocking in Take until bytes arrive. It
        /// returns null when AbandonData is set or when the queue ends before a tag starts. If the
        /// queue ends inside the length or payload, NoMoreBytesException reaches the caller. Any
        /// tag is accepted; unknown ones become plain MercuryRecord objects.
        /// </summary>
        public IMercuryRecord GetMercuryRecord()
        {
            if (this.AbandonData) return null;

            // Serializes callers so two readers cannot interleave bytes from the shared chunk
            // position.
            lock (this)
            {
                int len;
                int headerPlusLen;
                String tag;


                List<byte> rawData = new List<byte>();

                List<byte> tagBytes = new List<byte>();
                try
                {
                    for (int i = 0; i < 4; i++)
                        tagBytes.Add(Take());
                }
                catch (NoMoreBytesException) { return null; }

                ASCIIEncoding enc = new ASCIIEncoding();
                tag = enc.GetString(tagBytes.ToArray());

                IsAscii(tag);

                List<byte> lenbuf = new List<byte>();
                for (int i = 0; i < 4; i++)
                    lenbuf.Add(Take());



                // Same platform-order decoding as the offset reader.
                len = BitConverter.ToInt32(lenbuf.ToArray(), 0);


                headerPlusLen = len + 4 + 4;

                rawData.AddRange(tagBytes);
                rawData.AddRange(lenbuf);

                List<byte> d = new List<byte>();
                // A zero or negative length reads no payload bytes.
                if (len > 0)
                    for (int i = 0; i < len; i++)
                        d.Add(Take());


                IMercuryRecord record;
                switch (tag)
                {
                    case "VER ":
                        record = new MercuryVersionRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    case "GET ":
                        record = new MercuryGetRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    case "DATA":
                        record = new MercuryDataRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    case "SGMT":
                        record = new MercurySgmtRecord(_instrument)
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    case "STAT":
                        record = new MercuryStatRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                    case "EVNT":
                        record = new MercuryEventRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;

                    default:
                        record = new MercuryRecord()
                        {
                            Tag = tag,
                            Length = headerPlusLen,
                            Data = d,
                            Header = rawData,
                        };
                        break;
                }

                // Each record from this path carries the instrument's IDD and protocol versions,
                // which SgmtRecord.Segment passes to FromBinary. This line needs _instrument to be
                // set.
                record.InstrumentItemPersistenceContraints = new InstrumentItemPersistenceContraints(_instrument.CommonIDDVersion, _instrument.InstrumentProtocolVersion);
                return record;
            }
        }

        /// <summary>
        /// Printable ASCII only: space (32) through tilde (126). Control codes and 127 fail.
        /// </summary>
        bool IsAscii(char c)
        {
            return c >= 32 && c < 127;
        }

        /// <summary>
        /// Null gives false, while an empty string gives true because no character fails.
        /// </summary>
        bool IsAscii(string s)
        {
            if (s == null) return false;

            foreach (char c in s)
                if (!IsAscii(c)) return false;
            return true;
        }


        /// <summary>
        /// Writes one text line per record to filename plus ".csv". It reads Data from offset 0
        /// with the offset reader, advancing by each record's Length, and stops at the first offset
        /// where no record can be parsed. A GET carrying a procedure also writes that procedure to
        /// a side file.
        /// </summary>
        public void WriteToCsvFile(string filename)
        {
            int offset = 0;
            // Comma-separated signal names of the latest embedded procedure, written before the
            // first DATA line after each SGMT.
            string propmodeHeaderString = "";
            // Cleared by each SGMT record, so that segment's first DATA record writes the header
            // exactly once.
            bool firstDataRecordInSegment = false;

            using (StreamWriter file = new StreamWriter(string.Format("{0}.csv", filename)))
            {
                while (true)
                {
                    IMercuryRecord record = this.GetMercuryRecord(offset);
                    if (record == null) break;

                    // Every record here uses fixed persistence constraints of 1 and 1, whatever
                    // the instrument's versions.
                    record.InstrumentItemPersistenceContraints = new InstrumentItemPersistenceContraints(1, 1);

                    string aLine = "";

                    Exception ex;
                    switch (record.Tag)
                    {
                        case "VER ":
                            var ver = record as MercuryVersionRecord;
                            file.WriteLine(ver.ToString());
                            break;
                        case "GET ":
                            var get = record as MercuryGetRecord;
                            // Only these three substatus values are decoded as an embedded
                            // procedure. Any other GET writes "GET," and its substatus in hex.
                            if (get.Substatus == 0x01000800 || get.Substatus == 0x02000801 || get.Substatus == 0x03000800)
                            {
                                var proc = _instrument.GetProcedureOfType(MercuryProcedureType.Empty, 0f, 0f);


                                // The procedure binary starts after the four substatus bytes. A
                                // failed decode throws the returned exception and ends the export.
                                if (!proc.FromBinary(get.Data.GetRange(4, get.Data.Count - 4), _instrument.InstrumentProtocolVersion, out ex))
                                    throw ex;
                                // A later procedure replaces the columns of an earlier one.
                                propmodeHeaderString = "";
                                // Each name is followed by a comma, so the header ends with a
                                // trailing comma, as the data lines do.
                                for (int i = 0; i < proc.SignalSection.Count; i++)
                                    propmodeHeaderString += string.Format("{0},", _instrument.SignalIdToName(proc.SignalSection[i]));
                                file.WriteLine("PROCEDURE INFO HERE");

                                // Saves the decoded procedure next to the CSV as
                                // filename_embeded.dat.
                                proc.ToFile(string.Format("{0}_embeded.dat", filename), 0, out ex);

                            }
                            else
                            {
                                file.WriteLine(string.Format("GET,0X{0:X}", get.Substatus));
                            }


                            break;
                        case "SGMT":
                            var sgmt = record as MercurySgmtRecord;
                            var segment = sgmt.Segment;
                            // Decodes the segment again from payload byte 12 onward, past the
                            // segment id at 4 and the unique tag at 8.
                            segment.FromBinary(sgmt.Data.GetRange(12, sgmt.Data.Count - 12),
                                _instrument.InstrumentProtocolVersion, out ex);
                            file.WriteLine(segment.ToString());
                            firstDataRecordInSegment = false;
                            break;
                        case "DATA":
                            var data = record as MercuryDataRecord;
                            // Points is payload bytes divided by four; for example, 12 bytes give
                            // three values written as "a,b,c,".
                            for (int i = 0; i < data.Points; i++)
                                aLine += string.Format("{0},", data[i]);

                            if (!firstDataRecordInSegment)
                            {
                                firstDataRecordInSegment = true;
                                file.WriteLine(propmodeHeaderString);
                            }

                            file.WriteLine(aLine);
                            break;
                        case "BLOB":
                            file.WriteLine("BLOB");
                            break;
                        case "STAT":
                            var stat = record as MercuryStatRecord;
                            file.WriteLine(string.Format("STAT,0X{0:X}", stat.Substatus));
                            break;
                        case "EVNT":
                            var evnt = record as MercuryEventRecord;
                            file.WriteLine(evnt.ToString());

                            break;

                    }
                    // Length includes the eight header bytes, so this offset lands on the next
                    // tag.
                    offset += record.Length;
                }
            }
        }

        /// <summary>
        /// Returns the next byte across chunk boundaries. When no chunk is held, it takes one from
        /// the queue, blocking while the queue is empty but not completed. It then advances the
        /// index and drops the chunk after its last byte.
        /// </summary>
        private byte Take()
        {

            try
            {
                if (_currentList == null)
                    _currentList = DataCollectionList.Take();
            }
            catch (InvalidOperationException)
            {
                throw new NoMoreBytesException();
            }

            byte b = _currentList[_currentIndex++];

            // Clearing the chunk on its last byte makes the next call pull a fresh one; with a
            // three-byte chunk, the third call clears it.
            if (_currentIndex == _currentList.Count)
            {
                _currentIndex = 0;
                _currentList = null;
            }

            return b;
        }

    }





    /// <summary>
    /// Generic record holding the tag, total Length, payload Data and the eight-byte Header.
    /// Subclasses add typed views over Data, and GetFloat and GetDouble share one sequential
    /// reader.
    /// </summary>
    public class MercuryRecord : IMercuryRecord, CommonComponents.General.IDeepCopyableFrom, ICloneable
    {
        private BinaryReader _reader = null;

        public InstrumentItemPersistenceContraints InstrumentItemPersistenceContraints { get; set; }

        public String Tag { get; set; } // 4 character, four byte record id

        public int Length { get; set; }

        public List<byte> Data { get; set; }

        public List<byte> Header { get; set; }

        /// <summary>
        /// Reads from a copy of Data taken now, so later edits to Data are not seen. Calling it
        /// again restarts reading at payload offset 0.
        /// </summary>
        public void StartReader()
        {
            _reader = new BinaryReader(new MemoryStream(Data.ToArray()));

        }

        /// <summary>
        /// Each call continues where the previous Get call stopped. Reading past the payload end
        /// makes BinaryReader throw EndOfStreamException.
        /// </summary>
        public float GetFloat()
        {
            if (_reader == null) StartReader();
            return _reader.ReadSingle();
        }

        public double GetDouble()
        {
            if (_reader == null) StartReader();
            return _reader.ReadDouble();
        }


        #region IDeepCopyable Members


        /// <summary>
        /// Subclasses override this so the copy keeps their runtime type.
        /// </summary>
        public virtual object Clone()
        {
            MercuryRecord a = new MercuryRecord();
            a.CopyFrom(this);
            return a;
        }


        /// <summary>
        /// Copies the constraints through their copy constructor and Data and Header into new
        /// lists, so edits to the copy leave the source alone. The reader is not copied, so the
        /// copy starts reading at offset 0.
        /// </summary>
        public virtual void CopyFrom(object o)
        {
            CommonComponents.General.CheckParameter.ForNull(o, null);
            MercuryRecord d = o as MercuryRecord;
            CommonComponents.General.CheckParameter.ForAsFailure(d, null);

            if (d.InstrumentItemPersistenceContraints != null)
            {
                InstrumentItemPersistenceContraints = new InstrumentItemPersistenceContraints(d.InstrumentItemPersistenceContraints);
            }

            Tag = d.Tag;
            Length = d.Length;

            Data = d.Data != null ? new List<byte>(d.Data) : null;
            Header = d.Header != null ? new List<byte>(d.Header) : null;
        }

        #endregion
    }





    /// <summary>
    /// Payload is a packed array of four-byte floats.
    /// </summary>
    public class MercuryDataRecord : MercuryRecord
    {
        public int Points
        {
            get
            {
                // Integer division drops a trailing partial value; for example, 10 bytes give 2
                // points.
                return Data.Count / sizeof(float);
            }
        }

        #region RandomAccess

        /// <summary>
        /// Index i reads bytes 4i through 4i+3. An index at or beyond Points makes GetRange throw.
        /// </summary>
        public float GetValue(int index)
        {
            return (BitConverter.ToSingle(Data.GetRange(index * sizeof(float), 4).ToArray(), 0));
        }

        /// <summary>
        /// Same decoding as GetValue; the CSV writer reads values through this indexer.
        /// </summary>
        public float this[int index]
        {
            get { return (BitConverter.ToSingle(Data.GetRange(index * sizeof(float), 4).ToArray(), 0)); }
        }

        #endregion





        #region IDeepCopyable Members

        public override object Clone()
        {
            MercuryDataRecord a = new MercuryDataRecord();
            a.CopyFrom(this);
            return a;
        }

        #endregion
    }



    public class MercuryGetRecord : MercuryRecord
    {
        public uint Substatus
        {
            get
            {
                // The first four payload bytes are reinterpreted as unsigned, so a negative int
                // maps to a large value.
                return (uint)BitConverter.ToInt32(Data.GetRange(0, 4).ToArray(), 0);
            }
        }

        public override string ToString()
        {
            // Hex without a prefix; for example, 255 gives "FF".
            return Substatus.ToString("X");
        }



        #region IDeepCopyable Members

        public override object Clone()
        {
            MercuryGetRecord a = new MercuryGetRecord();
            a.CopyFrom(this);
            return a;
        }

        #endregion
    }


    public class MercuryStatRecord : MercuryRecord
    {
        public uint Substatus
        {
            get
            {
                // Same layout as the GET substatus: the first four payload bytes, read as
                // unsigned.
                return (uint)BitConverter.ToInt32(Data.GetRange(0, 4).ToArray(), 0);
            }
        }




        #region IDeepCopyable Members

        public override object Clone()
        {
            MercuryStatRecord a = new MercuryStatRecord();
            a.CopyFrom(this);
            return a;
        }

        #endregion
    }


    /// <summary>
    /// Turns its payload into a typed segment, built by the instrument or by a factory.
    /// </summary>
    public class MercurySgmtRecord : MercuryRecord
    {


        public IMercuryInstrument Instrument { get; private set; }

        public IInstrumentItemSegmentFactory InstrumentItemSegmentFactory { get; private set; }

        public MercurySgmtRecord(IMercuryInstrument instrument)
        {
            Instrument = instrument;
        }

        public MercurySgmtRecord(IInstrumentItemSegmentFactory instrumentItemSegmentFactory)
        {
            InstrumentItemSegmentFactory = instrumentItemSegmentFactory;
        }

        public uint SegmentId
        {
            get
            {
                // Payload bytes 4 to 7; it picks which segment type is created.
                return (uint)BitConverter.ToInt32(Data.GetRange(4, 4).ToArray(), 0);
            }
        }

        public uint UniqueTag
        {
            get
            {
                return (uint)BitConverter.ToInt32(Data.GetRange(8, 4).ToArray(), 0);
            }
        }

        /// <summary>
        /// Picks the segment source in a fixed order: instrument, then the static singleton
        /// factory, then this record's own factory. If all are null, it throws
        /// NotSupportedException. Each access builds a new segment, clears its UniqueTag, and
        /// decodes it from the full payload with this record's persistence constraints.
        /// </summary>
        public IMercurySegment Segment
        {
            get
            {
                InstrumentItemSegment segment;
                if (Instrument != null)
                {
                    segment = Instrument.CreateSegmentForId(SegmentId);
                }
                else if (InstrumentItemSegmentFactorySingleton.SegmentFactory != null)
                {
                    segment = InstrumentItemSegmentFactorySingleton.SegmentFactory.CreateSegmentForId(SegmentId);
                }
                else if (this.InstrumentItemSegmentFactory != null)
                {
                    segment = InstrumentItemSegmentFactory.CreateSegmentForId(SegmentId);
                }
                else
                {
                    throw new System.NotSupportedException("MercurySgmtRecord:INSTRUMENT or InstrumentItemSegmentFactorySingleton.SegmentFactory MUST BE NON NULL");
                }
                segment.UniqueTag = null;
                Exception ex;
                segment.FromBinary(Data, InstrumentItemPersistenceContraints, out ex);
                return segment;
            }
        }
        #region IDeepCopyable Implementation

        /// <summary>
        /// The instrument and factory are shared references rather than copies.
        /// </summary>
        public override void CopyFrom(object o)
        {
            CommonComponents.General.CheckParameter.ForNull(o, null);
            MercurySgmtRecord obj = o as MercurySgmtRecord;
            CommonComponents.General.CheckParameter.ForAsFailure(obj, null);

            base.CopyFrom(obj);

            Instrument = obj.Instrument;
            InstrumentItemSegmentFactory = obj.InstrumentItemSegmentFactory;
        }

        public override object Clone()
        {
            // Built with this record's instrument; CopyFrom then sets both source references from
            // this record.
            MercurySgmtRecord a = new MercurySgmtRecord(this.Instrument);
            a.CopyFrom(this);
            return a;
        }



        #endregion
    }

    /// <summary>
    /// Payload holds five four-byte fields at offsets 0, 4, 8, 12 and 16.
    /// </summary>
    public class MercuryVersionRecord : MercuryRecord
    {
        public uint InstrumentType
        {
            get
            {
                return (uint)BitConverter.ToInt32(Data.GetRange(0, 4).ToArray(), 0);
            }
        }

        public uint Major
        {
            get
            {
                return (uint)BitConverter.ToInt32(Data.GetRange(4, 4).ToArray(), 0);
            }
        }

        public uint Minor
        {
            get
            {
                return (uint)BitConverter.ToInt32(Data.GetRange(8, 4).ToArray(), 0);
            }
        }

        public uint Patch
        {
            get
            {
                return (uint)BitConverter.ToInt32(Data.GetRange(12, 4).ToArray(), 0);
            }
        }

        public uint Build
        {
            get
            {
                return (uint)BitConverter.ToInt32(Data.GetRange(16, 4).ToArray(), 0);
            }
        }

        public override string ToString()
        {
            return (String.Format("VER {0}.{1}.{2}.{3}",
                Major, Minor, Patch, Build));

        }



        #region IDeepCopyable Members

        public override object Clone()
        {
            MercuryVersionRecord a = new MercuryVersionRecord();
            a.CopyFrom(this);
            return a;
        }

        #endregion
    }

    /// <summary>
    /// Payload holds three four-byte values at offsets 0, 4 and 8.
    /// </summary>
    public class MercuryEventRecord : MercuryRecord
    {



        public uint EventType
        {
            get
            {
                return (uint)BitConverter.ToInt32(Data.GetRange(0, 4).ToArray(), 0);
            }
        }
        public uint EventData
        {
            get
            {
                return (uint)BitConverter.ToInt32(Data.GetRange(4, 4).ToArray(), 0);
            }
        }
        public uint VideoState
        {
            get
            {
                return (uint)BitConverter.ToInt32(Data.GetRange(8, 4).ToArray(), 0);
            }
        }



        public override string ToString()
        {
            // Type 1 leaves out the third value, and its string ends with a trailing space; other
            // types print all three values.
            if (this.EventType == 1)
                return String.Format("EVENT TYPE:{0} DATA:{1} ",
                   EventType, EventData);
            return String.Format("EVENT TYPE:{0} DATA:{1} DATA:{2}",
                EventType, EventData, VideoState);

        }



        #region IDeepCopyable Members



        public override object Clone()
        {
            MercuryEventRecord a = new MercuryEventRecord();
            a.CopyFrom(this);
            return a;
        }


        #endregion
    }


}
