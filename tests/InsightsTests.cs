using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xamarin;
using Xamarin.InsightsCore;
using Xunit;

namespace Tests
{
	/// <summary>
	/// One run of a program that reports through Insights, in an app domain of its own.
	/// </summary>
	public class InsightsRun : MarshalByRefObject
	{
		/// <summary>
		/// Stays null until HasPendingCrashReport is raised, then holds whether it was a startup
		/// crash, so a test can tell "not raised" from false.
		/// </summary>
		public bool? PendingCrash { get; private set; }

		/// <summary>
		/// Injected into the platform services after Initialize, so that Crash can raise an
		/// unhandled exception the way the platform does.
		/// </summary>
		readonly CrashEmitter emitter = new CrashEmitter ();

		class CrashEmitter : IMockUnhandledExceptionEventEmitter
		{
			public event EventHandler<PortableUnhandledExceptionEventArgs> UnhandledException;

			public void Raise (Exception exception)
			{
				UnhandledException (this, new PortableUnhandledExceptionEventArgs { Exception = exception });
			}
		}

		public void Initialize (string apiKey, string host, string cacheDirectory)
		{
			// Environment variables belong to the whole process and not to one app domain, so
			// every run sets the host again before it initializes.
			Environment.SetEnvironmentVariable ("INSIGHTS_API_HOST", host);
			// Subscribes before Initialize, because the pending-crash event can be raised while
			// initializing and the crash test expects it to be set once Start returns.
			Insights.HasPendingCrashReport += (sender, isStartupCrash) => PendingCrash = isStartupCrash;
			Insights.Initialize (apiKey, "1.0", "Tests", cacheDirectory);
			Device.PlatformServices.InjectMockEventEmitter (emitter);
		}

		public void Track (string id, string key, string value)
		{
			Insights.Track (id, new Dictionary<string, string> { { key, value } });
		}

		public void TrackTime (string id, int milliseconds)
		{
			var handle = Insights.TrackTime (id, new Dictionary<string, string> ());
			handle.Start ();
			Thread.Sleep (milliseconds);
			// The library's timing runs from Start to Stop around a sleep of the given length, so
			// the reported duration should be at least that long.
			handle.Stop ();
		}

		public void Identify (string uid, string trait, string value)
		{
			Insights.Identify (uid, new Dictionary<string, string> { { trait, value } });
		}

		public void Report (string message, string key, string value)
		{
			// The exception is thrown and caught so that it carries a stack trace, which the
			// report test asserts on.
			try {
				throw new InvalidOperationException (message);
			} catch (Exception ex) {
				Insights.Report (ex, new Dictionary<string, string> { { key, value } });
			}
		}

		/// <summary>
		/// Raises an unhandled exception as the platform does when the app crashes.
		/// </summary>
		public void Crash (string message)
		{
			emitter.Raise (new InvalidOperationException (message));
		}

		public void Terminate ()
		{
			Insights.Terminate ();
		}
	}

	public class InsightsTests : IDisposable
	{
		/// <summary>
		/// One folder per test instance, shared by every run that test starts.
		/// </summary>
		readonly string cache = Path.Combine (Path.GetTempPath (), "insights-" + Guid.NewGuid ().ToString ("N"));
		readonly InsightsServerProcess server = new InsightsServerProcess ();

		public void Dispose ()
		{
			server.Dispose ();
		}

		InsightsRun Start (string apiKey, string host)
		{
			var run = Isolated.Create<InsightsRun> ();
			run.Initialize (apiKey, host, cache);
			return run;
		}

		string SavedJournals (string apiKey)
		{
			// Joins the text of every journal file saved for the key in the cache folder.
			return string.Concat (Directory.GetFiles (cache, "XamarinInsightsJournalv2-*-" + apiKey + "-*").Select (File.ReadAllText));
		}

