/*
 * Carries the trip figures a completion email reports: title, duration, per-person cost, views,
 * bookings and rating.
 */
namespace DataEntites.Model.Trip.EmailModal
{
    public class CompleteTripModal
    {
        public string Title { get; set; }
        public int Duration { get; set; }
        public decimal PerPersonCost { get; set; }
        public int NumberOfViews { get; set; }
        public int NumberOfBookings { get; set; }
        public double Ratings { get; set; }
    }
}
