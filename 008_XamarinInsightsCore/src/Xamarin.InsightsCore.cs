/*
 * Device holds the one IPlatformServices for the process and lazily creates a single Core, which
 * is bound once to a WebApi and then acts as the analytics engine. Public calls on Core first pass
 * through DoChecks, then hand their data to WebApi; a failure is sent to EmitInternalException
 * instead of being thrown to the caller. Initialization hooks platform events (background,
 * terminating, crash blobs, network changes, unhandled and unobserved exceptions) to handlers.
 * These record app-state tracks, save the journal, or write a marker file that the next launch
 * turns into a pending-crash-report event. An API key equal to the debug key switches on
 * ClientDebugMode, which disables collection, communication and exception catching. The DebugMode
 * classes give no-op or throwing implementations of the platform interfaces.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Reflection;

namespace Xamarin.InsightsCore
{
	internal class Core
	{
		/// <summary>
		/// Null until Initialize(WebApi) assigns it; while null, DoChecks throws
		/// InsightsIsNotInitialized, so every public call needs initialization first.
		/// </summary>
		internal WebApi WebApi;

		/// <summary>
		/// Set when Core is constructed, which happens on first access to Device.Core;
		/// OnUnhandledException compares against it to tell startup crashes from later ones.
		/// </summary>
		long startupTime;
		/// <summary>
		/// silentDisable makes DoChecks report "skip" while leaving every handler subscribed; it is
		/// set by ClientDebugMode and by HandleInternalException.
		/// </summary>
		bool disableCollection, disableDataCommunication, silentDisable;
		bool clientDebugMode;
		bool ClientDebugMode
		{
			get { return clientDebugMode; }
			set
			{
				// Turning debug mode on sets all four disable flags; turning it off only clears
				// clientDebugMode and leaves those flags as they were.
				if (value)
				{
					silentDisable = true;
					disableCollection = true;
					disableDataCommunication = true;
					DisableExceptionCatching = true;
				}
				clientDebugMode = value;
			}
		}

		/// <summary>
		/// Volatile because Identify writes it on the caller's thread while DeviceInfoCheck reads
		/// it on the delayed task's thread.
		/// </summary>
		volatile string userIdentity = "";
		public string UserIdentity
		{
			get { return userIdentity; }
			// Needs Initialize to have run, because the value is also written through to
			// WebApi.LinkedIdentity.
			set
			{
				userIdentity = value;
                WebApi.LinkedIdentity = userIdentity;
			}
		}

		public Core()
		{
			startupTime = Utilities.GetMillisecondsSinceEpoch();

			DisableExceptionCatching = false;
			disableDataCommunication = false;
			silentDisable = false;
			disableCollection = false;
		}

		/// <summary>
		/// Forces data communication even if in DebugMode, use
		/// for testing to make sure a client hosted instance
		/// is working as expected.
		/// </summary>
		public bool ForceDataCommunication
		{
			get { return WebApi.networkAvailability.ForceCommunication; }
			set { WebApi.networkAvailability.ForceCommunication = value; }
		}

		/// <summary>
		/// Disables collection but still allows changing these settings and purging old journals
		/// </summary>
		public bool DisableCollection
		{
			get { return disableCollection; }
			set
			{
				// Only re-enabling queues communication, and it does so before the flag clears;
				// disabling just sets the flag.
				if (!value)
					WebApi.QueueCommunication();
				disableCollection = value;
			}
		}

		/// <summary>
		/// Disables all communication to the host server.
		/// </summary>
		public bool DisableDataCommunication
		{
			get { return disableDataCommunication; }
			set
			{
				// The network availability object is told the inverse, and communication is queued
				// either way so the new state is acted on at once.
				WebApi.networkAvailability.IsActive = !value;
				disableDataCommunication = value;
				WebApi.QueueCommunication();
			}
		}

		/// <summary>
		/// Disables logging and reporting of all exceptions (both managed and unmanaged)
		/// </summary>
		public bool DisableExceptionCatching
		{ get; set; }

		/// <summary>
		/// Returns true when the caller should skip its work, and throws when Initialize has not
		/// yet supplied a WebApi.
		/// </summary>
		bool DoChecks()
		{
			if (WebApi == null)
				throw new InsightsIsNotInitialized();

			//we check silentDisable first so that it knows calls occured even if it's in silent
			return silentDisable || DisableCollection;
		}

		void HandleInternalException(object source, PortableUnhandledExceptionEventArgs arguments)
		{
			var exception = arguments.Exception;

			// DoChecks is checked before silentDisable is updated, so an internal exception after
			// an earlier disabling one is dropped.
			if (DoChecks())
				return;

			// The DisableInsights flag only silences later calls; the exception in hand is still
			// logged, submitted and saved.
			silentDisable = arguments.DisableInsights;
			Device.PlatformServices.LogDebug("Internal Exception Detected: " + exception);
			WebApi.SubmitExceptionAndSave(exception, ReportSeverity.Error, "X-Unhandled-Exception");
		}

		#region Initialization

		public void Initialize(string apiKey)
		{
			// Null, empty or whitespace-only keys are rejected before any WebApi is built.
			if (string.IsNullOrWhiteSpace(apiKey))
			{
				throw new InvalidInitialization("ApiKey is empty");
			}

			if (apiKey == Insights.DebugModeKey)
			{
				// The debug key gets a web poster from the platform-services field, read directly
				// without the Device.PlatformServices check, and a network availability with
				// communication turned off.
				Initialize(new WebApi(apiKey, Device.platformServices.CreateWebPoster(), new DebugNetworkAvailability{disableCommunication = true}, "https://xaapi.xamarin.com/api"));
			}
			else
			{
				// The host comes from the INSIGHTS_API_HOST environment variable when set,
				// otherwise from the built-in default.
				Initialize(new WebApi(apiKey, Environment.GetEnvironmentVariable("INSIGHTS_API_HOST") ?? "https://xaapi.xamarin.com/api"));
			}
		}

		internal static string GetResourceId(string baseId, string apiKey, string suffix = ".hash")
		{
			// For example, GetResourceId("xamInsightsDeviceInfo", "K", ".hash") gives
			// "xamInsightsDeviceInfo-K.hash"; every marker and hash resource here is named this
			// way per API key.
			return string.Format("{0}-{1}{2}", baseId, apiKey, suffix);
		}

		/// <summary>
		/// Later calls return at once, so handlers are never subscribed twice and the first WebApi
		/// stays. In debug mode it returns before any handler, platform hook, start track or crash
		/// check is set up.
		/// </summary>
		public void Initialize(WebApi webApi)
		{
			// try to avoid any extra review code since we already Initialized
			if (WebApi != null)
				return;

			WebApi = webApi;

			ClientDebugMode = this.WebApi.ApiKey == Insights.DebugModeKey;

			// now that we have our services setup, make sure
			// the logging handler is always set first.
			//
			if (ClientDebugMode) return;

			SetupUnhandledExceptionHandlers();
			SetupPlatformServices();

			// start our journal
			Track("X-App-State", "status", "Started");

			MessageBus.AddListener(MessageBusEvent.SendDeviceInfo, (name, data) => DeviceInfoCheck());
			// Device info is sent both when the message bus asks for it and once, 5000 ms after
			// start-up. A failure of that delayed check is observed here, so it is not taken for an
			// app crash by the unobserved task handler.
			Utilities.Delay(5000).ContinueWith(task => DeviceInfoCheck()).ContinueWith(task => task.Exception, TaskContinuationOptions.OnlyOnFaulted);

			CheckForPendingCrashReports();
		}

		/// <summary>
		/// Checks for PendingCrashReport or PendingStartupCrashReport note, invokes HasPendingCrashReport-event and deletes the marker file
		/// </summary>
		void CheckForPendingCrashReports()
		{
			// Matches listing entries by suffix, so entries carrying a directory prefix still
			// match the resource id.
			var listing = Device.platformServices.GetDirectoryListing();
			bool pendingReportFound = false;
			bool pendingStartupReportFound = false;
			string resourceId_crashReport = GetResourceId("xamPendingCrashReport", WebApi.ApiKey, ".note");
			string resourceId_startupCrashReport = GetResourceId("xamPendingStartupCrashReport", WebApi.ApiKey, ".note");
			foreach (var f in listing)
			{
				if (f.EndsWith(resourceId_crashReport))
					pendingReportFound = true;

				if (f.EndsWith(resourceId_startupCrashReport))
				{
					pendingStartupReportFound = true;
					// After the break, pendingReportFound keeps its value from earlier entries.
					// For example, with the listing [normal marker, startup marker] both flags are
					// true and both files are deleted; with the listing in reverse order only the
					// startup marker is seen and deleted.
					break; //we skip normal message invoking if this was a startupcrash
				}
			}
			if (pendingReportFound || pendingStartupReportFound)
				Insights.InvokeHasPendingCrashReport(pendingStartupReportFound);

			if (pendingReportFound)
				Device.platformServices.DeleteFile(resourceId_crashReport);

			if (pendingStartupReportFound)
				Device.PlatformServices.DeleteFile(resourceId_startupCrashReport);
		}

		void SetupUnhandledExceptionHandlers()
		{
			// setup listener for internal errors if main code fails.
			Device.PlatformServices.InternalException += HandleInternalException;
			Device.PlatformServices.UnhandledException += PlatformServicesOnUnhandledException;
			TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;
		}

		void SetupPlatformServices()
		{
			Device.PlatformServices.BackgroundStateChange += (object sender, BackgroundedChangedEventArgs change) => OnBackgroundStateChange(change.IsBackgrounded);
			Device.PlatformServices.Terminating += (source, args) => OnTerminating();
			Device.PlatformServices.NewCrashBlob += OnNewCrashBlob;
			Device.PlatformServices.NetworkChanged += OnNetworkChanged;
			// Ready is called only after all four subscriptions, so handlers are attached before
			// the platform layer starts.
			Device.PlatformServices.Ready();
		}

	    void OnNetworkChanged(object sender, FuzzyNetworkChangeEventArgs fuzzyNetworkChangeEventArgs)
	    {
	        var state = fuzzyNetworkChangeEventArgs.State;
	        // The new state is stored before communication is queued, so the queued attempt sees
	        // it.
	        WebApi.networkAvailability.NetworkState = state;
	        WebApi.QueueCommunication();
	    }

		void OnNewCrashBlob(object source, PortableCrashBlobEventArgs args)
		{
			if (DoChecks())
				return;

			var blob = args.Blob;
			var type = args.BlobType;

			try
			{
				WebApi.SubmitCrashBlob(blob, type);
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, false);
			}
		}
		#endregion

		#region Public Interface


		/// <remarks>
		/// Reporting the same id with different keys/values is supported
		/// and will result in each of the new key/values being added.
		///
		/// Re-reporting the same id with the same key will result in
		/// the old value being replaced by the new one.
		/// </remarks>
		public void Identify(string uid, string key, string value)
		{
			// Wraps the single pair in a one-entry dictionary and uses the dictionary overload,
			// which performs the checks.
			Identify(uid, new Dictionary<string, string> {{key, value}});
		}

		/// <param name="data">
		/// key -> val map of parameters attached to identification.
		/// See documentation for tentative list of values here.
		/// </param>
		public void Identify(string uid, IDictionary<string, string> data)
		{
			if (DoChecks())
				return;

			// The identity is recorded before submission, so it stays even if submission fails,
			// and later device-info submissions carry it.
			UserIdentity = uid;
			try
			{
				WebApi.SubmitIdentifyInformation(uid, data);
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, false);
			}
		}

		void Track(string uid, string key, string value)
		{
			Track(uid, new Dictionary<string, string> {{key, value}});
		}

		/// <param name="table">
		/// key -> val map of parameters attached to identification.
		/// See documentation for tentative list of values here.
		/// </param>
		public void Track(string uid, IDictionary<string, string> table = null)
		{
			if (DoChecks())
				return;

			try
			{
				// A null table is passed through to WebApi unchanged.
				WebApi.SubmitTrackInformation(uid, table);
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, false);
			}
		}

		public ITrackHandle TrackTime(string uid, IDictionary<string, string> table = null)
		{
			if (DoChecks())
				return new TrackHandle(uid, table, null);

			// The callback submits the uid and table carried in the handle's event args, not the
			// values captured here.
			return new TrackHandle(uid, table, (source, args) =>
			{
				try
				{
					WebApi.SubmitTrackInformation(args.Uid, args.Table);
				}
				catch (Exception e)
				{
					Device.PlatformServices.EmitInternalException(e, false);
				}
			});
		}

		public Task PurgePendingCrashReports()
		{
			// No DoChecks here, so old journals are sent even while collection is disabled.
			return WebApi.SendOldJournals();
		}

		public Task PurgeAllPendingData()
		{
			// Runs AttemptCommunication on the thread pool and returns that task to the caller to
			// await.
			return new TaskFactory().StartNew(() => WebApi.AttemptCommunication());
		}

		public void Report(Exception exception = null, ReportSeverity warningLevel = ReportSeverity.Warning)
		{
			if (DoChecks())
				return;

			// A null exception is ignored without error.
			if (exception == null)
				return;

			try
			{
				WebApi.SubmitException(exception, warningLevel, "X-Handled-Exception");
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, false);
			}
		}

		public void Report(Exception exception, IDictionary extraData, ReportSeverity warningLevel = ReportSeverity.Warning)
		{
			if (DoChecks())
				return;

			if (exception == null)
				return;

			if (extraData != null)
			{
				foreach (DictionaryEntry data in extraData)
				{
					// Copies each entry into the caller's own exception, overwriting equal keys;
					// for example, extraData {"screen": "Main"} sets exception.Data["screen"] =
					// "Main" before reporting.
					exception.Data[data.Key] = data.Value;
				}
			}

			try
			{
				Report(exception, warningLevel);
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, false);
			}
		}

		public void Report(Exception exception, string key, string value, ReportSeverity warningLevel = ReportSeverity.Warning)
		{
			if (DoChecks())
				return;

			if (exception == null)
				return;

			try
			{
				// Writing to Data sits inside the try, so a failing write goes to
				// EmitInternalException like a failed submission.
				exception.Data[key] = value;
				Report(exception, warningLevel);
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, false);
			}
		}

		public void ReportCrashBlob(byte[] blob, string type)
		{
			if (DoChecks())
				return;

			try
			{
				WebApi.SubmitCrashBlob(blob, type);
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, false);
			}
		}

		#endregion

		#region Handlers
		/// <summary>
		/// Has no DoChecks of its own; Track checks and returns when disabled. A backgrounded state
		/// is tracked as "Background" and any other as "Resumed".
		/// </summary>
		void OnBackgroundStateChange(bool backgroundState)
		{
			Device.PlatformServices.LogDebug("Background state change event");
			try
			{
				var state = backgroundState ? "Background" : "Resumed";
				Track("X-App-State", "status", state);
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, false);
			}
		}

		void OnTerminating()
		{
			if (DoChecks())
				return;

			try
			{
				Track("X-App-State", "status", "Terminated");
				// Blocks until the journal is saved, so the termination track is written before
				// the process goes away.
				WebApi.Save().Wait();
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, false);
			}
		}

		internal bool DeviceInfoChanged(Json.DeviceInfoData deviceInfoData)
		{
			// Reads the representation last stored under "xamInsightsDeviceInfo-<apiKey>.hash" and
			// uses a culture-sensitive comparison; any difference, including no stored image,
			// counts as changed.
			var oldRepresentation = IOWriter.ReadDiskImage(GetResourceId("xamInsightsDeviceInfo", WebApi.ApiKey, ".hash"));
			return !(string.Compare(oldRepresentation, deviceInfoData.GetRepresentation(), StringComparison.CurrentCulture) == 0);
		}

		void DeviceInfoCheck()
		{
			if (DoChecks()) return;
			var task = Device.PlatformServices.GetDeviceInfoData();
			// Blocks until device data arrives; a failure surfaces from Wait to the caller, such
			// as the delayed continuation set up in Initialize.
			task.Wait();

			WebApi.SubmitDeviceInfo(new Json.DeviceInfo(UserIdentity, task.Result));
		}

		internal Task Save()
		{
			return WebApi.Save();
		}

		internal void OnUnhandledException(Exception exception)
		{
			if (DoChecks()) return;
			if (DisableExceptionCatching) return;

			Device.PlatformServices.LogDebug(exception.ToString());

			// check if its a startup crash with a host specific marker
			var isStartupException = (Utilities.GetMillisecondsSinceEpoch() - startupTime) < 5000;
			var postfix = isStartupException ? "xamPendingStartupCrashReport" : "xamPendingCrashReport";

			// write a marker so next start we know
			IOWriter.WriteDiskImage(GetResourceId(postfix, WebApi.ApiKey, ".note"), "");

			// update our last session to say we crashed
			try
			{
				Track("X-App-State", new Dictionary<string, string> { { "status", "Crashed" } });

				WebApi.SubmitExceptionAndSave(exception, ReportSeverity.Error, "X-Unhandled-Exception");
			}
			catch (Exception)
			{
				//this can happen if we had two crashes very close to each
				//other and our journal is still in the network queue
				//send from the prior city

				Device.PlatformServices.LogDebug("Could not send exception, just saving.. ");
				// The fallback still blocks on Save so the journal reaches storage before the
				// process dies.
				WebApi.Save().Wait();
			}
		}

		void PlatformServicesOnUnhandledException(object sender, PortableUnhandledExceptionEventArgs portableUnhandledExceptionEventArgs)
		{
			if (DoChecks())
				return;

			//unsubscribe from this platformservices event as we might save the journal more after first time
			Device.PlatformServices.UnhandledException -= PlatformServicesOnUnhandledException;

			var exception = portableUnhandledExceptionEventArgs.Exception;
			OnUnhandledException(exception);
		}

		void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
		{
			if (DoChecks())
				return;

			//unsubscribe from this TaskScheduler event as we might save the journal more after first time
			TaskScheduler.UnobservedTaskException -= TaskSchedulerOnUnobservedTaskException;

			// The AggregateException from the unobserved task is reported as the crash exception.
			OnUnhandledException(unobservedTaskExceptionEventArgs.Exception);
		}
		#endregion

	}

    /// <summary>
    /// Does nothing and always reports 0 elapsed milliseconds.
    /// </summary>
    class DebugModeStopWatch : IStopwatch
    {
        public DebugModeStopWatch()
        {
        }
        public void Start()
        {
        }

        public void Stop()
        {
        }

        public void Restart()
        {
        }

        public long ElapsedMilliseconds
        {
            get { return 0; }
        }
    }

	/// <summary>
	/// Drops every post; only TestPing gives output, and it depends on the two public flags.
	/// </summary>
	class DebugModeWebPoster : IWebPoster
	{

		public bool ShouldReturnPingTrue;
		public bool ShouldReturnNewDeviceInfoRequest;
		public DebugModeWebPoster()
		{
			ShouldReturnPingTrue = false;
			ShouldReturnNewDeviceInfoRequest = false;
		}

		public void WebPostBlob(string host, string apikey, ApiBlob blob)
		{
		}

		public void WebPostString(string endpoint, string json, WebPosterCompression compressionType = WebPosterCompression.None)
		{
		}

		public IDictionary<string, string> TestPing(string host)
		{
			var headers = new Dictionary<string, string>();
			// Both flags start false, so by default the result is an empty dictionary; setting
			// ShouldReturnPingTrue adds an "X-Pong" key with an empty value.
			if (ShouldReturnPingTrue)
				headers ["X-Pong"] = "";

			if (ShouldReturnNewDeviceInfoRequest)
				headers ["X-Request-DeviceInfo"] = "";

			return headers;
		}

        public void WebPostStringWithCallback(string endpoint, string message, WebPostBlobWithCallbackCallback callback)
        {
        }
	}

	/// <summary>
	/// Returns the raw StackTrace, no extra data and an empty log list, so exception gathering has
	/// no platform dependencies.
	/// </summary>
	class DebugModeExceptionProcessor : IExceptionProcessor
	{
		public string GetStackTrace(Exception exception)
		{
			return exception.StackTrace;
		}

		public IDictionary GatherExtraDataForException(Exception exception)
		{
			return null;
		}

		public IEnumerable<Json.Log> GatherLogs()
		{
			return new List<Json.Log>();
		}
	}

	/// <summary>
	/// No member of this class raises its events. Logging and EmitInternalException do nothing, the
	/// factory methods return the DebugMode types, and most data and file methods throw
	/// NotSupportedException.
	/// </summary>
	sealed class DebugModePlatformServices : IPlatformServices
	{
		#region events

        public void Ready ()
        {
        }
	    public event EventHandler<PortableUnhandledExceptionEventArgs> UnhandledException;
		public event EventHandler<PortableUnhandledExceptionEventArgs> InternalException;
		public event EventHandler<BackgroundedChangedEventArgs> BackgroundStateChange;
		public event EventHandler<EventArgs> Terminating;
		public event EventHandler<PortableCrashBlobEventArgs> NewCrashBlob;
        public event EventHandler<FuzzyNetworkChangeEventArgs> NetworkChanged;
		#endregion


		public void InjectMockEventEmitter(IMockUnhandledExceptionEventEmitter eventEmitter)
		{
			throw new NotSupportedException();
		}

		public Assembly[] GetAssemblies()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Implemented explicitly so the class can also offer the public Task-returning GetDeviceId
		/// under the same name.
		/// </summary>
		string IPlatformServices.GetDeviceId()
		{
			throw new NotSupportedException();
		}

		public bool IsBackgrounded()
		{
			throw new NotSupportedException();
		}

		public IExceptionProcessor GetExceptionProcessor()
		{
			return new DebugModeExceptionProcessor();
		}

		public Task<Json.AppState> GetAppState()
		{
			throw new NotSupportedException();
		}

		public Task<Json.DeviceState> GetDeviceState()
		{
			throw new NotSupportedException();
		}

		public Task<Stream> GetFileWriteStream(string id)
		{
			throw new NotSupportedException();
		}

		public Stream GetFileWriteStreamBlocking(string id)
		{
			throw new NotSupportedException();
		}

		public string[] GetDirectoryListing()
		{
			throw new NotSupportedException();
		}

		public void DeleteFile(string filename)
		{
			throw new NotSupportedException();
		}

		public Json.AppState GetAppStateBlocking()
		{
			throw new NotSupportedException();
		}

		public Json.DeviceState GetDeviceStateBlocking()
		{
			throw new NotSupportedException();
		}

		public string GetAppVersion()
		{
			throw new NotSupportedException();
		}

		public Task<Json.DeviceInfoData> GetDeviceInfoData()
		{
			throw new NotSupportedException();
		}

		public Task<Stream> GetFileReadStream(string id)
		{
			throw new NotSupportedException();
		}

		public void LogDebug(string message)
		{
		}

		public void LogWarning(string message)
		{
		}

		public bool IsCompressedStreamSupported()
		{
			throw new NotSupportedException();
		}

		public Stream GetCompressedStream(Stream stream, global::Xamarin.InsightsCore.States.CompressionMode compressionMode)
		{
			throw new NotSupportedException();
		}

		public IWebPoster CreateWebPoster()
		{
			return new DebugModeWebPoster();
		}

		public IStopwatch GetStopwatch()
		{
            return new DebugModeStopWatch();
		}

		public string GenerateHash(string input)
		{
			throw new NotSupportedException();
		}

		public void EmitInternalException(Exception exception, bool disableInsights = false)
		{
		}

		public long GetMilliSecondsSinceEpoch()
		{
			// Milliseconds since the Unix epoch from the UTC clock, cast to long after truncation.
			return (long)DateTime.UtcNow.Subtract(new DateTime (1970, 1, 1)).TotalMilliseconds;
		}


        public Task<string> GetDeviceId()
		{
			throw new NotSupportedException();
		}

		public void OnUnhandledException(object sender, PortableUnhandledExceptionEventArgs args)
		{
		}
	}

	/// <summary>
	/// Every answer derives from disableCommunication; the NetworkState and IsActive setters ignore
	/// their input, so DisableDataCommunication and OnNetworkChanged have no effect here.
	/// </summary>
	class DebugNetworkAvailability : INetworkAvailability
	{
		public bool disableCommunication;
		public global::Xamarin.InsightsCore.States.FuzzyNetworkState NetworkState
		{
			get
			{
				// Initialize sets disableCommunication to true for the debug key, so there
				// NetworkState is None, IsActive is false and TestCommunication fails.
				if(!disableCommunication)
					return global::Xamarin.InsightsCore.States.FuzzyNetworkState.Unlimited;
				return global::Xamarin.InsightsCore.States.FuzzyNetworkState.None;
			}
			set { }
		}

		public bool ForceCommunication { get; set; }

		public bool IsActive
		{
			get
			{
				return !disableCommunication;
			}
			set { }
		}

	    public int LastCommunicationTime { get; set; }

	    public bool TestCommunication(string apiHost)
		{
			return !disableCommunication;
		}
	}

	internal static class Device
	{
		internal static IPlatformServices platformServices;

		/// <summary>
		/// The getter throws until the services are set, and the setter throws on a second
		/// assignment, so the services are set at most once per process.
		/// </summary>
		internal static IPlatformServices PlatformServices
		{
			get
			{
				if (platformServices == null)
					throw new InvalidOperationException("You MUST call Xamarin.Insights.Initialize(); prior to using it.");
				return platformServices;
			}
			set
			{
				if (platformServices != null)
					throw new InvalidOperationException("Xamarin.Insights.Initialize() has already been called in this process.");
				platformServices = value;
			}
		}

		/// <summary>
		/// Checks the field directly, so callers can test for setup without the getter's exception.
		/// </summary>
		internal static bool PlatformServiceExists { get { return platformServices != null; } }

		static readonly object SyncRoot = new object();

		/// <summary>
		/// Volatile so that the reference published under the lock is visible to threads taking the
		/// unlocked fast path.
		/// </summary>
		static volatile Core core;
		internal static Core Core
		{
			get
			{
				if (core != null) return core;

				// Double-checked locking ensures concurrent first accesses construct exactly one
				// Core.
				lock (SyncRoot)
				{
					if (core == null)
						core = new Core();
				}

				return core;
			}
		}

        /// <summary>
        /// Reads through PlatformServices, so it throws until the platform services are set.
        /// </summary>
        public static string Id { get { return PlatformServices.GetDeviceId(); } }

		public static Insights.CollectionTypes DisabledCollectionTypes = Insights.CollectionTypes.None;
	}
}
