/*
 * Local compression direction, mapped by CompressionHandler onto System.IO.Compression's modes.
 */
namespace Xamarin.InsightsCore.States {
    internal enum CompressionMode {
        Compress,
        Decompress,
    }
}
