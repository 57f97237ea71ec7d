/*
 * Builds HTML email bodies by loading a template file from the web application and replacing
 * #-prefixed placeholders with caller values. Each builder maps a virtual path under
 * ~/ReportsHTML/operator or ~/ReportsHTML/trav through HttpContext.Current, reads the file with
 * ReadHTMLasString, and applies string.Replace calls in a fixed order. Each call replaces every
 * occurrence of its tag. The four package messages also fill six payment-account placeholders from
 * the shared static fields. Values go in as plain text without HTML encoding, and the template
 * file is read again on every call.
 */
using System.IO;
using DataEntites.Model.Trip.EmailModal;

namespace Utilties.Genral
{
    public class EmailTemplates
    {
        /// <summary>
        /// These are public, writable static fields shared by every caller, so assigning one
        /// changes the account details in all later package emails.
        /// </summary>
        public static string bank_one = "Easypaisa Account:";
        public static string acc_one = "0347 0000000";
        public static string acc_title_one = "JHON DOE";
        public static string bank_two = "Faysal Bank lmt:";
        public static string acc_two = "PK00BANK0000000000000000";
        public static string acc_title_two = "SAMPLE TRAVELS";

        public static string WelcomeEmailString(string name, string username, string password)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath(Path.Combine("~/ReportsHTML/operator", "sign_up.html"));
            // MapPath turns the "~/" path into a disk path under the application root.
            var html = ReadHTMLasString(path);
            html = html.Replace("#name", name);
            html = html.Replace("#username", username);
            // A null or empty password removes the #password placeholder and leaves the template
            // text around it.
            if (password == null || password == "")
                html = html.Replace("#password", "");
            else
                html = html.Replace("#password", password);

            return html;
        }

        /// <summary>
        /// Fills #name, #username and #pin. string.Replace treats a null value as empty, which
        /// removes the placeholder.
        /// </summary>
        public static string resetpass(string name, string username, string pin)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath(Path.Combine("~/ReportsHTML/operator", "reset_password.html"));
            var html = ReadHTMLasString(path);
            html = html.Replace("#name", name);
            html = html.Replace("#username", username);
            html = html.Replace("#pin", pin);


