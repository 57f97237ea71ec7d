/*
 * Groups a trip's basic info and its prices with a boost flag.
 */
namespace DataEntites.Model.Trip
{
    public class TripModel
    {
        public TripBasicInfo TripBasicInfo { get; set; }
        public TripPrices tripPrices { get; set; }
        public bool IsBoost { get; set; }
    }
}
