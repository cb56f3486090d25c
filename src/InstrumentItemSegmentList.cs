/*
 * A procedure-like item that holds an ordered list of segments and serializes as its base fields,
 * then the byte count of its segments, then each segment's own header and body. Reading rebuilds
 * the segments through the factory singleton, which creates a segment from the Id in each header,
 * until the counted bytes are used up or the stream ends. Add points each segment's Procedure back
 * at this list when the list implements IMercuryProcedure. IndexOf matches by UniqueTag, while
 * Contains and Remove use the list's default equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;


namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// Segment composed of list of discrete subsegments
    /// </summary>
    public abstract class InstrumentItemSegmentList : InstrumentItemBase, IList<IMercurySegment>
    {
        /// <summary>
        /// Backing store for every IList member; only IndexOf and GetSegmentFromUniqueTag use their
        /// own matching rule.
        /// </summary>
        private readonly List<IMercurySegment> _segmentList = new List<IMercurySegment>();
        public InstrumentItemSegmentList(uint id)
            : base(id)
        {
        }

        public InstrumentItemSegmentList(uint id, InstrumentCommandType type, string name)
            : base(id, type, name)
        {
        }

        private const int _length = 0;

        public override int Length
        {
            get
            {
                int length = base.Length;
                _segmentList.ForEach(segment => length += segment.Length);
                return length;
            }
        }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);

            // This is the count that WriteToBinary writes: the summed Length of all segments,
            // headers included.
            int segmentLength = (int)reader.ReadUInt32();
            int readSegmentLength = 0;

            // The loop stops once the counted bytes are consumed, or when PeekChar reports that
            // the stream has ended.
            while ((readSegmentLength < segmentLength) && (reader.PeekChar() != -1))
            {
                // The header is read here because the segment type is not known until its Id has
                // been read.
                reader.ReadUInt32();  // marker

                uint newId = reader.ReadUInt32();
                uint uniqueTag = reader.ReadUInt32();

                if (InstrumentItemSegmentFactorySingleton.SegmentFactory != null)
                {
                    var segment = InstrumentItemSegmentFactorySingleton.SegmentFactory.CreateSegmentForId(newId);
                    // Setting the tag before ReadFromBinary makes the segment skip its own header
                    // read and go straight to the body.
                    segment.UniqueTag = uniqueTag;
                    segment.ReadFromBinary(reader, instrumentVersion);
                    Add(segment);
                    // segment.Length includes its 12-byte header, so a segment whose base length
                    // is 20 adds 32 to the count.
                    readSegmentLength += segment.Length;
                }
                else
                {
                    // Segments read before this point stay in the list when the exception is
                    // thrown.
                    throw new InstrumentItemSegmentFactoryNotDefined();
                }
            }
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            // Writes the segments' byte count, which is what ReadFromBinary reads segments up to.
            writer.Write(_segmentList.Sum(segment => segment.Length));
        }

        /// <summary>
        /// WriteToBinary writes only the base fields and the count, so the segments are written one
        /// after another here. The cast throws InvalidCastException for any element that is not an
        /// InstrumentItemSegment.
        /// </summary>
        public override List<byte> ToBinary(int instrumentVersion)
        {
            byte[] bytes = null;

            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter binaryWriter = new BinaryWriter(stream, System.Text.Encoding.UTF8))
                {
                    WriteToBinary(binaryWriter, instrumentVersion);
                    foreach (var segment in _segmentList)
                    {
                        ((InstrumentItemSegment)segment).WriteToBinary(binaryWriter, instrumentVersion);

                    }
                }
                // ToArray still works after the BinaryWriter has disposed the MemoryStream.
                bytes = stream.ToArray();
            }
            return new List<byte>(bytes);
        }

        /// <summary>
        /// Returns false only when message is null. Parse failures are rethrown rather than
        /// returned, so exception is always null.
        /// </summary>
        public override bool FromBinary(List<byte> message, int instrumentVersion,
                                        out Exception exception)
        {
            exception = null;
            bool success = false;

            if (message != null)
            {
                try
                {
                    using (MemoryStream stream = new MemoryStream(message.ToArray(), 0, message.Count))
                    {
                        using (BinaryReader binaryReader = new BinaryReader(stream, Encoding.UTF8))
                        {
                            ReadFromBinary(binaryReader, instrumentVersion);
                            success = true;
                        }
                    }
                }
                catch (Exception)
                {
                    throw;  // Propagate the exception to the user of this class
                }
            }

            return success;
        }

        /// <summary>
        /// A linear scan with no early exit: when several segments share a tag, the last one wins.
        /// Returns null when none match.
        /// </summary>
        public IMercurySegment GetSegmentFromUniqueTag(uint uniqueTag)
        {
            IMercurySegment segment = null;
            foreach (var member in this)
            {
                if (member.UniqueTag == uniqueTag)
                {
                    segment = member;
                }
            }

            return segment;
        }

        public override void CopyFrom(Object o)
        {
            base.CopyFrom(o);

            CheckParameter.ForNull(o);
            CheckParameter.ForAsFailure(o as InstrumentItemSegmentList);

            InstrumentItemSegmentList instrumentItemSegmentList = o as InstrumentItemSegmentList;
            // The old contents are cleared, then each source segment is cloned. A clone that is
            // not an IMercurySegment becomes null through `as`, and Add stores that null as it is.
            Clear();
            foreach (var segment in instrumentItemSegmentList)
            {
                Add(segment.Clone() as IMercurySegment);
            }
        }

        public int IndexOf(IMercurySegment item)
        {
            // Matching is by UniqueTag, not by reference, so a copy made with CopyFrom is found at
            // its source's index. A null item throws NullReferenceException.
            if (!_segmentList.Any(x => x.UniqueTag == item.UniqueTag))
            {
                return -1;
            }

            return _segmentList.IndexOf(_segmentList.First(x => x.UniqueTag == item.UniqueTag));
        }
        /// <summary>
        /// Unlike Add, Insert and the indexer setter leave the segment's Procedure unchanged.
        /// </summary>
        public void Insert(int index, IMercurySegment item)
        {
            _segmentList.Insert(index, item);
        }
        public void RemoveAt(int index)
        {
            _segmentList.RemoveAt(index);
        }
        public IMercurySegment this[int index]
        {
            get
            {
                return _segmentList[index];
            }
            set
            {
                _segmentList[index] = value;
            }
        }
        public void Add(IMercurySegment item)
        {
            _segmentList.Add(item);
            if (item != null)
            {
                // Procedure is set to null when this list does not implement IMercuryProcedure.
                item.Procedure = this as IMercuryProcedure;
            }
        }
        public void Clear()
        {
            _segmentList.Clear();
        }
        public bool Contains(IMercurySegment item)
        {
            return _segmentList.Contains(item);
        }
        public void CopyTo(IMercurySegment[] array, int arrayIndex)
        {
            _segmentList.CopyTo(array, arrayIndex);
        }
        public int Count
        {
            get
            {
                return _segmentList.Count;
            }
        }
        public bool IsReadOnly
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        public bool Remove(IMercurySegment item)
        {
            return _segmentList.Remove(item);
        }
        public IEnumerator<IMercurySegment> GetEnumerator()
        {
            return _segmentList.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _segmentList.GetEnumerator();
        }
    }
}
