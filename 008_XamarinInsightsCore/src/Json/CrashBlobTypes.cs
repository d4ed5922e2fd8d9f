/*
 * Names of crash blob formats passed as the type of a crash blob.
 */
namespace Xamarin.InsightsCore.Json {
    internal static class CrashBlobTypes {
        public const string PLCrashReporter = "plcrashreporter";
    }
}
