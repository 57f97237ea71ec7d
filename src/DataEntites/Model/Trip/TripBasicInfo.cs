/*
 * Holds a trip's id, title, details, origin and destination names, and start and end times, with
 * no checks on any of them.
 */
using System;

namespace DataEntites.Model.Trip
{
    public class TripBasicInfo
    {
        public long Id { get; set; }
        public string Title { get; set; }
        public string Details { get; set; }
        public string FromPlaceName { get; set; }
        public string ToPlaceName { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
    }
}
