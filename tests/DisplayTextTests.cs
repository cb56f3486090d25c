/*
 * Checks the text shown for calibration, cooler, heat flow, gas and standard enums. It also checks
 * pan names and temperature limits, and the activity names that a progress mode builds from its
 * bits. Values that no mapping covers fall back to Unknown, or to Unset for an unset abbreviated
 * gas source.
 */
using System;
using CalroVex.InstrumentSupport.TrayAndPans;
using Xunit;

namespace CalroVex.InstrumentSupport.Tests
{
    public class DisplayTextTests
    {
        [Fact]
        public void GivesDisplayTextAndPanLimits()
        {
            Assert.Equal("Tzero", CalibrationTypesClass.GetCalibrationTypeLocalizedString(CalibrationTypes.Tzero));
            Assert.Equal("Extended Ecal", CalibrationTypesClass.GetCalibrationTypeLocalizedString(CalibrationTypes.ExtEcal));
            Assert.Equal("RCS90", LocalizedEnums.CoolerTypeEnumToUserString(MercuryCoolerTypeEnum.RCS_90));
            Assert.Equal("Heat Flow T4PX", LocalizedEnums.HeatFlowEnumToUserString(MercuryHeatFlowType.HeatFlowT4PX));
            Assert.Equal("N2", LocalizedEnums.GasSourceTypeToAbbreviatedUserString(MercurySourceTwoGasType.Nitrogen));
            Assert.Equal("Nitrogen", LocalizedEnums.GasSourceTypeToUserString(MercurySourceTwoGasType.Nitrogen));
            Assert.Equal("Channel 2", LocalizedEnums.SelectedChannelToUserString(MercurySampleGasInputState.SourceTwo));
            Assert.Equal("Argon", LocalizedEnums.GasTypeToUserString(GasTypeEnum.Argon));
            Assert.Equal("Indium", StandardStrings.GetLocalizedString(DefaultStandardsEnum.Indium));
            Assert.Equal("Ni37Co63", StandardStrings.GetLocalizedString(DefaultStandardsEnum.Ni37Co63));
            Assert.Equal("Platinum", StandardStrings.GetLocalizedString(DefaultStandardsEnum.Platinum));
            Assert.Equal("Tzero Aluminum Hermetic", MercuryPanTypes.GetName(MercuryPanTypesEnum.TzeroAlumHermetic));
            Assert.Equal("Pin Hole Hermetic", PanTypeLimitsNames.PanTypeEnumToUserString(MercuryPanTypesEnum.AluminumPinHoleHermetic));
            // TzeroAlum has an upper limit of 600 and float.MinValue as its lower limit, which no
            // finite temperature falls below.
            Assert.Equal(600f, PanTypeLimitsNames.GetMaxLimit(MercuryPanTypesEnum.TzeroAlum));
            Assert.Equal(float.MinValue, PanTypeLimitsNames.GetMinLimit(MercuryPanTypesEnum.TzeroAlum));
        }

        [Fact]
        public void ValuesWithoutACaseGiveUnknown()
        {
            // PressureCell and OutsidePurge are named enum members yet still give Unknown, as do
            // values cast from 99.
            Assert.Equal("Unknown", CalibrationTypesClass.GetCalibrationTypeLocalizedString(CalibrationTypes.PressureCell));
            Assert.Equal("Unknown", LocalizedEnums.CoolerTypeEnumToUserString((MercuryCoolerTypeEnum)99));
            Assert.Equal("Unknown", LocalizedEnums.HeatFlowEnumToUserString((MercuryHeatFlowType)99));
            Assert.Equal("Unknown", LocalizedEnums.GasSourceTypeToUserString(MercurySourceTwoGasType.OutsidePurge));
            // The abbreviated form gives Unset for UnSet rather than Unknown.
            Assert.Equal("Unset", LocalizedEnums.GasSourceTypeToAbbreviatedUserString(MercurySourceTwoGasType.UnSet));
            Assert.Equal("Unknown", LocalizedEnums.SelectedChannelToUserString((MercurySampleGasInputState)99));
            Assert.Equal("Unknown", LocalizedEnums.GasTypeToUserString((GasTypeEnum)99));
            Assert.Equal("Unknown", PanTypeLimitsNames.PanTypeEnumToUserString(MercuryPanTypesEnum.Glass));
        }

        /// <summary>
        /// Gives the upper limit for each pan type. Platinum40ul and Alumina250ul return
        /// float.MaxValue, so no float temperature exceeds them.
        /// </summary>
        [Theory]
        [InlineData(MercuryPanTypesEnum.AlodAluminumHermetic, 200f)]
        [InlineData(MercuryPanTypesEnum.PressureCapsule, 300f)]
        [InlineData(MercuryPanTypesEnum.HighVolume, 250f)]
        [InlineData(MercuryPanTypesEnum.Graphite, 725f)]
        [InlineData(MercuryPanTypesEnum.Platinum50ul, 1000f)]
        [InlineData(MercuryPanTypesEnum.MetalizedQuartz, 1000f)]
        [InlineData(MercuryPanTypesEnum.Platinum40ul, float.MaxValue)]
        [InlineData(MercuryPanTypesEnum.Alumina250ul, float.MaxValue)]
        public void EachPanTypeHasItsUpperLimit(MercuryPanTypesEnum pan, float limit)
        {
            Assert.Equal(limit, PanTypeLimitsNames.GetMaxLimit(pan));
        }

        [Fact]
        public void PanNamesLeadBackToTheirTypes()
        {
            // GetName and GetEnum round-trip for every pan in the list. An unknown name maps to
            // None, and UnSet has no name at all.
            foreach (var pan in MercuryPanTypes.MercuryPanTypeList)
                Assert.Equal(pan.PanType, MercuryPanTypes.GetEnum(MercuryPanTypes.GetName(pan.PanType)));

            Assert.Equal(MercuryPanTypesEnum.None, MercuryPanTypes.GetEnum("No such pan"));
            Assert.Null(MercuryPanTypes.GetName(MercuryPanTypesEnum.UnSet));
            Assert.Equal("Gold Hermetic", new MercuryPanType(MercuryPanTypesEnum.GoldHermetic).UserDescription);
        }

        /// <summary>
        /// ToStringSingleValue gives one activity name with a trailing space, or Idle with none.
        /// ToString names the activity of each set bit, so 0x0004 and 0x0008 both give Moving.
        /// </summary>
        [Theory]
        [InlineData(0, "Idle", "Idle")]
        [InlineData(0x0001 | 0x0080, "Ending Sequence ", "Ending Sequence Running")]
        [InlineData(0x0004 | 0x0008, "Moving ", "Moving Moving")]
        [InlineData(0x0010, "Stopping Experiment ", "Stopping Experiment")]
        [InlineData(0x0400 | 0x0200, "Weight Calibration ", "Weight Calibration Calibration")]
        [InlineData(0x8000, "Idle", "Unknown")]
        public void ProgressModeNamesItsActivities(int bits, string single, string all)
        {
            // Bit 0x8000 has no name, so the single text falls back to Idle while the full text
            // says Unknown.
            var mode = new MercuryProgressMode((ushort)bits);

            Assert.Equal(single, mode.ToStringSingleValue());
            Assert.Equal(all, mode.ToString());
            // isSet(0) is true only for a mode whose bits are all clear.
            Assert.Equal(bits == 0, mode.isSet(0));
        }
    }
}
