/*
 * Checks that SignalSectionData keeps each signal id once and stores the ids as a byte count
 * followed by the ids.
 */
using System;
using Xunit;
using static CalroVex.InstrumentSupport.Tests.FileBytes;

namespace CalroVex.InstrumentSupport.Tests
{
    public class SignalSectionTests
    {
        [Fact]
        public void KeepsEachIdOnceInTheByteCountLayout()
        {
            // The initializer drops the second 5, and AddList skips the 1 already present. Three
            // ids of 4 bytes give the count 12.
            var signals = new SignalSectionData { 5, 1, 5 };
            signals.AddList(new System.Collections.Generic.List<int> { 1, 7 });

            Assert.Equal(new[] { 5, 1, 7 }, signals);
            Assert.Equal(Ints(12, 5, 1, 7), signals.ToBinary(1));
        }

        [Fact]
        public void ARepeatedIdInTheBinaryIsStoredOnce()
        {
            var signals = new SignalSectionData();

            // The repeated 4 is stored once, so Length is 8 bytes for two ids.
            Assert.True(signals.FromBinary(Ints(12, 4, 4, 6), 1, out Exception ex));

            Assert.Equal(new[] { 4, 6 }, signals);
            Assert.Equal(8, signals.Length);
        }
    }
}
