/*
 * Body encodings a web post can use: plain JSON or GZip.
 */
namespace Xamarin.InsightsCore {
    internal enum WebPosterCompression {
        None,
        GZip
    }
}
