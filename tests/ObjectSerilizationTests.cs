/*
 * Checks ObjectSerilization's response envelopes by serializing them with JavaScriptSerializer and
 * comparing the exact JSON, so both the field names and their order matter. It also covers reading
 * Unix milliseconds into a UTC time and joining place names.
 */
using System;
using System.Web.Script.Serialization;
using Xunit;

namespace Utilties.Genral.Tests
{
    public class ObjectSerilizationTests
    {
        static string Json(object envelope) => new JavaScriptSerializer().Serialize(envelope);

        [Fact]
        public void EnvelopesCarryTheirFields()
        {
            Assert.Equal("{\"responseCode\":true,\"responseMsg\":\"ok\"}", Json(ObjectSerilization.GetSerilizedWithoutObject("ok", true)));
            Assert.Equal("{\"responseCode\":false,\"responseMsg\":\"posted\",\"refNo\":42}", Json(ObjectSerilization.GetSerilizedTripPostObject("posted", false, 42)));
            Assert.Equal("{\"responseCode\":true,\"responseMsg\":\"ok\",\"responseData\":[1,2]}", Json(ObjectSerilization.GetSerilizedObject("ok", true, new[] { 1, 2 })));
            // The paging overload adds pageSize, pageNo and totalPages after responseData, in
            // argument order.
            Assert.Equal("{\"responseCode\":true,\"responseMsg\":\"ok\",\"responseData\":[1,2],\"pageSize\":20,\"pageNo\":3,\"totalPages\":7}",
                Json(ObjectSerilization.GetSerilizedObject("ok", true, new[] { 1, 2 }, 20, 3, 7)));
        }

        [Fact]
        public void TimeSpanToDateTimeReadsUnixMilliseconds()
        {
            // 1700000000123 is read as 1700000000 seconds plus 123 milliseconds after the Unix
            // epoch.
            var read = ObjectSerilization.TimeSpanToDateTime("1700000000123");

            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20, 123), read);
            // The Kind must be Utc, not Local or Unspecified.
            Assert.Equal(DateTimeKind.Utc, read.Kind);
        }

        [Fact]
        public void GetVistStringJoinsPlaceCityAndCountry()
        {
            // Place, city and country are joined with " , " between each pair.
            Assert.Equal("Hunza , Gilgit , Pakistan", ObjectSerilization.GetVistString("Hunza", "Gilgit", "Pakistan"));
        }
    }
}
