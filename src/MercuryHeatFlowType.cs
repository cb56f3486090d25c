/*
 * Heat flow models, from HeatFlowT1 as 0 through HeatFlowT4PX as 3.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercuryHeatFlowType
    {
        HeatFlowT1,
        HeatFlowT4,
        HeatFlowT4P,
        HeatFlowT4PX
    }
}
