/*
 * IdeRun runs the IDE with the reporting customizer inside an isolated app domain. As a
 * MarshalByRefObject it exposes commands, counters, crashes and user identity as methods that work
 * across that boundary. Each IdeReportingTests instance makes a unique temp folder, an
 * InsightsServerProcess and a fresh IdeRun, then starts the IDE pointed at the server's host.
 * Tests set the opt-in preferences, drive operations, and wait for text the server received. They
 * check the track, crash and identity records and that nothing is sent without consent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Mono.Addins;
using MonoDevelop.Components.Commands;
using MonoDevelop.Core;
using MonoDevelop.Core.Instrumentation;
using MonoDevelop.Ide;
using MonoDevelop.Projects;
using Xamarin.Ide.LogReporting;
using Xamarin.IdeCustomization;
using Xunit;

namespace Tests
{
	/// <summary>
	/// One run of the stand-in IDE with the reporting add-in's customizer, in an app domain of its own.
	/// </summary>
	public class IdeRun : MarshalByRefObject
	{
		/// <summary>
		/// Registered just before the crash, so its title and description appear as a pair in the
		/// report.
		/// </summary>
		class SampleInformation : ISystemInformationProvider
		{
			public string Title { get { return "Sample Runtime"; } }
			public string Description { get { return "1.2.3"; } }
		}

		/// <summary>
		/// Added to the workspace before the crash. The report then gives the solution type as
		/// Android.
		/// </summary>
		class MonoDroidSampleProject : Project
		{
		}

		public void Start (string host, string folder)
		{
			// The host must be set before IdeApp.Start so the reporting library talks to the test
			// server.
			Environment.SetEnvironmentVariable ("INSIGHTS_API_HOST", host);
			// The library keeps its cache under the local application data folder.
			Environment.SetEnvironmentVariable ("XDG_DATA_HOME", Path.Combine (folder, "data"));
			// The config directory sits inside the test folder, which is where the identity test
			// reads the install id file.
			UserProfile.Current.ConfigDir = Directory.CreateDirectory (Path.Combine (folder, "config")).FullName;
			IdeApp.Start (new XamarinCustomizer ());
		}

		public bool ReportingLibraryStarted {
			get { return Xamarin.InsightsCore.Device.PlatformServiceExists; }
		}

		/// <summary>
		/// A null value leaves a preference unset. The opt-in test shows that with both unset the
		/// library does not start.
		/// </summary>
		public void SetPreferences (bool? usage, bool? crashes)
		{
			LoggingService.ReportUsage = usage;
			LoggingService.ReportCrashes = crashes;
		}

		public void Command (string id)
		{
			// The fixed 12 ms duration and the MainMenu source are what a tracked command reports.
			IdeApp.CommandService.DispatchCommand (id, null, null, CommandSource.MainMenu, TimeSpan.FromMilliseconds (12));
		}

		public void ListCommand (string id, string chosen)
		{
			var items = new CommandArrayInfo ();
			items.Add ("First option", "first");
			items.Add ("Second option", "second");
			// The chosen data "second" maps to the label "Second option", which is the Option
			// value the command test expects.
			IdeApp.CommandService.DispatchCommand (id, new CommandInfo { ArrayInfo = items }, chosen, CommandSource.ContextMenu, TimeSpan.FromMilliseconds (7));
		}

		public void Count (string id, string key, string value)
		{
			InstrumentationService.CreateCounter (id).Inc (new Dictionary<string, string> { { key, value } });
		}

		public void Time (string id, int milliseconds)
		{
			// The timing covers the sleep and ends when the using block disposes it.
			using (InstrumentationService.CreateTimerCounter (id).BeginTiming ())
				Thread.Sleep (milliseconds);
		}

		public void Crash (string message, string addinsDir)
		{
			SystemInformation.RegisterProvider (new SampleInformation ());
			IdeApp.Workspace.Add (new MonoDroidSampleProject ());
			// The add-in registry is kept under the config directory. Each add-in found in the
			// given directory is loaded so the crash report can list it.
			AddinManager.Initialize (Path.Combine ((string)UserProfile.Current.ConfigDir, "addins"), addinsDir);
			AddinManager.Registry.Update (null);
			foreach (var addin in AddinManager.Registry.GetAddins ())
				AddinManager.LoadAddin (null, addin.Id);
			// The null tag is dropped, so the crash test expects "fatal, ui".
			LoggingService.ReportUnhandledException (new InvalidOperationException (message), true, new [] { "fatal", null, "ui" });
		}

		public void IdentifyUser (string account, string email)
		{
			InsightsService.IdentifyUser (account, email, "Ada", "Lovelace");
		}

		public void IdentifyUserTrait (string trait, string value)
		{
			InsightsService.IdentifyUserTrait (trait, value);
		}
	}

	public class IdeReportingTests : IDisposable
	{
		/// <summary>
		/// Every line the server receives starts with this key, followed by the record kind.
		/// </summary>
		const string Key = "INSIGHTS_API_KEY_PLACEHOLDER";
		/// <summary>
		/// A GUID in the name gives each test instance its own folder.
		/// </summary>
		readonly string folder = Path.Combine (Path.GetTempPath (), "ide-reporting-" + Guid.NewGuid ().ToString ("N"));
		readonly InsightsServerProcess server = new InsightsServerProcess ();
		readonly IdeRun ide = Isolated.Create<IdeRun> ();

		public IdeReportingTests ()
		{
			ide.Start (server.Host, folder);
		}

		public void Dispose ()
		{
			server.Dispose ();
		}

		/// <summary>
		/// Builds the JSON fragment that marks a tracked command with the given id.
		/// </summary>
		static string Tracked (string command)
		{
			return "\"trackId\":\"[Command] " + command + "\"";
		}

		[Fact]
		public void ReportingFollowsTheOptInPreferences ()
		{
			// This command is dispatched before any preference is set. A later assert shows it
			// never reaches the server.
			ide.Command ("Unset.Command");
			Assert.False (ide.ReportingLibraryStarted);

			ide.SetPreferences (true, null);
			Assert.True (ide.ReportingLibraryStarted);
			ide.Command ("First.Command");
			server.WaitFor (Tracked ("First.Command"));

			// Turning both preferences off shuts the library down, which leaves "Terminated" in
			// its journal files under the data folder.
			ide.SetPreferences (false, false);
			var journal = string.Concat (Directory.GetFiles (Path.Combine (folder, "data", "XamarinInsights", "XamarinStudio"), "XamarinInsightsJournalv2-*").Select (File.ReadAllText));
			Assert.Contains ("Terminated", journal);
			ide.Command ("Off.Command");

			ide.SetPreferences (null, true);
			ide.SetPreferences (true, true);
			ide.Command ("Again.Command");
			server.WaitFor (Tracked ("Again.Command"));
			// Commands sent while reporting was off or unset are never sent later, even after
			// reporting comes back on.
			Assert.DoesNotContain ("Off.Command", server.Received);
			Assert.DoesNotContain ("Unset.Command", server.Received);
		}

		[Fact]
		public void CommandsAreTrackedWithSourceDurationAndOption ()
		{
			ide.SetPreferences (true, true);
			ide.Command ("MonoDevelop.Ide.Commands.TextEditorCommands.LineStart");
			ide.ListCommand ("MonoDevelop.Ide.Commands.ViewCommands.OpenWithList", "second");
			ide.ListCommand ("Example.OtherList", "first");

			var line = server.WaitFor (Tracked ("MonoDevelop.Ide.Commands.ViewCommands.OpenWithList"));
			Assert.StartsWith (Key + " track ", line);
			// Only the OpenWithList command gets an Option taken from the chosen item's label.
			Assert.Contains ("\"Source\":\"ContextMenu\",\"X-Xamarin-Duration\":\"7\",\"Option\":\"Second option\"", line);
			Assert.DoesNotContain ("Option", server.WaitFor (Tracked ("Example.OtherList")));
			// LineStart is dispatched but never tracked.
			Assert.DoesNotContain ("LineStart", server.Received);
		}

		[Fact]
		public void SupportedCountersAreTrackedAndTimed ()
		{
			ide.SetPreferences (true, false);
			ide.Count ("Ide.Shell.DocumentOpened", "FileType", "cs");
			ide.Count ("Example.NotSupported", "FileType", "cs");
			ide.Time ("Projects.BuildSolution", 40);

			server.WaitFor ("\"properties\":{\"FileType\":\"cs\"},\"trackId\":\"Ide.Shell.DocumentOpened\"");
			server.WaitFor ("\"X-Xamarin-Duration\"", "\"trackId\":\"Projects.BuildSolution\"");
			// A counter id that isn't in the supported set is never sent.
			Assert.DoesNotContain ("Example.NotSupported", server.Received);
		}

		[Fact]
		public void CrashesCarryTheIdeState ()
		{
			ide.SetPreferences (true, true);
			ide.Crash ("The IDE failed", Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "data", "addins"));

			var crash = server.WaitFor (Key + " crash", "The IDE failed");
			Assert.Contains ("\"Sample Runtime\":\"1.2.3\"", crash);
			Assert.Contains ("\"Tags\":\"fatal, ui\"", crash);
			Assert.Contains ("\"Loaded Addins\":\"Example.SampleAddin\"", crash);
			Assert.Contains ("\"Solution Type\":\"Android\"", crash);
		}

		[Fact]
		public void UsersAreIdentifiedUnderTheInstallId ()
		{
			ide.SetPreferences (true, false);
			ide.IdentifyUser ("account-7", null);
			// The install id is read from the config folder. It is used as the identifier, and
			// also as the email when none is given.
			var installId = File.ReadAllText (Path.Combine (folder, "config", "InsightsUserId.txt"));
			var identity = server.WaitFor (Key + " identity", "\"identifier\":\"" + installId + "\"");
			Assert.Contains ("\"Xamarin.Id\":\"account-7\",\"email\":\"" + installId + "\"", identity);

			ide.IdentifyUserTrait ("Plan", "Business");
			server.WaitFor (Key + " identity", "\"Plan\":\"Business\"");
		}

		[Fact]
		public void WithCrashReportingAloneCommandsAreNotTracked ()
		{
			ide.SetPreferences (false, true);
			// Crash reporting alone starts the library. Identity is still sent, but commands are
			// not tracked.
			Assert.True (ide.ReportingLibraryStarted);
			ide.Command ("Crashes.Only");
			ide.IdentifyUser ("account-8", "user@example.org");

			server.WaitFor (Key + " identity", "user@example.org");
			Assert.DoesNotContain ("Crashes.Only", server.Received);
		}
	}
}
