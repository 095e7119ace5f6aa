using System;
using Xunit;

namespace Bat_Search_Play.Tests
{
    public class NZTM200Tests
    {
        /// <summary>
        /// 45 S 168 E, whose NZTM position was worked out with the Krueger series of the transverse
        /// Mercator projection (GRS80, central meridian 173 E, scale 0.9996).
        /// </summary>
        [Fact]
        public void ConvertsAPositionWestOfTheCentralMeridian()
        {
            NZTM200 Position = new NZTM200();
            Position.initialise();
            Position.ConvertNZTM(1205923.255, 5004875.468);
            Assert.Equal(-45.0, Position.Latitude * 180.0 / Math.PI, 6);
            Assert.Equal(168.0, Position.Longitude * 180.0 / Math.PI, 6);
        }
    }
}
