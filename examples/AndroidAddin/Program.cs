// Does the IDE's part for the Android add-in of folder 010, and no more: creates an Android project and
// a binding project through the add-in's project bindings, shows build actions, builds through the
// build extension outside and inside the IDE, prints the system information, and runs the device and
// purchase commands as the IDE's command system does (the device chooser answered as a user would).
// Usage: AndroidAddin.exe <folder for the projects>. Settings: see stubs/AndroidTools.
using System;
using System.IO;
using System.Linq;
using System.Xml;
using MonoDevelop.Components.Commands;
using MonoDevelop.Core;
using MonoDevelop.Core.ProgressMonitoring;
using MonoDevelop.Ide;
using MonoDevelop.MonoDroid;
using MonoDevelop.Projects;

static class Program
{
	static void Main (string[] args)
	{
		string folder = Path.GetFullPath (args.Length > 0 ? args [0] : Path.Combine (Path.GetTempPath (), "android-addin-example"));
		Gtk.Application.Init ();

		var project = (MonoDroidProject)Create (new MonoDroidProjectBinding (), folder, "AndroidApp", "<Options language=\"C#\" AndroidApplication=\"true\" />");
		var binding = (MonoDroidBindingProject)Create (new MonoDroidBindingProjectBinding (), folder, "AndroidBinding", "<Options language=\"C#\" />");
		Console.WriteLine ("Created " + project.Name + " (" + project.LanguageName + "): " + string.Join (", ", project.GetProjectTypes ()));
		Console.WriteLine ("Created " + binding.Name + " (" + binding.LanguageName + "): " + string.Join (", ", binding.GetProjectTypes ()));

		Console.WriteLine ("Build actions in " + binding.Name + ":");
		foreach (var file in new [] { "Additions/Extra.cs", "Jars/library.jar", "lib/library.jar", "libs/x86/libnative.so", "aars/library.aar", "Transforms/Metadata.xml", "Extra/Metadata.xml", "project.properties", "docs/index.html", "readme.txt" })
			Console.WriteLine ("  " + file + ": " + binding.GetDefaultBuildAction (binding.BaseDirectory.Combine (file)));
		Console.WriteLine ("  offered: " + string.Join (", ", binding.GetBuildActions ()));

		var extension = new MonoDroidBuildExtension ();
		var debug = new ConfigurationSelector ("Debug");
		var monitor = new NullProgressMonitor ();
		Print ("Build outside the IDE", extension.BuildItem (monitor, project, debug));
		IdeApp.Start ();
		Print ("Build in the IDE", extension.BuildItem (monitor, project, debug));
		Print ("Target Build in the IDE", extension.RunTarget (monitor, project, "Build", debug));
		Console.WriteLine ("The IDE's own build ran: " + (project.BuildLog.Count == 0 ? "never" : string.Join ("; ", project.BuildLog)));
		Console.WriteLine ("Results handed to the activation helper: " + Xamarin.Ide.ActivationHelper.HandledResults.Count);

		// The IDE creates the add-in's providers and handlers by the type names in its manifest.
		foreach (var type in new [] { "MonoDevelop.MonoDroid.XAPAboutInformation", "MonoDevelop.MonoDroid.EmulatorSupport.XAP.XAPAboutInformation" })
			SystemInformation.RegisterProvider (Create<ISystemInformationProvider> (type));
		foreach (var info in SystemInformation.GetDescription ())
			Console.WriteLine ("System information: " + info.Title + ": " + info.Description.Replace (Environment.NewLine, " ").Trim ());

		RunCommands (project);
		IdeApp.Shutdown ();
	}

	static Project Create (IProjectBinding projectBinding, string folder, string name, string options)
	{
		var doc = new XmlDocument ();
		doc.LoadXml (options);
		return projectBinding.CreateProject (new ProjectCreateInformation { ProjectName = name, ProjectBasePath = Path.Combine (folder, name) }, doc.DocumentElement);
	}

	static T Create<T> (string typeName)
	{
		return (T)Activator.CreateInstance (typeof (MonoDroidProject).Assembly.GetType (typeName), true);
	}

