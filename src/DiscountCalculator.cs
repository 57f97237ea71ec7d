/*
 * Reduces an amount by a whole-number percentage; Discount(20, 150) returns 120.
 */
namespace Utilties.Genral
{
    public class DiscountCalculator
    {
        public static double Discount(int Percentage, double TotalAmount)
        {
            return (TotalAmount * (100d - Percentage) / 100d);
        }
    }
}