		[Fact]
		public void TrackedAndTimedEventsReachTheServer ()
		{
			var run = Start ("TrackKey", server.Host);
			run.Track ("Opened", "Kind", "Solution");
			run.TrackTime ("Build", 50);

			// Each received line begins with the API key and the endpoint, for example "TrackKey
			// track", followed by the data.
			Assert.Contains ("TrackKey track", server.WaitFor ("\"trackId\":\"Opened\"", "\"Kind\":\"Solution\""));
			var timed = server.WaitFor ("\"trackId\":\"Build\"");
			// Takes the digits between "X-Xamarin-Duration":" and the next quote; for
			// ..."X-Xamarin-Duration":"57"... this gives 57, which must fall between 50 and 10000.
			var duration = int.Parse (timed.Split (new [] { "\"X-Xamarin-Duration\":\"" }, StringSplitOptions.None) [1].Split ('"') [0]);
			Assert.InRange (duration, 50, 10000);
		}

		[Fact]
		public void IdentifySendsTheTraits ()
		{
			var run = Start ("IdentityKey", server.Host);
			run.Identify ("user-1", "email", "user@example.org");

			Assert.Contains ("IdentityKey identity", server.WaitFor ("\"identifier\":\"user-1\"", "\"email\":\"user@example.org\""));
		}

		[Fact]
		public void ReportSendsACrashWithSeverityStackStateAndData ()
		{
			var run = Start ("ReportKey", server.Host);
			run.Report ("handled failure", "Area", "Editor");

			var crash = server.WaitFor ("ReportKey crash", "handled failure");
			Assert.Contains ("\"WarningLevel\":\"warning\"", crash);
			Assert.Contains ("\"stackTrace\":\"", crash);
			Assert.Contains ("\"appState\":{", crash);
			Assert.Contains ("\"deviceState\":{", crash);
			Assert.Contains ("\"Area\":\"Editor\"", crash);
			Assert.Contains ("\"source\":\"X-Handled-Exception\"", crash);
		}

		[Fact]
		public void ACrashIsNotedSavedAndSentByTheNextRun ()
		{
			var first = Start ("CrashKey", InsightsServerProcess.DeadHost);
			first.Crash ("fatal failure");
			// The first run cannot reach any server, so the crash must be left as a note file and
			// kept in the saved journal.
			Assert.Single (Directory.GetFiles (cache, "xamPending*CrashReport-CrashKey.note"));
			Assert.Contains ("fatal failure", SavedJournals ("CrashKey"));

			// The next run, started against the live server, is expected to raise the
			// pending-crash event, remove the note, send the crash as unhandled, and track a
			// Crashed status.
			var next = Start ("CrashKey", server.Host);

			Assert.True (next.PendingCrash.HasValue);
			Assert.Empty (Directory.GetFiles (cache, "*.note"));
			Assert.Contains ("\"source\":\"X-Unhandled-Exception\"", server.WaitFor ("CrashKey crash", "fatal failure"));
			server.WaitFor ("CrashKey track", "\"status\":\"Crashed\"");
		}

		[Fact]
		public void WithTheServerDownNothingIsLost ()
		{
			var first = Start ("OfflineKey", InsightsServerProcess.DeadHost);
			first.Track ("Offline", "Step", "1");
			// Gives the first run six seconds against the unreachable host before it terminates.
			Thread.Sleep (6000);
			first.Terminate ();
			Assert.Contains ("Offline", SavedJournals ("OfflineKey"));

			Start ("OfflineKey", server.Host);

			server.WaitFor ("OfflineKey track", "\"trackId\":\"Offline\"");
		}

		[Fact]
		public void TerminateTracksTerminatedAndSavesTheJournal ()
		{
			var run = Start ("EndKey", InsightsServerProcess.DeadHost);
			run.Terminate ();

			// The escapes are doubled because the track's JSON is stored as a string inside the
			// journal's own JSON.
			Assert.Contains ("\\\"status\\\":\\\"Terminated\\\"", SavedJournals ("EndKey"));
		}
	}
}