            return html;
        }

        /// <summary>
        /// Fills #name, #pkg, #rs and #limit from the arguments, then the six account placeholders
        /// from the static fields.
        /// </summary>
        public static string profilePkgSubscription(string name, string pkg, string amount, string limit)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath(Path.Combine("~/ReportsHTML/operator", "profilepkgsubscription.html"));
            var html = ReadHTMLasString(path);
            html = html.Replace("#name", name);
            html = html.Replace("#pkg", pkg);
            html = html.Replace("#rs", amount);
            html = html.Replace("#limit", limit);

            // Account placeholders are filled after the caller's values, so a caller value that
            // contains "#bank_one" is itself replaced.
            html = html.Replace("#bank_one", bank_one);
            html = html.Replace("#acc_one", acc_one);
            html = html.Replace("#acc_title_one", acc_title_one);

            html = html.Replace("#bank_two", bank_two);
            html = html.Replace("#acc_two", acc_two);
            html = html.Replace("#acc_title_two", acc_title_two);

            return html;
        }

        /// <summary>
        /// Performs the same ten replacements as profilePkgSubscription and differs only in its
        /// template file, so a placeholder added to one method must also be added to the other.
        /// </summary>
        public static string profilePkgSubscriptionpayment(string name, string pkg, string amount, string limit)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath(Path.Combine("~/ReportsHTML/operator", "sub_pkg_paid_recipt.html"));
            var html = ReadHTMLasString(path);
            html = html.Replace("#name", name);
            html = html.Replace("#pkg", pkg);
            html = html.Replace("#rs", amount);
            html = html.Replace("#limit", limit);

            html = html.Replace("#bank_one", bank_one);
            html = html.Replace("#acc_one", acc_one);
            html = html.Replace("#acc_title_one", acc_title_one);

            html = html.Replace("#bank_two", bank_two);
            html = html.Replace("#acc_two", acc_two);
            html = html.Replace("#acc_title_two", acc_title_two);

            return html;
        }
        /// <summary>
        /// #discount is replaced before #p_discount. This order causes no overlap, because in
        /// "#p_discount" the # is followed by p.
        /// </summary>
        public static string boostpkgsubscription(string name, string pkg, string amount, string discount, string p_discount, string total,string limit)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath(Path.Combine("~/ReportsHTML/operator", "boost_pkg_invoice.html"));
            var html = ReadHTMLasString(path);
            html = html.Replace("#name", name);
            html = html.Replace("#pkg", pkg);
            html = html.Replace("#rs", amount);
            html = html.Replace("#discount", discount);
            html = html.Replace("#p_discount", p_discount);
            html = html.Replace("#total", total);
            html = html.Replace("#limit", limit);

            html = html.Replace("#bank_one", bank_one);
            html = html.Replace("#acc_one", acc_one);
            html = html.Replace("#acc_title_one", acc_title_one);

            html = html.Replace("#bank_two", bank_two);
            html = html.Replace("#acc_two", acc_two);
            html = html.Replace("#acc_title_two", acc_title_two);
            return html;
        }
        /// <summary>
        /// Performs the same thirteen replacements as boostpkgsubscription, using the receipt
        /// template.
        /// </summary>
        public static string boostpkgsubrecipt(string name, string pkg, string amount, string discount, string p_discount, string total, string limit)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath(Path.Combine("~/ReportsHTML/operator", "boost_pkg_recipt.html"));
            var html = ReadHTMLasString(path);
            html = html.Replace("#name", name);
            html = html.Replace("#pkg", pkg);
            html = html.Replace("#rs", amount);
            html = html.Replace("#discount", discount);
            html = html.Replace("#p_discount", p_discount);
            html = html.Replace("#total", total);
            html = html.Replace("#limit", limit);

            html = html.Replace("#bank_one", bank_one);
            html = html.Replace("#acc_one", acc_one);
            html = html.Replace("#acc_title_one", acc_title_one);

            html = html.Replace("#bank_two", bank_two);
            html = html.Replace("#acc_two", acc_two);
            html = html.Replace("#acc_title_two", acc_title_two);
            return html;
        }
        /// <summary>
        /// Non-string fields are formatted with their own ToString under the current culture.
        /// completeTripModal must not be null.
        /// </summary>
        public static string CompleteTripEmailString(CompleteTripModal completeTripModal)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath(Path.Combine("~/ReportsHTML/operator", "completed_trip.html"));
            var html = ReadHTMLasString(path);
            html = html.Replace("#Title", completeTripModal.Title);
            html = html.Replace("#Duration", completeTripModal.Duration.ToString());
            html = html.Replace("#PerPersonCost", completeTripModal.PerPersonCost.ToString());
            html = html.Replace("#NumberOfViews", completeTripModal.NumberOfViews.ToString());
            html = html.Replace("#NumberOfBookings", completeTripModal.NumberOfBookings.ToString());
            html = html.Replace("#Ratings", completeTripModal.Ratings.ToString());

            return html;
        }


        /// <summary>
        /// trip, its TripBasicInfo and tripPrices, and the Title, Details and place-name values
        /// must be non-null, since ToString is called on each.
        /// </summary>
        public static string TripPostEmail(DataEntites.Model.Trip.TripModel trip, string username)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath(Path.Combine("~/ReportsHTML/operator", "trip_posted.html"));
            var html = ReadHTMLasString(path);
            html = html.Replace("#Operator", username);
            // #tripname must be replaced before #trip. In the reverse order, "#tripname" would
            // become the title followed by "name".
            html = html.Replace("#tripname", trip.TripBasicInfo.Title.ToString());
            html = html.Replace("#trip", trip.TripBasicInfo.Title.ToString());
            html = html.Replace("#id", trip.TripBasicInfo.Id.ToString());
            html = html.Replace("#desc", trip.TripBasicInfo.Details.ToString());
            html = html.Replace("#from", trip.TripBasicInfo.FromPlaceName.ToString());
            // #to matches the start of any longer tag beginning with those letters, so the
            // template must not contain such a tag.
            html = html.Replace("#to", trip.TripBasicInfo.ToPlaceName.ToString());
            // Dates use ToShortDateString, so their format follows the current culture.
            html = html.Replace("#start", trip.TripBasicInfo.StartDateTime.ToShortDateString());
            html = html.Replace("#enddate", trip.TripBasicInfo.EndDateTime.ToShortDateString());
            html = html.Replace("#actualp", trip.tripPrices.ActualAmount.ToString());
            html = html.Replace("#discountp ", trip.tripPrices.DiscountPercentage.ToString());
            html = html.Replace("#currentp", trip.tripPrices.CurrentAmount.ToString());
            html = html.Replace("#boost", trip.IsBoost.ToString());
            // HavePromo is shown as "Yes" or "No" rather than as the bool text.
            string PromoApplied = "No";
            if (trip.tripPrices.HavePromo)
            {
                PromoApplied = "Yes";
            }
            html = html.Replace("#promo", PromoApplied);
            return html;
        }
        /// <summary>
        /// Every parameter is already a string and is inserted unchanged. The patterns "#trip ",
        /// "#end " and "#discountp " include a trailing space, which is matched and replaced along
        /// with the tag.
        /// </summary>
        public static string BookingEmailToOpt(string username, string trip, string U5K4RI, string travName,string no, string start, string end, string actualp, string discountp, string currentp, string noOfPerson, string promo,string bookdate, string payment)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath(Path.Combine("~/ReportsHTML/operator", "booking_confirmation.html"));
            var html = ReadHTMLasString(path);
            html = html.Replace("#Operator", username);
            html = html.Replace("#trip ", trip);
            html = html.Replace("#U5K4RI", U5K4RI);
            html = html.Replace("#name", travName);
            html = html.Replace("#no", no);
            html = html.Replace("#start", start);
            html = html.Replace("#end ", end);
            html = html.Replace("#actualp", actualp);
            html = html.Replace("#discountp ", discountp);
            html = html.Replace("#boost", noOfPerson);
            html = html.Replace("#currentp", currentp);
            html = html.Replace("#promo", promo);
            html = html.Replace("#bookdate", bookdate);
            html = html.Replace("#payment", payment);
            return html;
        }
        /// <summary>
        /// Reads its template from the trav folder rather than the operator folder. "#ref " also
        /// includes its trailing space.
        /// </summary>
        public static string PaymentStatusToTrav(string username, string reff,string status)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath(Path.Combine("~/ReportsHTML/trav", "booking_payment_update.html"));
            var html = ReadHTMLasString(path);
            html = html.Replace("#user", username);
            html = html.Replace("#ref ", reff);
            html = html.Replace("#status", status);

            return html;
        }
       
        /// <summary>
        /// File.ReadAllText reads the whole file, detecting a byte order mark and otherwise using
        /// UTF-8. A missing file throws, and no builder catches the exception.
        /// </summary>
        public static string ReadHTMLasString(string path)
        {
            return File.ReadAllText(path);
        }
        
    }
}
