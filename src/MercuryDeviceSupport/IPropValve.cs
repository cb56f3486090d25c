using CalroVex.InstrumentSupport;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// A proportional gas valve: its flow setting and reading, paired valve, raw count and gas.
    /// </summary>
    public interface IPropValve
    {
        float FlowSetting { get; set; }

        double FlowReading { get; set; }

        MercurySourceTwoGasType GasType { get; set; }

        int CorrespondingPropValve { get; set; }

        int ADCCount { get; set; }
    }
}
