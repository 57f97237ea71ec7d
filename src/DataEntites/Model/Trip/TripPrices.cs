/*
 * Holds a trip's actual and current amounts, its discount percentage and whether a promo applies.
 */
namespace DataEntites.Model.Trip
{
    public class TripPrices
    {
        public decimal ActualAmount { get; set; }
        public int DiscountPercentage { get; set; }
        public decimal CurrentAmount { get; set; }
        public bool HavePromo { get; set; }
    }
}
