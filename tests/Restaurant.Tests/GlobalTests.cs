/*
 * GenNextNumber keeps the prefix and width and carries the digits: P00009 becomes P00010.
 */
using Restaurant;
using Xunit;

namespace Restaurant.Tests
{
    public class GlobalTests
    {
        [Fact]
        public void GenNextNumber_NumbersTheNextPayout()
        {
            Assert.Equal("P00010", global.GenNextNumber("P00009"));
        }
    }
}
