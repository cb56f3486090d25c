/*
 * Command kinds; CheckParameterHelper rejects any value outside these three.
 */
namespace CalroVex.MercuryDeviceSupport
{
    public enum InstrumentCommandType
    {
        GetCommand,
        SetCommand,
        ActionCommand
    }
}
