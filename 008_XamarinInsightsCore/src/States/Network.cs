/*
 * String values describing the network connection type and status, from wifi and cellular to none
 * or unknown.
 */
namespace Xamarin.InsightsCore.States {
    internal static class Network {
        public const string Wifi = "wifi";
        public const string Cellular = "cellular";
        public const string Roaming = "roaming";
        public const string None = "none";
        public const string Unknown = "unknown";
        public const string Connected = "connected";
    }
}
