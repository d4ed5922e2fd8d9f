/*
 * Runs usage tracking and crash reporting through the Insights client according to the user's
 * ReportUsage and ReportCrashes preferences. Initialize registers the crash reporter and re-runs
 * UpdateService whenever either preference changes. UpdateService then starts or terminates the
 * client and attaches or detaches event tracking to match. Event tracking records instrumentation
 * counters via InsightsInstrumentationConsumer, add-in loads and unloads, and IDE command
 * activations. Crashes are enriched with system details, loaded add-ins and project platforms
 * before being sent on a thread pool thread. The static flags and the traits and loadedAddins
 * collections are shared by all of these paths.
 */
#region Using Directives

using MonoDevelop.Core;
using MonoDevelop.Core.Instrumentation;
using MonoDevelop.Core.ProgressMonitoring;
using MonoDevelop.Projects;
using MonoDevelop.Ide;
using Mono.Addins;
using MonoDevelop.Components.Commands;
using MonoDevelop.Ide.Commands;

using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Collections;
using System.Collections.Generic;

#endregion Using Directives

namespace Xamarin.Ide.LogReporting
{
	public static class InsightsService
	{
		const string InsightsToken = "INSIGHTS_API_KEY_PLACEHOLDER";

		/// <summary>
		/// Counter ids accepted by InsightsInstrumentationConsumer.SupportsCounter; a counter not
		/// listed here is never forwarded to the client.
		/// </summary>
		public static string[] SupportedCounters = new [] {
			"Ide.Initialization",
			"Core.AddinsLoaded",
			"Projects.WorkspaceItemRead",
			"Projects.SolutionItemRead",
			"Projects.MSBuildProjectRead",
			"Projects.MSBuildProjectWritten",
			"Projects.BuildSolution",
			"Projects.BuildProjectAndReferences",
			"Projects.BuildProject",
			"Projects.CleanProject",
			"Projects.BuildMSBuildProject",
			"Projects.CleanMSBuildProject",
			"Projects.RunMSBuildTarget",
			"Projects.ResolveMSBuildReferences",
			"Core.Template.Instantiated",
			"PackageManagement.Package.Installed",
			"PackageManagement.Package.Uninstalled",
			"Ide.Publish.Build.Android",
			"Ide.Publish.Build.iOS",
			"Ide.Publish.Build.Mac",
			"Ide.Publish.Distribute",
			"Ide.Project.Open",
			"Ide.Shell.PadShown",
			"Ide.Shell.DocumentOpened"
		};

		/// <summary>
		/// Command ids are compared against CommandId.ToString() in HandleCommandActivated, and a
		/// matching command is not tracked at all.
		/// </summary>
		public static readonly HashSet<string> CommandsToIgnore = new HashSet<string> {
			"MonoDevelop.Ide.Commands.TextEditorCommands.LineStart" /* Command changes the caret position */,
			"MonoDevelop.Ide.Commands.TextEditorCommands.LineEnd" /* Command changes the caret position */
		};

		/// <summary>
		/// Array commands for which HandleCommandActivated also records the chosen item's text as
		/// the Option value.
		/// </summary>
		public static readonly HashSet<string> CommandsWithOptionInfo = new HashSet<string> {
			"MonoDevelop.Ide.Commands.ProjectCommands.RunWithList",
			"MonoDevelop.Ide.Commands.ProjectCommands.RunEntryWithList",
			"MonoDevelop.Ide.Commands.FileCommands.SetBuildAction",
			"MonoDevelop.Ide.Commands.ViewCommands.ViewList",
			"MonoDevelop.Ide.Commands.ViewCommands.LayoutList",
			"MonoDevelop.Ide.Commands.ViewCommands.TreeDisplayOptionList",
			"MonoDevelop.Ide.Commands.ViewCommands.OpenWithList",
			"MonoDevelop.SourceEditor.SourceEditorCommands.MarkerOperations",
			"MonoDevelop.SourceEditor.MessageBubbleCommands.ToggleIssues",
			"MonoDevelop.Refactoring.RefactoryCommands.CurrentRefactoryOperations",
			"MonoDevelop.AnalysisCore.AnalysisCommands.FixOperations",
			"MonoDevelop.NUnit.Commands.TestCommands.RunTestWith",
			"MonoDevelop.Refactoring.RefactoryCommands.CurrentRefactoryOperations",
			"MonoDevelop.Refactoring.RefactoryCommands.CurrentRefactoryOperations"
		};

