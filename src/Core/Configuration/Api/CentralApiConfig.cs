/*
 * Holds the central API base address in a public static field that callers can reassign.
 */
namespace ImprovedSetup.Core.Configuration.Api
{
    public static class CentralApiConfig
    {
        public static string CentralApiUrl = "https://api.elmerix.example/";
    }
}
