/*
 * Collects reports into a journal and sends them to the server in batches. Each Submit method
 * builds a record and calls LazyPost, which queues a send attempt and, on a pool thread, appends
 * an ApiBlob to the current Journal under myLock. QueueCommunication runs AttemptCommunication
 * after 5 seconds. That method tests the network, posts the whole journal in one request, deletes
 * its stored copy, starts a new journal and then sends older journals. isProcessing makes a flush
 * that starts while another runs give up, and communicationQueued stops a second delayed attempt
 * being scheduled while one is pending.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Xamarin.InsightsCore.Json;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	internal class WebApi
	{
		private const string API_HOST = "https://api.crashreports.example/api";
		private readonly string apiHost;
		private readonly string apiKey;
		private readonly IWebPoster clientPoster;
		/// <summary>
		/// Guards swapping Journal, appending to it, and the communicationQueued check-and-set.
		/// </summary>
		private readonly object myLock = new object();
		/// <summary>
		/// Serializes the disk writes that Save makes of the journal.
		/// </summary>
		private readonly object blockingLock = new object();
		public Journal Journal;
		public readonly INetworkAvailability networkAvailability;
		/// <summary>
		/// Attached to crash, crash-blob and track records; identity records carry their own uid
		/// instead.
		/// </summary>
		public string LinkedIdentity = "";
		private bool communicationQueued;
		private bool flushingOldJournals;

		private bool isProcessing;

		public WebApi (string apiKey, string apiHost = API_HOST)
			: this (apiKey, Device.PlatformServices.CreateWebPoster (), apiHost)
		{
		}

		public WebApi (string apiKey, IWebPoster clientPoster, string apiHost = API_HOST)
			: this (apiKey, clientPoster, new NetworkAvailability (clientPoster), apiHost)
		{
		}

		public string ApiKey
		{
			get
			{
				return apiKey;
			}
		}

		public WebApi (string apiKey, IWebPoster clientPoster, INetworkAvailability clientNetworkAvailability,
		               string apiHost = API_HOST)
		{
			Journal = new Journal (apiKey);
			this.apiKey = apiKey;
			this.apiHost = apiHost;
			this.clientPoster = clientPoster;
			networkAvailability = clientNetworkAvailability;

			// With the debug key the constructor stops here; the submit methods still reach the
			// network availability set above when they queue communication.
			if (apiKey == Insights.DebugModeKey) {
				return;
			}

			communicationQueued = false;
			flushingOldJournals = false;
			isProcessing = false;
		}

		/// <summary>
		/// E.g. BuildApi("crash", 3) with key abc gives "crash?apikey=abc&amp;apiRevision=3".
		/// </summary>
		internal string BuildApi (string name, int revision)
		{
			return string.Format ("{0}?apikey={1}&apiRevision={2}", name, apiKey, revision);
		}

		public void SubmitDeviceInfo (global::Xamarin.InsightsCore.Json.DeviceInfo deviceInfo)
		{
			Device.PlatformServices.LogDebug (deviceInfo.ToString ());
			LazyPost ("device", deviceInfo.ApiRevision, deviceInfo.ToString ());
		}

		public void SubmitException (Exception exception, ReportSeverity warningLevel, string Source = "")
		{
			Device.PlatformServices.LogDebug (exception.ToString ());
			var e = RawException.GetRawException (LinkedIdentity, exception, warningLevel);
			e.Source = Source;
			LazyPost ("crash", e.ApiRevision, e.ToString ());
		}

		public void SubmitExceptionAndSave (Exception exception, ReportSeverity warningLevel, string Source = "")
		{
			Device.PlatformServices.LogDebug (exception.ToString ());
			var e = RawException.GetRawException (LinkedIdentity, exception, warningLevel);

			e.Source = Source;

			LazyPost ("crash", e.ApiRevision, e.ToString ()).Wait ();
			// Blocks until the crash is in the journal and the journal is written to disk, so the
			// crash survives even if the process ends right after.
			Save ().Wait();
		}

		public void SubmitCrashBlob (byte[] blob, string type)
		{
			var e = new CrashBlob (LinkedIdentity, blob, type);
			LazyPost ("crashblob", e.ApiRevision, e.ToString ());
		}

		public void SubmitIdentifyInformation (string uid, string key, string value)
		{
			SubmitIdentifyInformation (uid, new Dictionary<string, string> {{key, value}});
		}

		public void SubmitIdentifyInformation (string uid, IDictionary<string, string> data)
		{
			Device.PlatformServices.LogDebug (uid);
			var e = new Identity (uid, data);
			LazyPost ("identity", e.ApiRevision, e.ToString ());
		}

		public void SubmitTrackInformation (string trackIdentifier, IDictionary<string, string> trackTable)
		{
			var e = new Track (LinkedIdentity, trackIdentifier, trackTable);
			LazyPost ("track", e.ApiRevision, e.ToString ());
		}

		public Task Save ()
		{
			// Runs on a pool thread; callers that need the file written must wait on the task, as
			// SubmitExceptionAndSave does.
			return new TaskFactory ().StartNew (() =>
			{
				lock (blockingLock) {
					IOWriter.WriteDiskImage (Journal.JournalName, Journal.JsonRepresentation);
				}
			});
		}

		public Task LazyPost (string endpoint, int apiRevision, string payload)
		{
			// Queuing comes first and returns at once; the returned task completes when the blob
			// is in the journal, not when it is sent.
			QueueCommunication ();

			return CachePost (endpoint, apiRevision, payload);
		}

		public void QueueCommunication ()
		{
			lock (myLock)
			{
				// Check and set happen under one lock, so concurrent callers schedule one delayed
				// attempt; with the network inactive nothing is scheduled and entries wait for a
				// later call.
				if (communicationQueued || !networkAvailability.IsActive)
				{
					return;
				}

				communicationQueued = true;
			}

			Utilities.Delay (5000).ContinueWith (task =>
			{
				try
				{
					AttemptCommunication ();
				}
				catch (Exception)
				{
					// An exception from the attempt clears isProcessing so the next attempt is not
					// blocked by a stale flag.
					isProcessing = false;
				}

				communicationQueued = false;

				// Keeps retrying every 5 seconds while entries remain and the network stays
				// active; a failed flush clears IsActive and so ends this loop.
				if (Journal.Count > 0 && networkAvailability.IsActive)
				{
					QueueCommunication ();
				}
			});
		}

		public Task SendOldJournals ()
		{
			// A second caller, or a call during a flush of the current journal, gets an already
			// completed task instead of a parallel pass.
			if (flushingOldJournals || isProcessing) {
				var tcs = new TaskCompletionSource<object>();
				tcs.SetResult(null);
				return tcs.Task;
			}

			flushingOldJournals = true;
			isProcessing = true;

            return Task.Factory.StartNew(() =>
            {
                try
                {
                    var oldJournal = JournalManager.GetOldestJournal(apiKey);
                    // Stops when the oldest stored journal has the current journal's timestamp, so
                    // the journal in use is not sent here.
                    while (networkAvailability.IsActive && oldJournal != null && oldJournal.Timestamp != Journal.Timestamp)
                    {
                        Device.PlatformServices.LogDebug("Found old journal: " + oldJournal.JournalName);
                        if (oldJournal.Count > 0)
                        {
                            try
                            {
                                FlushJournal(oldJournal);
                            }
                            catch (JournalDidNotFlush ex)
                            {
                                Device.PlatformServices.LogDebug("Journal did not flush: " + ex.Message);
                                // A failed flush leaves this journal stored for a later pass;
                                // FlushJournal has already marked the network inactive.
                                break;
                            }
                        }

                        JournalManager.DeleteJournal(oldJournal.JournalName);
                        oldJournal = JournalManager.GetOldestJournal(apiKey);
                    }
                }
                catch (Exception e)
                {
                    Device.PlatformServices.LogDebug("Old journal flushing failed");
                    Device.PlatformServices.LogDebug(TinyJson.Serialize(e));
                }

                flushingOldJournals = false;
                isProcessing = false;
            });
        }

        public void AttemptCommunication ()
		{
			if (isProcessing) {
				return;
			}

			isProcessing = true;

			if (!networkAvailability.TestCommunication(apiHost))
			{
				isProcessing = false;
				// No need to try to resend, there's no network device online
				return;
			}

			try
			{
				FlushJournal (Journal);
			}
			catch (JournalDidNotFlush ex)
			{
				Device.PlatformServices.LogDebug ("Journal did not flush: " + ex.Message);
				isProcessing = false;
				return;
			}

			// Removes the flushed journal's stored copy, by its name, before the in-memory journal
			// is replaced.
			JournalManager.DeleteJournal (Journal.JournalName);
			// The new journal is built from the old one, so any state it carries over is kept. The
			// swap takes myLock, so no entry is enqueued into the old journal after the copy.
			lock (myLock)
				Journal = new Journal (apiKey, Journal);

			// Must be cleared before SendOldJournals, which returns at once while isProcessing is
			// set; the Wait keeps this attempt running until the old journals are done.
			isProcessing = false;
			SendOldJournals().Wait();
		}

		internal void FlushJournal(Journal journal)
		{
			try
			{
				// Counted before posting, so Dequeue runs once per entry that existed when the
				// post began, e.g. 4 counted and 2 added during the post give 4 calls.
				var totalBlobs = journal.Count;

				WebPostEntireJournal (journal);
				networkAvailability.LastCommunicationTime = Utilities.GetUnixTimestamp ();

				for (int i = 0; i < totalBlobs; i++) {
					try
					{
						journal.Dequeue ();
					} catch (Exception) {
					}
				}
			}
			catch (Exception e)
			{
				if (e is WebPostFailed) {
					var webPostFailed = e as WebPostFailed;
					Device.PlatformServices.LogDebug ("WebPostFailed: " + webPostFailed.Response);
				}

				if (e is WebException) {
					Device.PlatformServices.LogDebug ("WebException raised");
					Device.PlatformServices.LogDebug ((e as WebException).Message);
				}

				Device.PlatformServices.LogDebug ("Journal did not flush: " + e.Message);
				// Marking the network inactive stops QueueCommunication rescheduling and
				// SendOldJournals looping until something sets IsActive again.
				networkAvailability.IsActive = false;

				isProcessing = false;

				// Callers catch JournalDidNotFlush to keep the journal and stop; the original
				// exception is its inner exception.
				throw new JournalDidNotFlush ("Journal did not flush", e);
			}

			isProcessing = false;
		}

		private void WebPostEntireJournal(Journal journal)
		{
			// E.g. host h/api and key abc give h/api/collected?apikey=abc; the poster's default
			// GZip compression applies.
			var requestUrl = string.Format("{0}/{1}?apikey={2}", apiHost, Resources.Api.Collected, apiKey);

			Device.PlatformServices.LogDebug("Sending to collected");
			clientPoster.WebPostString(requestUrl, journal.JsonRepresentation);
		}

		private Task CachePost (string endpoint, int apiRevision, string payload)
		{
			return Task.Factory.StartNew (() =>
			{
				lock (myLock)
				{
					// Rotation needs all three: a journal from an earlier timestamp, with entries,
					// at or over 256 KB; a 300 KB journal from an earlier timestamp is closed and
					// a new one takes this blob, while one at the current timestamp keeps growing.
					if (Journal.Timestamp != Utilities.GetUnixTimestamp() &&
					    Journal.Count > 0 &&
					    Journal.ApproximateJournalSizeInBytes >= Resources.MaxJournalSize)
					{
						var oldJournal = Journal;
						Journal = new Journal (apiKey);
						oldJournal.Close ();
					}
					
					Journal.Enqueue (new ApiBlob (endpoint, apiRevision, payload));
				}
			});
		}
	}
}
