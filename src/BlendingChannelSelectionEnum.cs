/*
 * Channel1 to Channel4 take the values 1 to 4, which leaves None at 0.
 */
namespace CalroVex.InstrumentSupport
{
    public enum BlendingChannelSelectionEnum
    {
        None = 0,
        Channel1,
        Channel2,
        Channel3,
        Channel4            
    }
}
