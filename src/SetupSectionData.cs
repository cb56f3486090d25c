/*
 * A setup-section item that adds no data of its own; Clone makes a new instance and fills it
 * through the inherited CopyFrom.
 */
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport
{
    public class SetupSectionData : InstrumentItemBase
    {
        public override object Clone()
        {
            SetupSectionData setupSectionData = new SetupSectionData();
            setupSectionData.CopyFrom(this);
            return setupSectionData;
        }
    }
}
