/*
 * Unknown is -1, so the first panel type gets 0, which is the default value.
 */
namespace CalroVex.InstrumentSupport
{
    public enum DisplayPanelTypes
    {
        Unknown = -1,
        HannStar,
        TianmaV2
    }
}
