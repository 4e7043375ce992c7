using QuanoRa;
using Xunit;

namespace QuanoRa.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void CheckVersionComparesPartByPart()
        {
            Assert.True(Utils.CheckVersion("2.6", "2.5") > 0);
        }
    }
}
