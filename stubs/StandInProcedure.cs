// Stand-in for a procedure of a connected instrument, which has none on this machine: its signal
// selection is written before the segment list and read back from there.
using System.IO;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport.Stubs
{
    public class StandInProcedure : InstrumentItemSegmentList, IMercuryProcedure
    {
        public StandInProcedure() : base(0)
        {
        }

        public SignalSectionData SignalSection { get; } = new SignalSectionData();

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            SignalSection.WriteToBinary(writer, instrumentVersion);
            base.WriteToBinary(writer, instrumentVersion);
        }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            SignalSection.ReadFromBinary(reader, instrumentVersion);
            base.ReadFromBinary(reader, instrumentVersion);
        }

        public override object Clone()
        {
            var clone = new StandInProcedure();
            clone.CopyFrom(this);
            return clone;
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            SignalSection.CopyFrom(((StandInProcedure)o).SignalSection);
        }
    }
}
