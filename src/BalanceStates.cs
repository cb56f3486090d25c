/*
 * Four balance states numbered 0 to 3, and Stabilizing is the default value.
 */
namespace CalroVex.InstrumentSupport
{
    public enum BalanceStates
    {
        Stabilizing = 0,
        Stable = 1,
        PositiveRailed = 2,
        NegativeRailed = 3,
    }
}