		/// <summary>
		/// User traits sent with Insights.Identify; every read and write of this dictionary happens
		/// under a lock on it.
		/// </summary>
		static readonly Dictionary<string, string> traits = new Dictionary<string, string> ();

		public static readonly bool CrashReportingAvailable = true;

		static InsightsInstrumentationConsumer eventsConsumer = new InsightsInstrumentationConsumer ();
		static InsightsReporter crashReporter = new InsightsReporter ();

		/// <summary>
		/// True between Insights.Initialize and Insights.Terminate; UpdateService and Shutdown keep
		/// it in step with the client.
		/// </summary>
		static bool InsightsInitialized;

		/// <summary>
		/// Mirrors whether the instrumentation consumer and event handlers are attached; it gates
		/// ReportCounter and HandleCommandActivated.
		/// </summary>
		static bool EventsCollectionEnabled;
		static bool CrashReportingEnabled;

		/// <summary>
		/// Hook in to any/all events required to enable (errors|events|etc) reporting.
		/// </summary>
		internal static void Initialize ()
		{
			if (CrashReportingAvailable)
				LoggingService.RegisterCrashReporter (crashReporter);

			// Any later change to either preference re-evaluates the whole service state, so
			// reporting can be switched on or off while the IDE runs.
			LoggingService.ReportCrashesChanged += (sender, e) => UpdateService ();
			LoggingService.ReportUsageChanged += (sender, e) => UpdateService ();

			// Applies the preferences already stored at startup.
			UpdateService ();
		}

		private static void UpdateService ()
		{
			// This parses as (available && HasValue) ? Value : false, so an unset preference
			// counts as disabled: a null ReportUsage gives false, and ReportUsage true gives true.
			bool eventsEnabled = CrashReportingAvailable && LoggingService.ReportUsage.HasValue ? LoggingService.ReportUsage.Value : false;
			bool crashesEnabled = CrashReportingAvailable && LoggingService.ReportCrashes.HasValue ? LoggingService.ReportCrashes.Value : false;

			bool anyEnabled = eventsEnabled || crashesEnabled;
			// With both preferences off, tracking is detached before the client is terminated; if
			// the client was never started, nothing happens.
			if (!anyEnabled) {
				if (InsightsInitialized) {
					if (EventsCollectionEnabled)
						DisableEventTracking ();

					InsightsInitialized = false;
					Insights.Terminate ();
				}

				return;
			}

			// The flags are cleared before the client starts so that the toggles below attach
			// tracking afresh rather than assuming it is already hooked up.
			if (anyEnabled && !InsightsInitialized) {
				EventsCollectionEnabled = false;
				CrashReportingEnabled = false;
				InsightsInitialized = true;

				Insights.Initialize (InsightsToken, "5.9", "XamarinStudio", null);
			}

			// Only transitions act. For example, turning events on while crashes stay on attaches
			// tracking once, and repeating the same preferences attaches nothing.
			if (eventsEnabled && !EventsCollectionEnabled) {
				EnableCoreEventTracking ();
			} else if (!eventsEnabled && EventsCollectionEnabled) {
				DisableEventTracking ();
			}

			EventsCollectionEnabled = eventsEnabled;
			CrashReportingEnabled = crashesEnabled;
		}

		static void EnableCoreEventTracking ()
		{
			EventsCollectionEnabled = true;
			InstrumentationService.RegisterInstrumentationConsumer (eventsConsumer);
			AddinManager.AddinLoaded += HandleAddinLoaded;
			AddinManager.AddinUnloaded += HandleAddinUnloaded;

			// If the IDE is not yet initialized, InitializeForIde attaches the IDE-level hooks
			// later.
			if (IdeApp.IsInitialized)
				EnableIdeEventTracking ();
		}

		static void EnableIdeEventTracking ()
		{
			IdeApp.CommandService.CommandActivated += HandleCommandActivated;
			IdeApp.FocusIn += HandleFocusIn;
			IdeApp.FocusOut += HandleFocusOut;
		}

