/*
 * Closed is 0 and the default value; Gas3, Gas4 and Gas3AndGas4 take 1 to 3.
 */
namespace CalroVex.InstrumentSupport
{
    public enum BlendingGasInput
    {
        Closed = 0,
        Gas3,
        Gas4,
        Gas3AndGas4
    }
}
