// Stand-in for a segment of a connected instrument, which has none on this machine: one float
// of its own after the base segment fields.
using System.IO;

namespace CalroVex.InstrumentSupport.Stubs
{
    public class StandInSegment : InstrumentItemSegment
    {
        public StandInSegment(uint segmentId) : base(segmentId)
        {
        }

        public float Value { get; set; }

        public override int Length
        {
            get
            {
                return base.Length + sizeof(float);
            }
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(Value);
        }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            Value = reader.ReadSingle();
        }

        public override object Clone()
        {
            var clone = new StandInSegment(Id);
            clone.CopyFrom(this);
            return clone;
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            Value = ((StandInSegment)o).Value;
        }
    }
}
