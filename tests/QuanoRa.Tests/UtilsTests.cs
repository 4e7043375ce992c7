/*
 * Checks that Utils.CheckVersion compares dotted versions part by part as numbers, returning 1, -1
 * or 0.
 */
using QuanoRa;
using Xunit;

namespace QuanoRa.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// The rule that decides whether an update is offered.
        /// </summary>
        [Fact]
        public void CheckVersionComparesPartsAsNumbers()
        {
            // 10 > 9 as numbers, although "1.10" sorts before "1.9" as text.
            Assert.Equal(1, Utils.CheckVersion("1.10", "1.9"));
            Assert.Equal(-1, Utils.CheckVersion("2.5", "2.6"));
            Assert.Equal(0, Utils.CheckVersion("2.6", "2.6"));
            // Decided at the second part, 6 > 5, before length matters.
            Assert.Equal(1, Utils.CheckVersion("2.6", "2.5.0"));
            Assert.Equal(1, Utils.CheckVersion("2.6.1", "2.6"));
        }
    }
}
