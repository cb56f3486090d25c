/*
 * A segment item whose binary form puts a fixed marker, its Id and a per-instance tag ahead of the
 * base fields, with each new instance taking its tag from a counter shared by all instances.
 * ReadFromBinary reads that header only while UniqueTag is null, so a caller that has already read
 * the header can set the tag and then let this class read just the body. CopyFrom carries the tag
 * and the Procedure reference over to the copy.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;


namespace CalroVex.InstrumentSupport
{
    public abstract class InstrumentItemSegment : InstrumentItemBase, IMercurySegment
    {
        public InstrumentItemSegment(uint segmentId) : base(segmentId)
        {
            // Post-increment: the first instance created gets tag 1, the next gets 2, and so on.
            UniqueTag = _uniqueTag++;
        }

        /// <summary>
        /// The header is 12 bytes: the marker, Id and UniqueTag, each 4 bytes, added on top of the
        /// base length.
        /// </summary>
        private const int _length = sizeof(uint) +  // 4 bytes
            sizeof(uint) +                          // 4 bytes
            sizeof(uint);                           // 4 bytes

        public override int Length
        {
            get
            {
                return base.Length + _length;
            }
        }

        /// <summary>
        /// Writes marker, Id and UniqueTag, then the base fields, in that order; ReadFromBinary and
        /// the list reader expect exactly this layout.
        /// </summary>
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            const int procSegMarker = 0x544D4753; // 4 bytes
            writer.Write(procSegMarker);
            writer.Write(Id);  // The id of the procedure signal which generated this segment
            // UniqueTag.Value throws InvalidOperationException if the tag has been set to null.
            writer.Write(UniqueTag.Value);

            base.WriteToBinary(writer, instrumentVersion);
        }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            // The list reader sets UniqueTag after reading the header itself, so in that case this
            // block is skipped and reading starts at the base fields.
            if (UniqueTag == null)
            {
                // The marker is read and discarded without checking its value.
                reader.ReadInt32();

                Id = reader.ReadUInt32();  // The id of the procedure signal which generated this segment
                UniqueTag = reader.ReadUInt32();
            }

            base.ReadFromBinary(reader, instrumentVersion);
        }

        private static uint _uniqueTag = 1;

        public override string ToString()
        {
            return string.Format("{0} {1}", base.ToString(), UniqueTag);
        }

        public override void CopyFrom(Object o)
        {
            base.CopyFrom(o);

            CheckParameter.ForNull(o);

            InstrumentItemSegment other = o as InstrumentItemSegment;
            CheckParameter.ForAsFailure(other);
            // The copy keeps the source's tag, so a list's IndexOf treats the copy and the source
            // as the same segment.
            UniqueTag = other.UniqueTag;

            // The procedure reference is shared, not cloned.
            Procedure = other.Procedure;
        }
        private IMercuryProcedure _procedure;

        public IMercuryProcedure Procedure
        {
            get
            {
                return _procedure;
            }
            set
            {
                _procedure = value;
            }

        }
        public bool IsValid { get { return true; } }

        public virtual int TimeToRun { get { return 0; } }


        public uint? UniqueTag { get; set; }
    }
}
