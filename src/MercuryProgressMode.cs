/*
 * Defines two status types. PropValve holds a valve's flow setting and reading, gas type, paired
 * valve number and ADC count, and its copy constructor takes them from any IPropValve.
 * MercuryProgressMode wraps a 16-bit flag word and turns it into resource text.
 * ToStringSingleValue gives the first matching flag in a fixed priority order, while ToString
 * joins every matching label.
 */
using System;
using CalroVex.MercuryDeviceSupport;
using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentSupport
{
    public class PropValve : IPropValve
    {
        public PropValve()
        {
        }

        /// <summary>
        /// Copies each of the five values from the given valve.
        /// </summary>
        public PropValve(IPropValve valve)
        {
            this.FlowSetting = valve.FlowSetting;
            this.FlowReading = valve.FlowReading;
            this.CorrespondingPropValve = valve.CorrespondingPropValve;
            this.ADCCount = valve.ADCCount;
            this.GasType = valve.GasType;
        }

        public float FlowSetting { get; set; }
        public double FlowReading { get; set; }
        public MercurySourceTwoGasType GasType { get; set; }
        public int CorrespondingPropValve { get; set; }
        public int ADCCount { get; set; }
    }

    public class MercuryProgressMode
    {
        /// <summary>
        /// Flag word given at construction and never changed afterwards.
        /// </summary>
        ushort _bits;

        /// <summary>
        /// A zero argument asks whether no flag is set at all. Otherwise every bit of which must be
        /// present, so a multi-bit value needs all of its bits; for example, bits 0x0006 with which
        /// 0x0002 gives true.
        /// </summary>
        public bool isSet(MercuryProgressModeEnum which)
        {
            if (which == 0) return ((_bits == 0));
            return ((_bits & ((uint)which)) == (uint)which);
        }

        public int bits { get { return _bits; } }

        public MercuryProgressMode(ushort  bits)
        {
            this._bits = bits;
        }

        /// <summary>
        /// Checks flags in the order below and returns the first match with a trailing space. With
        /// zero bits, or bits matching none of these flags, it returns Idle, trimmed.
        /// </summary>
        public string ToStringSingleValue()
        {
            string progressString = Resources.Idle;

            if (bits != 0)
            {
                if (isSet(MercuryProgressModeEnum.kHBEndOfSequenceInProgress))
                    return Resources.EndingSequence + " ";
                if (isSet(MercuryProgressModeEnum.kHBFirmwareUpdateInProgress))
                    return Resources.StatusChangeFirmwareUpgradeTitle + " ";
                if (isSet(MercuryProgressModeEnum.kHBFurnaceInMotion))
                    return Resources.Moving + " ";
                if (isSet(MercuryProgressModeEnum.kHBMotionActive))
                    return Resources.Moving + " ";
                if (isSet(MercuryProgressModeEnum.kHBNegPathExpTermInProgress))
                    return Resources.StoppingExperiment + " ";
                if (isSet(MercuryProgressModeEnum.kHBPositionCalibration))
                    return Resources.PositionCalibration + " ";
                if (isSet(MercuryProgressModeEnum.kHBPreWeighInProgress))
                    return Resources.TGAPreweighItemName + " ";
                if (isSet(MercuryProgressModeEnum.kHBProcedureInProgress))
                    return Resources.Running + " ";
                if (isSet(MercuryProgressModeEnum.kHBTareInProgress))
                    return Resources.Taring + " ";
                if (isSet(MercuryProgressModeEnum.kHBWeightCalInProgress))
                    return Resources.WeightCalibration + " ";
                if (isSet(MercuryProgressModeEnum.kHBCalibrationInProgress))
                    return Resources.Calibration + " ";

            }
            progressString = progressString.Trim();
            return progressString;
        }

        /// <summary>
        /// Lists every set flag in the same order, space-separated and trimmed. Both motion flags
        /// add Moving, so it can appear twice. Non-zero bits matching no flag give Unknown, and
        /// zero gives Idle.
        /// </summary>
        public override string ToString()
        {
            string progressString = Resources.Idle;

            if (bits != 0)
            {
                progressString = "";
                if (isSet(MercuryProgressModeEnum.kHBEndOfSequenceInProgress))
                    progressString += Resources.EndingSequence + " ";
                if (isSet(MercuryProgressModeEnum.kHBFirmwareUpdateInProgress))
                    progressString += Resources.StatusChangeFirmwareUpgradeTitle + " ";

                if (isSet(MercuryProgressModeEnum.kHBFurnaceInMotion))
                    progressString += Resources.Moving + " ";
                if (isSet(MercuryProgressModeEnum.kHBMotionActive))
                    progressString += Resources.Moving + " ";
                if (isSet(MercuryProgressModeEnum.kHBNegPathExpTermInProgress))
                    progressString += Resources.StoppingExperiment + " ";
                if (isSet(MercuryProgressModeEnum.kHBPositionCalibration))
                    progressString += Resources.PositionCalibration + " ";
                if (isSet(MercuryProgressModeEnum.kHBPreWeighInProgress))
                    progressString += Resources.TGAPreweighItemName + " ";
                if (isSet(MercuryProgressModeEnum.kHBProcedureInProgress))
                    progressString += Resources.Running + " ";
                if (isSet(MercuryProgressModeEnum.kHBTareInProgress))
                    progressString += Resources.Taring + " ";
                if (isSet(MercuryProgressModeEnum.kHBWeightCalInProgress))
                    progressString += Resources.WeightCalibration + " ";
                if (isSet(MercuryProgressModeEnum.kHBCalibrationInProgress))
                    progressString += Resources.Calibration + " ";

                if (progressString == "")
                    progressString = Resources.Unknown;
            }
            progressString = progressString.Trim();
            return progressString;
        }
    }
}
