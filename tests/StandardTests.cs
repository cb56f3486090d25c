using System;
using CalroVex.InstrumentSupport;
using Xunit;

namespace CalroVex.InstrumentSupport.Tests
{
    public class StandardTests
    {
        [Fact]
        public void KCellStandardKeepsItsValuesThroughBinary()
        {
            var standard = new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Custom, "My standard", 100.5f, 20.25f)
            {
                UserTemperature = 101f,
                IsCurie = true
            };

            var loaded = new MercuryTemperatureKCellStandard();
            Assert.True(loaded.FromBinary(standard.ToBinary(1), 1, out Exception ex));

            Assert.Null(ex);
            Assert.Equal(MercuryStandardType.MercuryTemperatureKCell, loaded.StandardType);
            Assert.Equal(DefaultStandardsEnum.Custom, loaded.Standard);
            Assert.Equal("My standard", loaded.UserName);
            Assert.Equal(101f, loaded.UserTemperature);
            Assert.Equal(20.25f, loaded.UserEnthalpy);
            Assert.True(loaded.IsCurie);
        }
    }
}
