/*
 * Blending controls for two inputs, Gas3 and Gas4. Each input has a settable flow rate and gas
 * type, a read-only flow reading and Adc value, a direct valve voltage setter and a solenoid
 * switch. The primary and secondary channel choices and the primary percent are settable, while
 * the current channel A and B percents and the GasA and GasB types are read-only.
 */
namespace CalroVex.InstrumentSupport
{
    public interface IMercuryBlendingGDM : IBaseMercuryGDM
    {
        float CurrentChannelAPercent{ get;}
        float CurrentChannelBPercent{ get;}

        float TotalFlowRate { get; set; }

        BlendingChannelSelectionEnum PrimaryGas { get; set; }
        float PrimaryGasPercent { get; set; }

        BlendingChannelSelectionEnum SecondaryGas { get; set; }

        float Gas3FlowRateSetting { get; set; }
        float Gas4FlowRateSetting { get; set; }
        float Gas3FlowRateReading { get; }
        float Gas4FlowRateReading { get; }

        MercurySourceTwoGasType Gas3Type { get; set; }
        MercurySourceTwoGasType Gas4Type { get; set; }
        MercurySourceTwoGasType GasAType { get; }
        MercurySourceTwoGasType GasBType { get; }
        
        int Gas4Adc { get; }
        int Gas3Adc { get; }

        void SetGas3ValveVoltage(float voltage);
        void SetGas4ValveVoltage(float voltage);
        void SetSolenoidGas3(bool On);
        void SetSolenoidGas4(bool On);
    }
}
