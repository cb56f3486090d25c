/*
 * Gas control contract that extends the calibration tables of IBaseMercuryGDM. Valves are driven
 * through IPropValve objects, either by voltage or by flow rate, or through the dedicated balance
 * and sample voltage setters. The Gas1 and Gas2 types are settable, while the sample and balance
 * gas types and the bridge, drive and vacuum solenoid states are read-only.
 */
using System.Collections.Generic;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport
{
    public interface IMercuryGDM : IBaseMercuryGDM
    {
        #region GDM Control

        List<IPropValve> Valves { get; set; }
        List<MercurySolenoidState> Solenoids { get; set; }

        void SetOptional(bool isOptional);

        void SetValveVoltage(IPropValve valve, float voltage);

        MercurySourceTwoGasType Gas2Type { get; set; }

        MercurySampleGasInputState SampleGasInputState { get; set; }

        MercurySolenoidState AirCool { get; set; }

        void SetGasControlValveControlSetting(ValveConfigurationEnum setting);

        MercurySourceTwoGasType Gas1Type { get; set; }

        MercurySourceTwoGasType SampleGasType { get; }
        MercurySourceTwoGasType BalanceGasType { get; }

        MercurySolenoidState Gas1BridgeSolenoidState{ get; }

        MercurySolenoidState Gas2DriveSolenoidState{ get; }

        MercurySolenoidState VacuumDriveSolenoidState { get; }

        bool StopOnFlowRateError { get; set; }

        /// <summary>
        /// Sample and balance flow each have a settable target and a separate read-only reading, so
        /// a setting and its reading are independent values.
        /// </summary>
        float SampleFlowRateSetting { get; set; }
        float BalanceFlowRateSetting { get; set; }
        float SampleFlowRateReading { get; }
        float BalanceFlowRateReading { get; }
        float BasePurgeFlowReading { get; }
        

        int Gas2Adc { get; }
        int Gas1Adc { get; }

        void SetBalanceVoltage(float voltage);
        void SetSampleValveVoltage(float voltage);

        void SetFlowRateSetting(IPropValve valve, float flowRate);

        #endregion
    }
}
