// Stand-in for the reporting server that the library of folder 008 sends to; the real one is not here.
// Usage: InsightsServer.exe <port> <prefix> <output file>. Listens on http://127.0.0.1:<port>/<prefix>/:
//   GET  <prefix>/ping                 answers 200 with the header X-Pong
//   POST <prefix>/collected?apikey=K   reads the journal (gunzipped when sent as application/x-gzip) and
//                                      prints one line per entry: api key, endpoint, data
// Anything else answers 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Web.Script.Serialization;

static class Program
{
	static int Main (string[] args)
	{
		if (args.Length != 3) {
			Console.Error.WriteLine ("usage: InsightsServer.exe <port> <prefix> <output file>");
			return 2;
		}
		string prefix = "/" + args [1].Trim ('/') + "/";
		var listener = new HttpListener ();
		listener.Prefixes.Add ("http://127.0.0.1:" + args [0] + prefix);
		listener.Start ();
		Console.WriteLine ("Listening on http://127.0.0.1:" + args [0] + prefix);
		while (true) {
			var context = listener.GetContext ();
			try {
				Handle (context, prefix, args [2]);
			} catch (Exception ex) {
				Console.Error.WriteLine ("Bad request: " + ex.Message);
				context.Response.StatusCode = 400;
			}
			context.Response.Close ();
		}
	}

	static void Handle (HttpListenerContext context, string prefix, string outputFile)
	{
		var request = context.Request;
		string path = request.Url.AbsolutePath;
		if (request.HttpMethod == "GET" && path == prefix + "ping") {
			context.Response.AddHeader ("X-Pong", "");
			return;
		}
		if (request.HttpMethod != "POST" || path != prefix + "collected") {
			context.Response.StatusCode = 404;
			return;
		}
		Stream body = request.InputStream;
		if (request.ContentType == "application/x-gzip")
			body = new GZipStream (body, CompressionMode.Decompress);
		string json = new StreamReader (body).ReadToEnd ();
		string apiKey = request.QueryString ["apikey"];
		var entries = (object[])new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.DeserializeObject (json);
		foreach (Dictionary<string, object> entry in entries) {
			string line = apiKey + " " + entry ["endpoint"] + " " + entry ["dataString"];
			Console.WriteLine (line);
			File.AppendAllText (outputFile, line + Environment.NewLine);
		}
	}
}