		static void DisableEventTracking ()
		{
			EventsCollectionEnabled = false;
			InstrumentationService.UnregisterInstrumentationConsumer (eventsConsumer);
			AddinManager.AddinLoaded -= HandleAddinLoaded;
			AddinManager.AddinUnloaded -= HandleAddinUnloaded;
			IdeApp.CommandService.CommandActivated -= HandleCommandActivated;
			IdeApp.FocusIn -= HandleFocusIn;
			IdeApp.FocusOut -= HandleFocusOut;
		}

		/// <summary>
		/// Ids of add-ins loaded while event tracking is on, listed in crash reports; access is
		/// guarded by a lock on the set itself.
		/// </summary>
		public static HashSet<string> loadedAddins= new HashSet<string> ();

		static void HandleAddinUnloaded (object sender, AddinEventArgs args)
		{
			lock (loadedAddins) {
				loadedAddins.Remove (args.AddinId);
			}
		}

		static void HandleAddinLoaded (object sender, AddinEventArgs args)
		{
			lock (loadedAddins) {
				loadedAddins.Add (args.AddinId);
			}
		}

		static string GetUserId ()
		{
			// Keeping the id in the config directory preserves the same install id across
			// sessions; a missing or empty file causes a new id to be made.
			var userIdFile = UserProfile.Current.ConfigDir.Combine ("InsightsUserId.txt");
			if (File.Exists (userIdFile)) {
				var existingId = File.ReadAllText (userIdFile);
				if (!string.IsNullOrEmpty (existingId))
					return existingId;
			}

			// Format "N" gives 32 hex digits without hyphens.
			var id = Guid.NewGuid ().ToString ("N");
			File.WriteAllText (userIdFile, id);
			return id;
		}

		internal static void Shutdown ()
		{
			if (InsightsInitialized) {
				Insights.Terminate ();
				InsightsInitialized = false;
			}
		}

		internal static void InitializeForIde ()
		{
			// Called once the IDE exists; it attaches the command and focus hooks only if event
			// tracking was turned on earlier.
			if (EventsCollectionEnabled)
				EnableIdeEventTracking ();
		}

		static void HandleFocusIn (object sender, EventArgs e)
		{
		}

		static void HandleFocusOut (object sender, EventArgs e)
		{
		}

		static void HandleCommandActivated (object sender, CommandActivationEventArgs e)
		{
			// The Source and the execution time are recorded, with the time truncated to whole
			// milliseconds; for example, 12.9 ms becomes "12".
			if (EventsCollectionEnabled && !CommandsToIgnore.Contains (e.CommandId.ToString ())) {
				var table = new Dictionary<string, string> {
					{ "Source", e.Source.ToString () },
					{ "X-Xamarin-Duration", ((int)e.ExecutionTime.TotalMilliseconds).ToString() }
				};
				if (CommandsWithOptionInfo.Contains(e.CommandId.ToString()) && e.CommandInfo.ArrayInfo != null && e.DataItem != null)
				{
					// The data item selects the matching entry of the command array, and that
					// entry's display text is what gets recorded.
					var info = e.CommandInfo.ArrayInfo.FindCommandInfo(e.DataItem);
					if (info != null)
						table["Option"] = info.Text;
				}
				Insights.Track ("[Command] " + e.CommandId, table);
			}
		}

		public static void IdentifyUserTrait (string trait, string value)
		{
			// Null or empty trait names are ignored. Other traits are stored, but they are re-sent
			// only after IdentifyUser has made its Identify call.
			if (!string.IsNullOrEmpty (trait)) {
				lock (traits) {
					traits [trait] = value;

					if (sentIdentity) {
						Insights.Identify(GetUserId(), traits);
					}
				}
			}
		}

		/// <summary>
		/// Set after IdentifyUser's first Identify call, so traits added later are re-sent
		/// immediately.
		/// </summary>
		static bool sentIdentity = false;

