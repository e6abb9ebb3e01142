using SELBERO.PF.UC18GS.Dtm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class DataClassTests
    {
        [Fact]
        public void SuppressionAreaReadsAndWritesStartAmplitudeLength()
        {
            var area = new SuppressionArea(3, "120|45|60");
            Assert.Equal(120, area.StartPoint);
            Assert.Equal(45, area.Amplitude);
            Assert.Equal(60, area.Length);
            Assert.Equal("120|45|60", area.ToString());
        }
    }
}
