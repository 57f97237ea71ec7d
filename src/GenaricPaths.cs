/*
 * Keeps private virtual folder prefixes for licence, user profile and trip files.
 */
namespace Utilties.Genral
{
    public static class GenaricPaths
    {
        static string LicencePath = "~/LicenceNo/";
        static string UserProfilePath = "~/UserProfile/";
        static string TripPath = "~/Trip/";

    }
}
