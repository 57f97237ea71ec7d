/*
 * Checks that a 10 percent discount on 200 leaves 180, the amount minus that share.
 */
using Xunit;

namespace Utilties.Genral.Tests
{
    public class DiscountCalculatorTests
    {
        [Fact]
        public void DiscountLeavesTheAmountAfterThePercentage()
        {
            Assert.Equal(180d, DiscountCalculator.Discount(10, 200));
        }
    }
}
