/*
 * Posts JSON over HttpWebRequest and blocks until the response arrives. WebPostString sets the
 * method and content type, falls back to no compression when the platform lacks it, and hands off
 * to Submit. Submit, on a pool thread, writes the body through WriteStringToStream and then waits
 * for the response. TestPing sends a bodyless GET to host/ping and returns the response headers,
 * or an empty dictionary on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	internal class WebPoster40 : IWebPoster
	{
		public void WebPostBlob(string host, string apiKey, ApiBlob blob)
		{
			// The URL is the host followed by the blob's own API path for this key, and the body
			// is requested as GZip.
			WebPostString (host + blob.GetApiPath (apiKey), blob.DataString, WebPosterCompression.GZip);
		}

		private static Task<WebResponse> Submit (WebRequest request, string json,
			WebPosterCompression compressionType = WebPosterCompression.None)
		{
			return Task.Factory.StartNew (() =>
			{
				// An empty body skips the request stream entirely; HttpWebRequest rejects writing
				// a body for a GET, which is how TestPing calls this.
				if (json.Length > 0)
				{
					var requestStreamTask = Task.Factory.FromAsync (request.BeginGetRequestStream, result =>
					{
						// Disposing the request stream ends the body before the response is
						// requested.
						using (var stream = request.EndGetRequestStream (result))
						{
							WriteStringToStream (stream, json, compressionType);
						}
					}, TaskCreationOptions.None);

					requestStreamTask.Wait ();
				}

				var responseTask = Task.Factory.FromAsync (request.BeginGetResponse,
					response => request.EndGetResponse (response), TaskCreationOptions.None);
				responseTask.Wait ();

				return responseTask.Result;
			});
		}

		public void WebPostString(string endpoint, string json, WebPosterCompression compressionType = WebPosterCompression.GZip) {
			var request = WebRequest.Create (endpoint) as HttpWebRequest;
			request.Method = "POST";

			Device.PlatformServices.LogDebug ("sending to " + endpoint + ": " + json);

			// Falls back to plain JSON here so the content type and the body encoding agree.
			if (!Device.PlatformServices.IsCompressedStreamSupported ()) {
				compressionType = WebPosterCompression.None;
			}

			switch (compressionType) {
			case WebPosterCompression.None:
				request.ContentType = "application/json";
				break;
			case WebPosterCompression.GZip:
				request.ContentType = "application/x-gzip";
				break;
			default:
				break;
			}

			var response = Submit (request, json, compressionType);
			// Wait rethrows a failed request wrapped in an AggregateException, which reaches the
			// caller; WebApi.FlushJournal turns it into JournalDidNotFlush.
			response.Wait ();
		
			var responseResult = response.Result;

			Device.PlatformServices.LogDebug ("response headers: " + responseResult.Headers);
			// An unclosed response keeps its connection, and the connection limit then stalls later requests.
			responseResult.Close ();
		}

		public IDictionary<string, string> TestPing(string host)
		{
			Device.PlatformServices.LogDebug("Trying ping: " + host + "/ping");

			try {
				var request = WebRequest.Create (host + "/ping") as HttpWebRequest;

				// A non-HTTP host gives a request of another type, which the as cast turns into
				// null.
				if (request == null)
				{
					return new Dictionary<string, string>();
				}

				request.Method = "GET";

				var response = Submit (request, "", WebPosterCompression.None);
				response.Wait ();
				var taskResult = response.Result;

				var headerDictionary = new Dictionary<string, string>();
				var webHeaders = taskResult.Headers;
				
				foreach (var headerKey in webHeaders.AllKeys)
				{
					// For a header sent more than once, the collection's indexer joins the values
					// into one comma-separated string.
					headerDictionary[headerKey] = webHeaders[headerKey];
				}
				taskResult.Close ();

				return headerDictionary;
			}
			catch (AggregateException) {
				// A failed request, such as a WebException, reaches here wrapped by Wait and maps to
				// an empty result.
				return new Dictionary<string, string>();
			}
		}

		private static void WriteStringToStream(Stream stream, string content, WebPosterCompression compressionType)
		{
			switch (compressionType) {
			case WebPosterCompression.None:
				byte[] writeBytes = new UTF8Encoding().GetBytes(content);
				stream.Write(writeBytes, 0, writeBytes.Length);
				stream.Flush();
				break;
			case WebPosterCompression.GZip:
				var uncompressedBytes = System.Text.Encoding.UTF8.GetBytes(content);
				var compressedStream = Device.PlatformServices.GetCompressedStream (stream, CompressionMode.Compress);
				// Disposing the compressing stream completes the compressed data before the
				// underlying stream is flushed.
				using (compressedStream) {
					compressedStream.Write (uncompressedBytes, 0, uncompressedBytes.Length);
				}

				stream.Flush ();

				break;
			default:
				throw new Exception("Unknown compressionType: " + compressionType);
			}
		}
	}
}