	static void Print (string what, BuildResult result)
	{
		Console.WriteLine (what + ": " + (result.Failed ? "failed: " + string.Join (" ", result.Errors.Select (e => (e.ErrorNumber != null ? e.ErrorNumber + " " : "") + e.ErrorText)) : "succeeded"));
	}

	static void RunCommands (MonoDroidProject project)
	{
		IdeApp.Workbench.RootWindow = new Gtk.Window ("IDE");
		IdeApp.ProjectOperations.CurrentSelectedProject = project;
		IdeApp.ProjectOperations.CurrentSelectedSolution = new Solution { StartupItem = project };
		IdeApp.Workspace.ActiveConfiguration = new ConfigurationSelector ("Debug");
		var debug = (MonoDroidProjectConfiguration)project.Configurations.First (c => c.Name == "Debug");

		var select = Create<CommandHandler> ("MonoDevelop.MonoDroid.SelectDeviceTargetHandler");
		var entries = select.UpdateArrayCommand ();
		Console.WriteLine ("Select Device Target lists: " + string.Join (", ", entries.Select (e => e.Text + (e.Checked ? " [checked]" : ""))));
		if (entries.Any ()) {
			select.RunCommand (entries.Last ().DataItem);
			Console.WriteLine ("Chose " + entries.Last ().Text + ": target " + project.GetDeviceTarget (debug));
		}

		if (Run ("Manage Devices", "ManageDevicesHandler", 0))
			Console.WriteLine ("  first device chosen: target " + project.GetDeviceTarget (debug));
		if (Run ("Manage Devices in the target menu", "ManageDevicesInTargetMenuHandler", 1))
			Console.WriteLine ("  target " + project.GetDeviceTarget (debug));
		if (Run ("Change Device Target", "ChangeDeviceTargetHandler", 1))
			Console.WriteLine ("  second device chosen: target " + project.GetDeviceTarget (debug));
		Run ("Open AVD Manager", "DefaultOpenAvdManagerHandler", -1);
		Run ("Purchase", "PurchaseHandler", -1);
		var entitlements = Xamarin.Components.Ide.Activation.ActivationService.MonoDroidEntitlements;
		Console.WriteLine ("Purchase requests: " + string.Join (", ", Xamarin.Components.Ide.Activation.ActivationService.PurchaseRequests) + "; still a trial: " + entitlements.IsTrial);
	}

	/// <summary>
	/// Updates a command, and runs it when it is visible and enabled, as the IDE's command system does;
	/// a device chooser that it opens is answered with the device in the given row.
	/// </summary>
	static bool Run (string label, string handlerName, int row)
	{
		var handler = Create<CommandHandler> ("MonoDevelop.MonoDroid." + handlerName);
		var info = handler.UpdateCommand ();
		Console.WriteLine (label + ": visible " + info.Visible + ", enabled " + info.Enabled);
		if (!info.Visible || !info.Enabled)
			return false;
		if (row >= 0)
			AnswerDeviceChooser (row);
		handler.RunCommand ();
		RunPendingEvents ();
		return true;
	}

	/// <summary>
	/// Once the device chooser is up, picks the device in the given row and presses its OK button, as a
	/// user would.
	/// </summary>
	static void AnswerDeviceChooser (int row)
	{
		GLib.Timeout.Add (200, () => {
			var dialog = Gtk.Window.ListToplevels ().OfType<Gtk.Dialog> ().FirstOrDefault (d => d.Name == "DeviceChooserDialog" && d.Visible);
			if (dialog == null)
				return true;
			var list = Descendants (dialog).OfType<Gtk.TreeView> ().Single ();
			list.SetCursor (new Gtk.TreePath (new [] { row }), null, false);
			Descendants (dialog).OfType<Gtk.Button> ().Single (b => b.Name == "okButton").Click ();
			return false;
		});
	}

	static System.Collections.Generic.IEnumerable<Gtk.Widget> Descendants (Gtk.Widget widget)
	{
		yield return widget;
		var container = widget as Gtk.Container;
		if (container != null)
			foreach (var child in container.Children)
				foreach (var descendant in Descendants (child))
					yield return descendant;
	}

	static void RunPendingEvents ()
	{
		for (int i = 0; i < 100; i++) {
			while (Gtk.Application.EventsPending ())
				Gtk.Application.RunIteration ();
			System.Threading.Thread.Sleep (10);
		}
	}
}
