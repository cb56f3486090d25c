/*
 * Exercises the Mercury standard classes through a binary round trip, legacy reads, sorting,
 * cloning and copying, checking that values survive. Most tests go through RoundTrip, which writes
 * a standard with ToBinary and reads it into a fresh instance with FromBinary, both at format
 * version 1. The assertions then compare the loaded or cloned object with what was built, or with
 * the built-in defaults table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace CalroVex.InstrumentSupport.Tests
{
    public class StandardTests
    {
        /// <summary>
        /// The caller passes an empty instance as loaded; FromBinary must report success, and any
        /// exception it returns becomes the failure message. The same instance is returned so the
        /// caller can check its fields.
        /// </summary>
        private static T RoundTrip<T>(MercuryStandard standard, T loaded) where T : MercuryStandard
        {
            Assert.True(loaded.FromBinary(standard.ToBinary(1), 1, out Exception ex), ex?.ToString());
            return loaded;
        }

        [Fact]
        public void KCellStandardKeepsItsValuesThroughBinary()
        {
            var standard = new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Custom, "My standard", 100.5f, 20.25f)
            {
                UserTemperature = 101f,
                IsCurie = true
            };

            var loaded = RoundTrip(standard, new MercuryTemperatureKCellStandard());

            Assert.Equal(MercuryStandardType.MercuryTemperatureKCell, loaded.StandardType);
            Assert.Equal(DefaultStandardsEnum.Custom, loaded.Standard);
            Assert.Equal("My standard", loaded.UserName);
            Assert.Equal(101f, loaded.UserTemperature);
            Assert.Equal(20.25f, loaded.UserEnthalpy);
            Assert.True(loaded.IsCurie);
            // Apart from the round trip, this checks the static defaults table, which marks the
            // Nickel entry as a Curie standard.
            Assert.True(MercuryTemperatureKCellStandard.DefaultTempCal.Single(s => s.Standard == DefaultStandardsEnum.Nickel).IsCurie);
        }

        [Fact]
        public void ReadsLegacyKCellDataWithoutTheVersionTag()
        {
            // Builds the older layout by hand: type, standard, name, temperature, enthalpy and a
            // bool, with no version tag in front of them.
            var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write((int)MercuryStandardType.MercuryTemperatureKCell);
                writer.Write((int)DefaultStandardsEnum.Custom);
                writer.Write("Old");
                writer.Write(156.598f);
                writer.Write(28.71f);
                writer.Write(true);
            }

            var loaded = new MercuryTemperatureKCellStandard();
            Assert.True(loaded.FromBinary(stream.ToArray().ToList(), 1, out _));

            // The two floats come back as user values, but IsCurie stays false even though true
            // was written last, so that trailing bool is not read as the Curie flag.
            Assert.Equal((156.598f, 28.71f, false), (loaded.UserTemperature, loaded.UserEnthalpy, loaded.IsCurie));
        }

        [Fact]
        public void ABuiltInStandardTakesItsDefaultsFromTheTableWhileCustomKeepsTheFiles()
        {
            // Both standards get the same 157 and 30, so any difference in the results comes only
            // from Indium being built in and Custom not.
            var indium = RoundTrip(new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Indium, "In", 157f, 30f), new MercuryTemperatureKCellStandard());
            var custom = RoundTrip(new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Custom, "C", 157f, 30f), new MercuryTemperatureKCellStandard());

            // Indium's defaults come from the table (156.598, 28.71), while its user temperature
            // keeps the 157 it was given. Because 157 differs from 156.598, it counts as modified.
            Assert.Equal((156.598f, 28.71f, 157f), (indium.DefaultTemperature, indium.DefaultEnthalpy, indium.UserTemperature));
            Assert.True(indium.HasUserModifiedTemp && indium.HasUserModifiedEnthalpy);
            // For Custom, the values read from the data become the defaults, so nothing counts as
            // user-modified.
            Assert.Equal((157f, 30f), (custom.DefaultTemperature, custom.DefaultEnthalpy));
            Assert.False(custom.HasUserModifiedTemp || custom.HasUserModifiedEnthalpy);
        }

        [Fact]
        public void RuboPressuresAfterALoad()
        {
            // The list is deliberately out of order, so that Sort on the custom standard has
            // something to reorder.
            var pressures = new List<float> { 3, 1, 2 };
            var nickel = RoundTrip(new MercuryRuboTemperatureStandard(DefaultStandardsEnum.Nickel, "Ni", 358.2f, pressures), new MercuryRuboTemperatureStandard());
            var custom = RoundTrip(new MercuryRuboTemperatureStandard(DefaultStandardsEnum.Custom, "C", 300f, pressures), new MercuryRuboTemperatureStandard());
            custom.Sort();
            ((MercuryRuboTemperatureStandard)nickel.Clone()).UserPressures.Add(90f);

            // Assert.Same requires the very same list instance, not just equal contents.
            Assert.Same(MercuryRuboTemperatureStandard.FactoryDefaultPressures, nickel.DefaultPressures);
            Assert.Equal(pressures, nickel.UserPressures);
            Assert.True(nickel.HasUserModifiedPressures);
            Assert.True(nickel.IsCurie);
            Assert.False(custom.HasUserModifiedPressures);
            Assert.Equal(new[] { 1f, 2f, 3f }, custom.DefaultPressures);
        }

        [Fact]
        public void HeatCpStandardKeepsItsTableAndACloneOwnsItsCopy()
        {
            var standard = new MercuryHeatCpStandard(DefaultStandardsEnum.Sapphire, "Sapphire", 5f, -5f, new Dictionary<float, float> { { 10f, 0.8f }, { 20f, 0.9f } });

            var loaded = RoundTrip(standard, new MercuryHeatCpStandard());
            var clone = (MercuryHeatCpStandard)loaded.Clone();
            // Writes only to the clone. The count of 2 checked below shows the loaded table was
            // not touched.
            clone.TempCapacityDict[30f] = 1f;

            Assert.Equal((5f, -5f, true), (loaded.HighLimit, loaded.LowLimit, loaded.ReadOnly));
            Assert.Equal(standard.TempCapacityDict, loaded.TempCapacityDict);
            Assert.Equal(2, loaded.TempCapacityDict.Count);
            Assert.Equal(("Sapphire", MercuryStandardType.MercuryHeatCp), (clone.UserName, clone.StandardType));
        }

        /// <summary>
        /// Each data version adds fields. Version 1 has no analysis limits, so they read as 0.
        /// Version 2 adds the upper and lower limits (50, 40). Version 3 also adds the single point
        /// (45).
        /// </summary>
        [Theory]
        [InlineData(1, 0f, 0f, 0f)]
        [InlineData(2, 50f, 40f, 0f)]
        [InlineData(3, 50f, 40f, 45f)]
        public void CteDataOfEachVersionReadsTheFieldsItHas(int version, float upper, float lower, float single)
        {
            var standard = new MercuryCTEStandard(DefaultStandardsEnum.Copper, "Cu", 100f, 0f, new Dictionary<float, float> { { 25f, 16.5f } },
                                                  CTEAnalysisModelSelection.AlphaFitX1ToX2, 50f, 40f, 45f)
            {
                // This field picks the layout ToBinary writes, even though RoundTrip passes 1 for
                // every case.
                cteStandardVersion = version
            };

            var loaded = RoundTrip(standard, new MercuryCTEStandard());

            Assert.Equal((100f, 0f, CTEAnalysisModelSelection.AlphaFitX1ToX2), (loaded.HighTempLimit, loaded.LowTempLimit, loaded.AnalysisSelection));
            Assert.Equal(16.5f, loaded.TemperatureCteDict[25f]);
            Assert.Equal((upper, lower, single), (loaded.UpperAnalysisLimit, loaded.LowerAnalysisLimit, loaded.SingleAnalysisPoint));
        }

        [Fact]
        public void SortDropsNaNAndOrdersByTemperature()
        {
            // The NaN key and the entry at 20 with a NaN value are both expected to be dropped,
            // leaving 10, 15 and 30 in ascending order.
            var table = new Dictionary<float, float> { { 30f, 3f }, { float.NaN, 1f }, { 10f, 1f }, { 20f, float.NaN }, { 15f, 2f } };
            var cp = new MercuryHeatCpStandard(DefaultStandardsEnum.Custom, "Cp", 1f, 0f, table);
            var cte = new MercuryCTEStandard("Cte") { TemperatureCteDict = new Dictionary<float, float>(table) };

            cp.Sort();
            cte.Sort();

            // The Cp lists hold doubles and the CTE lists hold floats, so the expected arrays use
            // matching types.
            Assert.Equal(new[] { 10.0, 15.0, 30.0 }, cp.Temps);
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, cp.CPs);
            Assert.Equal(new[] { 10f, 15f, 30f }, cte.Temps);
            Assert.Equal(new[] { 1f, 2f, 3f }, cte.CTEs);
        }

        [Fact]
        public void CopyingTakesTheStandardsValuesAndRefusesAnotherType()
        {
            var source = new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Tin, "Sn", 231.93f, 60.6f) { UserTemperature = 232f };

            var clone = (MercuryTemperatureKCellStandard)source.Clone();

            Assert.Equal((DefaultStandardsEnum.Tin, "Sn", 231.93f, 232f, 60.6f), (clone.Standard, clone.UserName, clone.DefaultTemperature, clone.UserTemperature, clone.DefaultEnthalpy));
            // CopyFrom rejects a standard of another class with ArgumentException and null with
            // ArgumentNullException.
            Assert.Throws<ArgumentException>(() => clone.CopyFrom(new MercuryHeatCpStandard()));
            Assert.Throws<ArgumentNullException>(() => clone.CopyFrom(null));
        }
    }
}