		public static void IdentifyUser (string accountId, string email, string firstName, string lastName)
		{
			if (!CrashReportingEnabled && !EventsCollectionEnabled)
				return; // User identification only required for events or crashes.

			string userId = GetUserId ();

			lock (traits) {
				traits ["Xamarin.Id"] = accountId;

				// Without an email the install id is used instead, so the email trait always gets
				// a value.
				traits ["email"] = email ?? GetUserId ();
				traits ["firstName"] = firstName;
				traits ["lastName"] = lastName;
				traits ["name"] = null;

				traits ["Xamarin.Studio.InstallId"] = userId;
			}

			Insights.Identify (userId, traits);
			sentIdentity = true;
		}

		public static void ReportCrash (System.Exception ex, bool willShutDown, IEnumerable<string> tags)
		{
			// Crashes may occur before Insights has been fully initialized.
			// For this reason, we need to make sure things are properly set up before reporting.
			if (!InsightsInitialized)
				UpdateService ();

			var customData = new Dictionary<string, string> ();
			// Entries with a null Title are stored under the empty key, and a later entry with the
			// same title overwrites an earlier one.
			foreach (var p in SystemInformation.GetDescription ()) {
				customData [p.Title ?? ""] = p.Description;
			}
			// Null tags are dropped; for example, {"a", null, "b"} gives "a, b".
			customData ["Tags"] = string.Join (", ", tags.Where (t => t != null));

			lock (loadedAddins) {
				// Sorting lists add-ins in a stable order, one per line.
				customData ["Loaded Addins"] = string.Join ("\n", loadedAddins.OrderBy (a => a));
			}

			if (IdeApp.IsInitialized) {
				var platforms = new List<string> ();
				// Platforms are inferred from project class names; for example, a name containing
				// MonoDroid adds Android.
				var projects = IdeApp.Workspace.GetAllProjects ().Select (p => p.GetType().Name).ToArray ();
				
				if (projects.Any (p => p.Contains ("XamarinIOS") || p.Contains ("MonoTouch")))
					platforms.Add ("iOS");
				if (projects.Any (p => p.Contains ("MonoDroid")))
					platforms.Add ("Android");
				if (projects.Any (p => p.Contains ("MonoMac") || p.Contains ("XamMac")))
					platforms.Add ("Mac");
				
				if (platforms.Count > 0)
					customData ["Solution Type"] = string.Join (", ", platforms);
			}

			// Sending runs on a pool thread so the caller is not blocked, and failures are
			// swallowed because the client itself may be the source of the crash.
			ThreadPool.QueueUserWorkItem (_ => {
				try {
					Insights.Report (ex, customData);
				} catch {
					// It can happen that the crash is coming directly from insights.
				}
			});
		}

		public static void ReportCounter (Counter counter, CounterValue value)
		{
			if (EventsCollectionEnabled) {

				// Counters without metadata are sent with an empty table.
				var table = value.Metadata ?? new Dictionary<string, string>();

				Insights.Track (counter.Id, table);
			}
		}

		/// <summary>
		/// Unlike ReportCounter, this makes no EventsCollectionEnabled check; through the consumer
		/// it is reached only while the consumer is registered.
		/// </summary>
		public static IDisposable ReportTimedCounter (Counter counter, CounterValue value)
		{
			var table = value.Metadata ?? new Dictionary<string, string>();
			return Insights.TrackTime (counter.Id, table);
		}

		public static void Track (string trackId, IDictionary<string, string> table)
		{
			Insights.Track (trackId, table);
		}

		/// <summary>
		/// Wraps the client's handle so that callers depend only on IInsightsTrackHandleProxy.
		/// </summary>
		public static IInsightsTrackHandleProxy TrackTime (string trackId, Dictionary<string, string> table)
		{
			var handle = Insights.TrackTime (trackId, table);
			return new InsightsTrackHandleProxy (handle);
		}
	}

	/// <summary>
	/// Forwards each call, Dispose included, to the wrapped handle.
	/// </summary>
	internal sealed class InsightsTrackHandleProxy : IInsightsTrackHandleProxy
	{
		private readonly ITrackHandle handle;

		public InsightsTrackHandleProxy (ITrackHandle handle)
		{
			this.handle = handle;
		}

		public void Start ()
		{
			handle.Start ();
		}

		public void Stop ()
		{
			handle.Stop ();
		}

		public void Dispose ()
		{
			handle.Dispose ();
		}
	}
}
