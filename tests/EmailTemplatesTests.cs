/*
 * Checks that each EmailTemplates builder fills its HTML with the values it is given. Every
 * builder runs in the hosted application through AssertFilled. AssertFilled fails if the result
 * holds any '#' character or lacks one of the expected values. Emails about packages and boosts
 * must also carry all six bank fields from the EmailTemplates constants.
 */
using System;
using System.Linq;
using DataEntites.Model.Trip;
using DataEntites.Model.Trip.EmailModal;
using Xunit;

namespace Utilties.Genral.Tests
{
    public class EmailTemplatesTests
    {
        /// <summary>
        /// The six fields bank_one through acc_title_two, read from the constants so these
        /// expectations follow any edit to them.
        /// </summary>
        static readonly string[] Bank = { EmailTemplates.bank_one, EmailTemplates.acc_one, EmailTemplates.acc_title_one, EmailTemplates.bank_two, EmailTemplates.acc_two, EmailTemplates.acc_title_two };

        /// <summary>
        /// Runs the builder through AspNetHost.Instance so it has an HttpContext; a '#' anywhere
        /// fails, even inside a value, so no value here contains one.
        /// </summary>
        static void AssertFilled(Func<string> email, params string[] values)
        {
            var html = AspNetHost.Instance.Run(email);
            Assert.DoesNotContain("#", html);
            foreach (var value in values)
                Assert.Contains(value, html);
        }

        [Fact]
        public void WelcomeEmailFillsTheAccountAndLeavesAnEmptyPasswordOut()
        {
            AssertFilled(() => EmailTemplates.WelcomeEmailString("Sara Khan", "sara1", "s3cret"), "Sara Khan", "sara1", "s3cret");
            // With an empty password there must still be no '#', so the password part has to be
            // left out rather than left unfilled.
            AssertFilled(() => EmailTemplates.WelcomeEmailString("Sara Khan", "sara1", ""), "Sara Khan", "sara1");
        }

        [Fact]
        public void ResetPasswordEmailFillsThePin()
        {
            AssertFilled(() => EmailTemplates.resetpass("Sara Khan", "sara1", "4821"), "Sara Khan", "sara1", "4821");
        }

        [Fact]
        public void PackageEmailsFillThePackageAndTheBankDetails()
        {
            // Subscription and payment emails take the same four arguments and must show the six
            // bank fields besides them.
            var values = Bank.Concat(new[] { "Sara Khan", "Gold", "2500", "15" }).ToArray();
            AssertFilled(() => EmailTemplates.profilePkgSubscription("Sara Khan", "Gold", "2500", "15"), values);
            AssertFilled(() => EmailTemplates.profilePkgSubscriptionpayment("Sara Khan", "Gold", "2500", "15"), values);
        }

        [Fact]
        public void BoostEmailsFillTheAmountsAndTheBankDetails()
        {
            var values = Bank.Concat(new[] { "Sara Khan", "Boost7", "3000", "300", "10", "2700", "7" }).ToArray();
            // Only the presence of the seven values is checked, not any arithmetic between them.
            AssertFilled(() => EmailTemplates.boostpkgsubscription("Sara Khan", "Boost7", "3000", "300", "10", "2700", "7"), values);
            AssertFilled(() => EmailTemplates.boostpkgsubrecipt("Sara Khan", "Boost7", "3000", "300", "10", "2700", "7"), values);
        }

        [Fact]
        public void CompleteTripEmailFillsTheTripFigures()
        {
            AssertFilled(() => EmailTemplates.CompleteTripEmailString(new CompleteTripModal { Title = "Hunza Tour", Duration = 5, PerPersonCost = 45000, NumberOfViews = 320, NumberOfBookings = 12, Ratings = 4.5 }),
                "Hunza Tour", "5", "45000", "320", "12", 4.5.ToString());
        }

        [Fact]
        public void TripPostEmailFillsTheTripAndItsPrices()
        {
            // Dates are expected in ToShortDateString form and the boost flag as "True"; HavePromo
            // set to true must show "Promo: Yes".
            AssertFilled(() => EmailTemplates.TripPostEmail(new TripModel
            {
                TripBasicInfo = new TripBasicInfo { Id = 77, Title = "Hunza Tour", Details = "Five days north", FromPlaceName = "Lahore", ToPlaceName = "Karimabad", StartDateTime = new DateTime(2026, 5, 1), EndDateTime = new DateTime(2026, 5, 6) },
                tripPrices = new TripPrices { ActualAmount = 50000, DiscountPercentage = 10, CurrentAmount = 45000, HavePromo = true },
                IsBoost = true
            }, "Ali Tours"), "Ali Tours", "Hunza Tour", "77", "Five days north", "Lahore", "Karimabad", new DateTime(2026, 5, 1).ToShortDateString(),
                new DateTime(2026, 5, 6).ToShortDateString(), "50000", "10", "45000", "True", "Promo: Yes");
        }

        [Fact]
        public void BookingEmailFillsTheBooking()
        {
            // Each of the fourteen strings passed in must appear somewhere in the email.
            AssertFilled(() => EmailTemplates.BookingEmailToOpt("Ali Tours", "Hunza Tour", "BK-991", "Sara Khan", "0300-1234567", "1 May", "6 May", "50000", "10", "45000", "3", "No", "20 Apr", "Paid"),
                "Ali Tours", "Hunza Tour", "BK-991", "Sara Khan", "0300-1234567", "1 May", "6 May", "50000", "10", "45000", "3", "No", "20 Apr", "Paid");
        }

        [Fact]
        public void PaymentStatusEmailFillsTheStatus()
        {
            AssertFilled(() => EmailTemplates.PaymentStatusToTrav("Sara Khan", "BK-991", "Confirmed"), "Sara Khan", "BK-991", "Confirmed");
        }
    }
}
