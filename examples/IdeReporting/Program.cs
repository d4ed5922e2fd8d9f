// Does the IDE's part for the reporting add-in of folder 006, and no more: starts the stand-in IDE with
// the add-in's customizer, switches reporting on, loads an add-in, dispatches commands, counts counters,
// identifies a user, reports a crash and shuts down. The library sends to INSIGHTS_API_HOST.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Mono.Addins;
using MonoDevelop.Components.Commands;
using MonoDevelop.Core;
using MonoDevelop.Core.Instrumentation;
using MonoDevelop.Ide;
using Xamarin.Ide.LogReporting;
using Xamarin.IdeCustomization;

static class Program
{
	class OperatingSystemInformation : ISystemInformationProvider
	{
		public string Title { get { return "Operating System"; } }
		public string Description { get { return Environment.OSVersion.ToString (); } }
	}

	static void Main (string[] args)
	{
		// The first argument picks the config folder, else a fixed folder under the temp path;
		// CreateDirectory leaves an existing folder as it is.
		string configDir = args.Length > 0 ? args [0] : Path.Combine (Path.GetTempPath (), "ide-reporting-example");
		Directory.CreateDirectory (configDir);
		// The add-in registry below also keeps its config under this same folder.
		UserProfile.Current.ConfigDir = configDir;
		SystemInformation.RegisterProvider (new OperatingSystemInformation ());
		// When the variable is unset, the null concatenates as empty, so the line ends right after
		// "Reporting to ".
		Console.WriteLine ("Reporting to " + Environment.GetEnvironmentVariable ("INSIGHTS_API_HOST"));

		IdeApp.Start (new XamarinCustomizer ());
		LoggingService.ReportUsage = true;
		LoggingService.ReportCrashes = true;
		Console.WriteLine ("Started the IDE; usage and crash reporting on");

		string addinsDir = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "addins");
		// Registry state goes under configDir, while the add-ins themselves are read from the
		// addins folder beside the executable.
		AddinManager.Initialize (Path.Combine (configDir, "addins-config"), addinsDir);
		// Rescans the registry so that GetAddins lists the add-ins in the folder now.
		AddinManager.Registry.Update (null);
		foreach (var addin in AddinManager.Registry.GetAddins ()) {
			AddinManager.LoadAddin (null, addin.Id);
			Console.WriteLine ("Loaded add-in " + addin.Id);
		}

		// Sent as a keybinding with no CommandInfo or data and a 2 ms duration.
		IdeApp.CommandService.DispatchCommand ("MonoDevelop.Ide.Commands.TextEditorCommands.LineStart", null, null, CommandSource.Keybinding, TimeSpan.FromMilliseconds (2));
		Console.WriteLine ("Dispatched the ignored command TextEditorCommands.LineStart");
		// Each Add gives an option's label, then its data value.
		var layouts = new CommandArrayInfo ();
		layouts.Add ("Code", "Default");
		layouts.Add ("Visual Design", "Visual Design");
		// The data "Visual Design" matches the second option's data, sent as if picked from the
		// main menu after 35 ms.
		IdeApp.CommandService.DispatchCommand ("MonoDevelop.Ide.Commands.ViewCommands.LayoutList", new CommandInfo { ArrayInfo = layouts }, "Visual Design", CommandSource.MainMenu, TimeSpan.FromMilliseconds (35));
		Console.WriteLine ("Dispatched ViewCommands.LayoutList with the option Visual Design");

		InstrumentationService.CreateCounter ("Ide.Shell.PadShown").Inc (new Dictionary<string, string> { { "Pad", "Solution" } });
		Console.WriteLine ("Counted the supported counter Ide.Shell.PadShown");
		// Unlike the counter above, this one is incremented with no metadata.
		InstrumentationService.CreateCounter ("Example.Unsupported").Inc ();
		Console.WriteLine ("Counted the unsupported counter Example.Unsupported");
		// The timing starts at BeginTiming and ends when the using block disposes it, so it spans
		// the 120 ms sleep.
		using (InstrumentationService.CreateTimerCounter ("Projects.BuildProject").BeginTiming (new Dictionary<string, string> { { "Project", "Example" } }))
			Thread.Sleep (120);
		Console.WriteLine ("Timed the supported counter Projects.BuildProject");

		InsightsService.IdentifyUser ("example-account", "user@example.org", "Example", "User");
		// Called after IdentifyUser, so the trait follows the identified user.
		InsightsService.IdentifyUserTrait ("Plan", "Community");
		Console.WriteLine ("Identified the user, then added the trait Plan");

		// The tag array deliberately holds a null entry beside "example".
		LoggingService.ReportUnhandledException (new InvalidOperationException ("Example crash"), false, new [] { "example", null });
		Console.WriteLine ("Reported a crash");

		// The library sends its journal about five seconds after the first entry.
		Thread.Sleep (8000);
		IdeApp.Shutdown ();
		Console.WriteLine ("Shut down; the session's end is saved for the next run");
	}
}
