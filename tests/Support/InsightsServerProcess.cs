using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
	/// <summary>
	/// Runs the stand-in reporting server on a free loopback port, and reads what it received.
	/// </summary>
	public sealed class InsightsServerProcess : IDisposable
	{
		readonly Process process;
		readonly string output = Path.GetTempFileName ();

		public readonly string Host;

		public InsightsServerProcess ()
		{
			int port = FreePort ();
			Host = "http://127.0.0.1:" + port + "/api";
			var exe = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "InsightsServer.exe");
			process = Process.Start (new ProcessStartInfo ("mono", "\"" + exe + "\" " + port + " api \"" + output + "\"") {
				UseShellExecute = false, RedirectStandardOutput = true
			});
			process.StandardOutput.ReadLine ();
		}

		/// <summary>
		/// A loopback address where nothing listens.
		/// </summary>
		public static string DeadHost {
			get { return "http://127.0.0.1:" + FreePort () + "/api"; }
		}

		static int FreePort ()
		{
			var listener = new TcpListener (IPAddress.Loopback, 0);
			listener.Start ();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop ();
			return port;
		}

		/// <summary>
		/// The received lines (api key, endpoint, data) once one holds all the parts, or throws after 30 s.
		/// </summary>
		public string WaitFor (params string[] parts)
		{
			for (int i = 0; i < 300; i++) {
				var line = File.ReadAllLines (output).FirstOrDefault (l => parts.All (l.Contains));
				if (line != null)
					return line;
				Thread.Sleep (100);
			}
			throw new TimeoutException ("The server received no entry with " + string.Join (", ", parts) + ":\n" + File.ReadAllText (output));
		}

		public string Received {
			get { return File.ReadAllText (output); }
		}

		public void Dispose ()
		{
			process.Kill ();
			process.Dispose ();
		}
	}
}
