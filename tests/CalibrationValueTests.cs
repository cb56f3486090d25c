/*
 * Checks the binary round trips, clones, validity ranges and change notifications of calibration
 * and tray values through their public properties, using xUnit. Each test builds its own objects,
 * so no test depends on another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.InstrumentSupport.TrayAndPans;
using Xunit;

namespace CalroVex.InstrumentSupport.Tests
{
    public class CalibrationValueTests
    {
        [Fact]
        public void DeltaTCoefficientsKeepTheirValuesThroughBinary()
        {
            var stream = new MemoryStream();
            // Writes with protocol version 1, then rewinds so the same stream can be read back.
            new DeltaTCoefficients { InitialTemp = 30f, Offset = -0.5f, Slope = 1.25f }.ToBinary(new BinaryWriter(stream), 1);
            stream.Position = 0;

            var loaded = new DeltaTCoefficients();
            loaded.ReadFromBinary(new BinaryReader(stream), 1);

            // Twelve bytes means exactly three 4-byte floats, so no header or padding is written.
            Assert.Equal(12, stream.Length);
            Assert.Equal((30f, -0.5f, 1.25f), (loaded.InitialTemp, loaded.Offset, loaded.Slope));
        }

        /// <summary>
        /// The boundaries 0.5 and 1.5 are valid while 0.49 and 1.51 are not, so the accepted range
        /// is inclusive. The multi-sample type is checked with cp as both its second and its fourth
        /// argument.
        /// </summary>
        [Theory]
        [InlineData(0.5f, true)]
        [InlineData(1.5f, true)]
        [InlineData(0.49f, false)]
        [InlineData(1.51f, false)]
        public void HeatCapacityIsValidWithinHalfOfOne(float cp, bool valid)
        {
            Assert.Equal(valid, new HeatCapacityValues(25f, cp).IsValid);
            Assert.Equal(valid, new MultiSampleHeatCapacityValues(25f, 1f, 1f, cp).IsValid);
            Assert.Equal(valid, new MultiSampleHeatCapacityValues(25f, cp, 1f, 1f).IsValid);
        }

        [Fact]
        public void ClonesCarryEveryValue()
        {
            var multi = new TZeroMultiCoefficients { Temp = 1, RrR = 2, RsA = 3, RsB = 4, RsC = 5, CrR = 6, CsA = 7, CsB = 8, CsC = 9 };
            var tzero = new TzeroCoefficients { Temp = 1, Rr = 2, Rs = 3, Cr = 4, Cs = 5 };
            var point = new MercuryHeatFlowCalibrationPoint { Temperature = 1, ECurve = 2, Baseline = 3 };

            var m = (TZeroMultiCoefficients)multi.Clone();
            var t = (TzeroCoefficients)tzero.Clone();
            var p = (MercuryHeatFlowCalibrationPoint)point.Clone();
            var c = (HeatCapacityValues)new HeatCapacityValues(1, 2).Clone();

            // A distinct value in each field catches a clone that swaps or drops any one of them.
            Assert.Equal(new[] { 1f, 2, 3, 4, 5, 6, 7, 8, 9 }, new[] { m.Temp, m.RrR, m.RsA, m.RsB, m.RsC, m.CrR, m.CsA, m.CsB, m.CsC });
            Assert.Equal(new[] { 1f, 2, 3, 4, 5 }, new[] { t.Temp, t.Rr, t.Rs, t.Cr, t.Cs });
            Assert.Equal(new[] { 1f, 2, 3 }, new[] { p.Temperature, p.ECurve, p.Baseline });
            Assert.Equal((1f, 2f), (c.Temp, c.Cp));
            // CopyFrom from an unrelated type must throw ArgumentException instead of copying.
            Assert.Throws<ArgumentException>(() => tzero.CopyFrom(point));
        }

        [Fact]
        public void TareItemsRaiseAChangeOnlyWhenAValueDiffers()
        {
            var item = new MercuryTareStatusItem { Tare = double.NaN, PanType = MercuryPanTypesEnum.Gold };
            var changes = new List<string>();
            item.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            // Assigning NaN again must raise nothing, so the test requires NaN to compare as
            // unchanged.
            item.Tare = double.NaN;
            item.PanType = MercuryPanTypesEnum.Gold;
            var other = (MercuryTareStatusItem)item.Clone();
            other.TrayLocation = 4;
            other.Tare = 1.5;
            // Set copies every value from other but raises events only for the two that differ,
            // TrayLocation first and then Tare.
            item.Set(other);

            Assert.Equal(new[] { "TrayLocation", "Tare" }, changes);
            Assert.True(item.EqualTo(other));
            Assert.Equal(MercuryTareState.UnSet, new MercuryTareStatusItem().TareState);
        }

        [Fact]
        public void AFloatWrapperRaisesAChangeOnEverySet()
        {
            var wrapper = new FloatPropertyChangeWrapper();
            var changes = new List<string>();
            wrapper.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            // Unlike the tare item, the wrapper raises an event even when the value is unchanged.
            wrapper.Float = 0f;
            wrapper.Float = 0f;

            Assert.Equal(new[] { "Float", "Float" }, changes);
        }
    }
}
