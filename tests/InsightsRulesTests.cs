/*
 * Unit tests of the reporting core run in this process against a desktop PlatformServices whose
 * cache is a temporary folder for this run. The tests cover network gating, cached strings, JSON
 * output, journal round trips, Core initialization and collection switches, and crash stack data.
 * Device state is static and shared by every test here, so any test that changes it, such as
 * DisabledCollectionTypes, puts it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin;
using Xamarin.InsightsCore;
using Xamarin.InsightsCore.Json;
using Xamarin.InsightsCore.States;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The rules the reporting jobs rest on, with the desktop platform over a temporary cache folder.
	/// </summary>
	public class InsightsRulesTests
	{
		/// <summary>
		/// The GUID in "N" format is 32 hex digits without hyphens, so separate runs never share
		/// cached files.
		/// </summary>
		static readonly string cache = Path.Combine (Path.GetTempPath (), "insights-rules-" + Guid.NewGuid ().ToString ("N"));

		static InsightsRulesTests ()
		{
			// The static constructor runs before any test here, so every test sees this platform
			// and cache folder.
			Device.platformServices = new PlatformServices ((IMockUnhandledExceptionEventEmitter)null) { OverrideCacheDirectory = cache };
		}

		[Fact]
		public void LimitedNetworkSendsOnceADay ()
		{
			var network = new NetworkAvailability (new DebugModeWebPoster ()) { NetworkState = FuzzyNetworkState.Limited };
			// 3600 seconds is one hour ago, which is too recent for a limited network to be
			// active.
			network.LastCommunicationTime = Utilities.GetUnixTimestamp () - 3600;
			Assert.False (network.IsActive);
			// 86401 is one day (86400 seconds) plus one second, so the once-a-day allowance is now
			// due.
			network.LastCommunicationTime = Utilities.GetUnixTimestamp () - 86401;
			Assert.True (network.IsActive);
			// With no network, the state alone keeps it inactive whatever the last time was.
			network.NetworkState = FuzzyNetworkState.None;
			Assert.False (network.IsActive);
		}

		[Fact]
		public void SwitchedOffNetworkStaysOffEvenWhenForced ()
		{
			var network = new NetworkAvailability (new DebugModeWebPoster ()) { ForceCommunication = true, NetworkState = FuzzyNetworkState.None };
			// ForceCommunication makes the network active even when the state is None.
			Assert.True (network.IsActive);
			// Setting IsActive to false is expected to win over the forced flag.
			network.IsActive = false;
			Assert.False (network.IsActive);
		}

		[Fact]
		public void PingDecidesWhetherToSend ()
		{
			var poster = new DebugModeWebPoster ();
			var network = new NetworkAvailability (poster);
			// While ShouldReturnPingTrue is false the debug poster's ping fails, and the network
			// is expected to turn inactive.
			Assert.False (network.TestCommunication ("http://127.0.0.1:1/api"));
			Assert.False (network.IsActive);
			poster.ShouldReturnPingTrue = true;
			Assert.True (network.TestCommunication ("http://127.0.0.1:1/api"));
			Assert.True (network.IsActive);

			// The real poster pinging a port where nothing listens is expected to return an empty
			// result.
			Assert.Empty (new WebPoster40 ().TestPing (InsightsServerProcess.DeadHost));
		}

		[Fact]
		public void CachedStringWritesOnlyChangesAndKeepsTheHashOrTheText ()
		{
			var hashed = new CachedString ("rules-hashed");
			Assert.True (hashed.Update ("value", true));
			// Writing the same value again reports no change.
			Assert.False (hashed.Update ("value", true));
			// With the default mode the file holds the hash of the value, not the text.
			Assert.Equal (Device.PlatformServices.GenerateHash ("value"), File.ReadAllText (Path.Combine (cache, "rules-hashed")));

			// The second argument keeps the plain text in the file.
			new CachedString ("rules-plain", true).Update ("12345", true);
			Assert.Equal ("12345", new CachedString ("rules-plain", true).ToString ());
			// Writing "9" over "12345" checks that the whole old text is replaced and not
			// overwritten in place, which would leave "92345".
			new CachedString ("rules-plain", true).Update ("9", true);
			Assert.Equal ("9", new CachedString ("rules-plain", true).ToString ());
		}

		[Fact]
		public void JsonFollowsTheAttributes ()
		{
			var track = new Track ("user", "Opened", new Dictionary<string, string> { { "Key", "a \"quoted\"\nline" } });
			var json = track.ToString ();
			// The expected key order is properties, trackId, linkedIdentity, timestamp; the quote
			// and newline must come out as \" and \n, and the Kind and ApiRevision members are
			// left out.
			Assert.StartsWith ("{\"properties\":{\"Key\":\"a \\\"quoted\\\"\\nline\"},\"trackId\":\"Opened\",\"linkedIdentity\":\"user\",\"timestamp\":", json);
			Assert.DoesNotContain ("Kind", json);
			Assert.DoesNotContain ("ApiRevision", json);

			var info = new DeviceInfoData { Model = "m", OS = "linux", Locale = "en" };
			Assert.Contains ("\"model\":\"m\"", TinyJson.Serialize (info));
			// With HardwareInfo disabled, model is expected to drop out while os and locale stay.
			Device.DisabledCollectionTypes = Insights.CollectionTypes.HardwareInfo;
			try {
				json = TinyJson.Serialize (info);
			} finally {
				Device.DisabledCollectionTypes = Insights.CollectionTypes.None;
			}
			Assert.DoesNotContain ("model", json);
			// The trailing comma shows that os is still followed by another member once model is
			// gone.
			Assert.Contains ("\"os\":\"linux\",", json);
			Assert.Contains ("\"locale\":\"en\"", json);
		}

		[Fact]
		public void JournalReadsBackWhatItSaved ()
		{
			var journal = new Journal ("RoundTrip");
			// The text holds an escaped quote, a newline, a tab and a non-ASCII letter, and the
			// second blob is empty, so that the escaping and empty data both get a round trip.
			var blobs = new [] { new ApiBlob ("track", 1, "{\"a\":\"b \\\" c\"}\n\ttab \u00e9"), new ApiBlob ("identity", 2, "") };
			foreach (var blob in blobs)
				journal.Enqueue (blob);
			journal.Close ();
			// A journal under another key checks that GetOldestJournal only returns journals of
			// the key it is given.
			new Journal ("OtherKey").Close ();

			var read = JournalManager.GetOldestJournal ("RoundTrip");

			Assert.Equal (journal.JournalName, read.JournalName);
			Assert.Equal (journal.Timestamp, read.Timestamp);
			Assert.Equal (2, read.Count);
			Assert.Equal (blobs [0].ToString (), read.Dequeue ().ToString ());
			Assert.Equal (blobs [1].ToString (), read.Dequeue ().ToString ());
			JournalManager.DeleteJournal (read.JournalName);
			// After the delete, no journal is left for this key.
			Assert.Null (JournalManager.GetOldestJournal ("RoundTrip"));
		}

		[Fact]
		public void CoreRefusesUntilInitializedAndIgnoresEmptyAndDebugKeys ()
		{
			var core = new Core ();
			// Track before Initialize throws, and a key made only of whitespace is refused.
			Assert.Throws<InsightsIsNotInitialized> (() => core.Track ("x"));
			Assert.Throws<InvalidInitialization> (() => core.Initialize (" "));

			// The debug key is expected to queue nothing, even with collection switched on.
			core.Initialize (Insights.DebugModeKey);
			core.DisableCollection = false;
			core.Track ("x");
			Assert.Equal (0, core.WebApi.Journal.Count);
		}

		[Fact]
		public void CrashDataLeavesOutFramesWithoutMethodInformation ()
		{
			// The exception is thrown from IL emitted at run time, so its stack holds a frame of a
			// dynamic method.
			var dynamic = new System.Reflection.Emit.DynamicMethod ("Dynamic", typeof (void), Type.EmptyTypes, typeof (InsightsRulesTests).Module);
			var il = dynamic.GetILGenerator ();
			il.Emit (System.Reflection.Emit.OpCodes.Newobj, typeof (InvalidOperationException).GetConstructor (Type.EmptyTypes));
			il.Emit (System.Reflection.Emit.OpCodes.Throw);
			var exception = Assert.Throws<InvalidOperationException> ((Action)dynamic.CreateDelegate (typeof (Action)));

			var data = new DefaultExceptionProcessor ().GatherExtraDataForException (exception);

			// The gathered data keeps a dictionary under "X-Xamarin-StackTrace" whose "frames"
			// entry is a sequence of per-frame dictionaries.
			var frames = (System.Collections.IEnumerable)((System.Collections.IDictionary)data ["X-Xamarin-StackTrace"]) ["frames"];
			Assert.All (frames.Cast<IDictionary<string, object>> (), frame => Assert.NotNull (frame ["method"]));
		}

		[Fact]
		public void DisabledCollectionKeepsNothingUntilEnabledAgain ()
		{
			var core = new Core ();
			// The debug network has communication disabled, so tracked entries stay in the journal
			// where the test can read them.
			core.Initialize (new WebApi ("DisabledKey", new DebugModeWebPoster (), new DebugNetworkAvailability { disableCommunication = true }, "http://127.0.0.1:1/api"));
			core.DisableCollection = true;
			core.Track ("while disabled");
			// The test waits 200 ms before it reads the journal.
			System.Threading.Thread.Sleep (200);
			Assert.DoesNotContain ("while disabled", core.WebApi.Journal.JsonRepresentation);

			core.DisableCollection = false;
			core.Track ("enabled again");
			System.Threading.Thread.Sleep (200);
			Assert.Contains ("enabled again", core.WebApi.Journal.JsonRepresentation);
		}
	}
}
