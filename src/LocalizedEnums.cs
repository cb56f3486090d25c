/*
 * Turns instrument enum values into user-facing text: cooler type, heat-flow type, gas source,
 * sample-gas channel and gas type. The text comes from the Resources localization class. Each
 * method is an independent switch with no shared state. Values a switch does not list return
 * Resources.Unknown rather than throwing.
 */
using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentSupport
{
    public static class LocalizedEnums
    {
        /// <summary>
        /// Only the five listed cooler types get a name; any other MercuryCoolerTypeEnum value
        /// shows as Unknown.
        /// </summary>
        public static string CoolerTypeEnumToUserString(
          MercuryCoolerTypeEnum value)
        {
            switch (value)
            {
                case MercuryCoolerTypeEnum.FinnedCooler:
                    return Resources.FinnedAirCooler;
                case MercuryCoolerTypeEnum.RCS_90:
                    return Resources.RCS90;
                case MercuryCoolerTypeEnum.RCS_40:
                    return Resources.RCS40;
                case MercuryCoolerTypeEnum.LNPCooler:
                    return Resources.LNPCooler;
                case MercuryCoolerTypeEnum.QuenchCooler:
                    return Resources.QuenchCooler;
                default:
                    return Resources.Unknown;
            }
        }

        /// <summary>
        /// Each heat-flow variant has its own resource string except T4PX, which reuses the T4P
        /// string.
        /// </summary>
        public static string HeatFlowEnumToUserString(MercuryHeatFlowType value)
        {
            switch (value)
            {
                case MercuryHeatFlowType.HeatFlowT1:
                    return Resources.HeatFlowT1;
                case MercuryHeatFlowType.HeatFlowT4:
                    return Resources.HeatFlowT4;
                case MercuryHeatFlowType.HeatFlowT4P:
                    return Resources.HeatFlowT4P;
                case MercuryHeatFlowType.HeatFlowT4PX:
                    // T4PX has no resource entry of its own, so the T4P text gets a literal "X"
                    // appended. The suffix therefore stays the same in every language.
                    return Resources.HeatFlowT4P + "X";
                default:
                    return Resources.Unknown;
            }
        }

        /// <summary>
        /// Gives full gas names. OutsidePurge and UnSet have no case here and so display as
        /// Unknown, whereas the abbreviated method below names both.
        /// </summary>
        public static string GasSourceTypeToUserString(
          MercurySourceTwoGasType value)
        {
            switch (value)
            {
                case MercurySourceTwoGasType.Air:
                    return Resources.Air;
                case MercurySourceTwoGasType.Argon:
                    return Resources.Argon;
                case MercurySourceTwoGasType.Helium:
                    return Resources.Helium;
                case MercurySourceTwoGasType.Nitrogen:
                    return Resources.Nitrogen;
                case MercurySourceTwoGasType.Oxygen:
                    return Resources.Oxygen;
                case MercurySourceTwoGasType.None:
                    return Resources.None;
                case MercurySourceTwoGasType.CarbonDioxide:
                    return Resources.CO2;
                case MercurySourceTwoGasType.CarbonMonoxide:
                    return Resources.CO;
                case MercurySourceTwoGasType.FormingGas:
                    return Resources.FormingGas;
                default:
                    return Resources.Unknown;
            }
        }

        /// <summary>
        /// Gives short forms for compact displays, mostly chemical symbols such as Ar, He, N2 and
        /// O2. Air and None reuse the full-name resources. CO2 and CO are shared with
        /// GasSourceTypeToUserString, and FormingGas becomes the shorter Resources.Forming.
        /// </summary>
        public static string GasSourceTypeToAbbreviatedUserString(MercurySourceTwoGasType value)
        {
            switch (value)
            {
                case MercurySourceTwoGasType.Air:
                    return Resources.Air;
                case MercurySourceTwoGasType.Argon:
                    return Resources.Ar;
                case MercurySourceTwoGasType.Helium:
                    return Resources.He;
                case MercurySourceTwoGasType.Nitrogen:
                    return Resources.N2;
                case MercurySourceTwoGasType.None:
                    return Resources.None;
                case MercurySourceTwoGasType.OutsidePurge:
                    return Resources.OutsidePurge;
                case MercurySourceTwoGasType.Oxygen:
                    return Resources.O2;
                case MercurySourceTwoGasType.UnSet:
                    return Resources.Unset;
                case MercurySourceTwoGasType.CarbonDioxide:
                    return Resources.CO2;
                case MercurySourceTwoGasType.CarbonMonoxide:
                    return Resources.CO;
                case MercurySourceTwoGasType.FormingGas:
                    return Resources.Forming;
                default:
                    return Resources.Unknown;
            }
        }

        /// <summary>
        /// Names the gas input feeding the sample: SourceOne and SourceTwo are shown as channel 1
        /// and channel 2, and AuxiliaryInput as auxiliary.
        /// </summary>
        public static string SelectedChannelToUserString(MercurySampleGasInputState value)
        {
            switch (value)
            {
                case MercurySampleGasInputState.None:
                    return Resources.None;
                case MercurySampleGasInputState.SourceOne:
                    return Resources.Channel1;
                case MercurySampleGasInputState.SourceTwo:
                    return Resources.Channel2;
                case MercurySampleGasInputState.AuxiliaryInput:
                    return Resources.Auxiliary;
                default:
                    return Resources.Unknown;
            }
        }

        /// <summary>
        /// Only the five listed gases get a name; any other GasTypeEnum value shows as Unknown.
        /// </summary>
        public static string GasTypeToUserString(GasTypeEnum value)
        {
            switch (value)
            {
                case GasTypeEnum.Air:
                    return Resources.Air;
                case GasTypeEnum.Argon:
                    return Resources.Argon;
                case GasTypeEnum.Helium:
                    return Resources.Helium;
                case GasTypeEnum.Nitrogen:
                    return Resources.Nitrogen;
                case GasTypeEnum.Oxygen:
                    return Resources.Oxygen;
                default:
                    return Resources.Unknown;
            }
        }
    }
}
