/*
 * Sends data over HTTP: a journal blob, a JSON string with optional GZip, and a ping returning
 * response headers.
 */
using System.Collections.Generic;

namespace Xamarin.InsightsCore
{
	internal interface IWebPoster
	{
		void WebPostBlob (string host, string apikey, ApiBlob blob);
		void WebPostString (string endpoint, string json, WebPosterCompression compressionType = WebPosterCompression.GZip);
		IDictionary<string, string> TestPing (string host);
	}
}
