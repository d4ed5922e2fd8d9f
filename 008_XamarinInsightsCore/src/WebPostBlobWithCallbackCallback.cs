/*
 * Callback type that receives the string returned by a blob post.
 */
namespace Xamarin.InsightsCore
{
    internal delegate void WebPostBlobWithCallbackCallback(string returnValue);
}
