// Does the IDE's part for the Android add-in of folder 010, and no more: creates an Android project and
// a binding project through the add-in's project bindings, shows build actions, builds through the
// build extension outside and inside the IDE, prints the system information, and runs the device and
// purchase commands as the IDE's command system does (the device chooser answered as a user would), and
// opens a layout in the layout designer.
// Usage: AndroidAddin.exe <folder for the projects> [seconds to show the designer]. Settings: see stubs/AndroidTools.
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
	/// <summary>
	/// The order of steps matters: the projects are built once before IdeApp.Start and once after
	/// it. The commands run before the layout is opened, and IdeApp.Shutdown ends the run.
	/// </summary>
	static void Main (string[] args)
	{
		// With no argument, the folder is android-addin-example under the temp folder. GetFullPath
		// makes a relative argument absolute against the current directory.
		string folder = Path.GetFullPath (args.Length > 0 ? args [0] : Path.Combine (Path.GetTempPath (), "android-addin-example"));
		// Gtk has to be initialised before any window, dialog or widget below is created.
		Gtk.Application.Init ();

		// Only the first options element sets AndroidApplication to true, the attribute that
		// MonoDroidProject's options constructor reads into IsAndroidApplication.
		var project = (MonoDroidProject)Create (new MonoDroidProjectBinding (), folder, "AndroidApp", "<Options language=\"C#\" AndroidApplication=\"true\" />");
		var binding = (MonoDroidBindingProject)Create (new MonoDroidBindingProjectBinding (), folder, "AndroidBinding", "<Options language=\"C#\" />");
		Console.WriteLine ("Created " + project.Name + " (" + project.LanguageName + "): " + string.Join (", ", project.GetProjectTypes ()));
		Console.WriteLine ("Created " + binding.Name + " (" + binding.LanguageName + "): " + string.Join (", ", binding.GetProjectTypes ()));

		Console.WriteLine ("Build actions in " + binding.Name + ":");
		// None of these files is written; each path is combined with the project folder only to
		// ask which default build action that location gets.
		foreach (var file in new [] { "Additions/Extra.cs", "Jars/library.jar", "lib/library.jar", "libs/x86/libnative.so", "aars/library.aar", "Transforms/Metadata.xml", "Extra/Metadata.xml", "project.properties", "docs/index.html", "readme.txt" })
			Console.WriteLine ("  " + file + ": " + binding.GetDefaultBuildAction (binding.BaseDirectory.Combine (file)));
		Console.WriteLine ("  offered: " + string.Join (", ", binding.GetBuildActions ()));

		var extension = new MonoDroidBuildExtension ();
		var debug = new ConfigurationSelector ("Debug");
		var monitor = new NullProgressMonitor ();
		Print ("Build outside the IDE", extension.BuildItem (monitor, project, debug));
		// Starting the IDE between the two BuildItem calls is what makes the second build run
		// inside it.
		IdeApp.Start ();
		Print ("Build in the IDE", extension.BuildItem (monitor, project, debug));
		Print ("Target Build in the IDE", extension.RunTarget (monitor, project, "Build", debug));
		// Prints "never" for an empty BuildLog; otherwise it prints the entries joined by
		// semicolons.
		Console.WriteLine ("The IDE's own build ran: " + (project.BuildLog.Count == 0 ? "never" : string.Join ("; ", project.BuildLog)));
		Console.WriteLine ("Results handed to the activation helper: " + Xamarin.Ide.ActivationHelper.HandledResults.Count);

		// The IDE creates the add-in's providers and handlers by the type names in its manifest.
		foreach (var type in new [] { "MonoDevelop.MonoDroid.XAPAboutInformation", "MonoDevelop.MonoDroid.EmulatorSupport.XAP.XAPAboutInformation" })
			SystemInformation.RegisterProvider (Create<ISystemInformationProvider> (type));
		// Line breaks in each description become spaces, so every provider prints on one line.
		foreach (var info in SystemInformation.GetDescription ())
			Console.WriteLine ("System information: " + info.Title + ": " + info.Description.Replace (Environment.NewLine, " ").Trim ());

		RunCommands (project);
		OpenLayout (project, binding, args.Length > 1 ? int.Parse (args [1]) : 0);
		IdeApp.Shutdown ();
	}

	/// <summary>
	/// Parses the options XML and hands its root element to the binding, with the project placed in
	/// a subfolder named after it, e.g. &lt;folder&gt;/AndroidApp.
	/// </summary>
	static Project Create (IProjectBinding projectBinding, string folder, string name, string options)
	{
		var doc = new XmlDocument ();
		doc.LoadXml (options);
		return projectBinding.CreateProject (new ProjectCreateInformation { ProjectName = name, ProjectBasePath = Path.Combine (folder, name) }, doc.DocumentElement);
	}

	static T Create<T> (string typeName)
	{
		// Looks up the type by full name in the add-in's assembly. The true argument allows a
		// non-public parameterless constructor, so internal handler types can be created.
		return (T)Activator.CreateInstance (typeof (MonoDroidProject).Assembly.GetType (typeName), true);
	}

	static void Print (string what, BuildResult result)
	{
		// Each error prints its number, when it has one, before its text, and the errors are
		// joined by spaces.
		Console.WriteLine (what + ": " + (result.Failed ? "failed: " + string.Join (" ", result.Errors.Select (e => (e.ErrorNumber != null ? e.ErrorNumber + " " : "") + e.ErrorText)) : "succeeded"));
	}

	static void RunCommands (MonoDroidProject project)
	{
		// Sets up the IDE state the handlers read before any of them run: a root window as dialog
		// parent, the selected project in a solution that starts it, and the Debug configuration
		// that GetCurrentMonoDroidProject resolves.
		IdeApp.Workbench.RootWindow = new Gtk.Window ("IDE");
		IdeApp.ProjectOperations.CurrentSelectedProject = project;
		IdeApp.ProjectOperations.CurrentSelectedSolution = new Solution { StartupItem = project };
		IdeApp.Workspace.ActiveConfiguration = new ConfigurationSelector ("Debug");
		// GetDeviceTarget keys targets by configuration name, so this Debug configuration reads
		// back what the handlers set.
		var debug = (MonoDroidProjectConfiguration)project.Configurations.First (c => c.Name == "Debug");

		var select = Create<CommandHandler> ("MonoDevelop.MonoDroid.SelectDeviceTargetHandler");
		// One entry per menu item; the last entry's DataItem goes to RunCommand, as picking that
		// menu item would.
		var entries = select.UpdateArrayCommand ();
		Console.WriteLine ("Select Device Target lists: " + string.Join (", ", entries.Select (e => e.Text + (e.Checked ? " [checked]" : ""))));
		if (entries.Any ()) {
			select.RunCommand (entries.Last ().DataItem);
			Console.WriteLine ("Chose " + entries.Last ().Text + ": target " + project.GetDeviceTarget (debug));
		}

		// The row argument picks the chooser's answer: 0 for the first device, 1 for the second,
		// and -1 for commands that open no chooser.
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
	/// A vertical layout holding one Button and one EditText, written as the layout file that is
	/// opened below.
	/// </summary>
	const string Layout = @"<LinearLayout xmlns:android=""http://schemas.android.com/apk/res/android"" android:orientation=""vertical""><Button android:id=""@+id/hello"" android:text=""Hello"" /><EditText android:id=""@+id/name"" /></LinearLayout>";
	const string Manifest = @"<manifest xmlns:android=""http://schemas.android.com/apk/res/android"" package=""com.example.app""><application android:label=""Example App"" android:icon=""@drawable/icon"" /></manifest>";

	/// <summary>
	/// Opens Resources/layout/main.axml in the layout designer, as the IDE opens a file, runs a few of the
	/// designer's commands, edits and saves; keeps the window up for the given seconds, to be looked at.
	/// </summary>
	static void OpenLayout (MonoDroidProject project, Project otherProject, int seconds)
	{
		var layout = project.BaseDirectory.Combine ("Resources", "layout", "main.axml");
		Directory.CreateDirectory (layout.ParentDirectory);
		File.WriteAllText (layout, Layout);
		// AndroidManifest lies under Properties in the project folder, so that folder has to exist
		// before the write.
		Directory.CreateDirectory (project.AndroidManifest.ParentDirectory);
		File.WriteAllText (project.AndroidManifest, Manifest);
		IdeApp.Workspace.Add (project);

		var display = new MonoDevelop.MonoDroid.Gui.AndroidDesignerDisplayBinding ();
		// Three checks: a layout of this project, a values file of the same project, and the same
		// layout asked for the binding project.
		Console.WriteLine ("Layout designer handles Resources/layout/main.axml: " + display.CanHandle (layout, null, project));
		Console.WriteLine ("Layout designer handles Resources/values/strings.xml: " + display.CanHandle (project.BaseDirectory.Combine ("Resources", "values", "strings.xml"), null, project));
		Console.WriteLine ("Layout designer handles it for another project: " + display.CanHandle (layout, null, otherProject));

		var document = IdeApp.Workbench.OpenDocument (layout, project, display);
		var view = document.GetContent<MonoDevelop.MonoDroid.Gui.AndroidDesignerView> ();
		var window = new Gtk.Window ("Layout designer") { DefaultWidth = 640, DefaultHeight = 420 };
		// The document's widget goes into a window of its own so that it is realised and drawn;
		// RunPendingEvents then lets Gtk process that.
		window.Add (document.Window.Widget);
		window.ShowAll ();
		RunPendingEvents ();
		Console.WriteLine ("Opened " + view.ContentName + " in a designer session for API level " + view.Session.AndroidTarget.ApiLevel + "; layout " + IdeApp.Workbench.CurrentLayout);

		// Single throws unless exactly one tree view named designerSurface is among the view's
		// widgets. Moving the cursor to path [1] selects that row.
		var surface = Descendants (view.Control).OfType<Gtk.TreeView> ().Single (t => t.Name == "designerSurface");
		surface.SetCursor (new Gtk.TreePath (new [] { 1 }), null, false);
		Console.WriteLine ("Selected " + ((Xamarin.Designer.DesignerItem)view.GetActiveComponent ()).Name + ": copy " + view.EnableCopy + ", delete " + view.EnableDelete + ", undo " + view.EnableUndo);
		// Copy has to run before Delete so that the clipboard still holds the item. Undo then
		// restores it, and Paste adds the copy.
		view.Copy ();
		view.Delete ();
		Console.WriteLine ("Copied and deleted it: dirty " + view.IsDirty + ", undo " + view.EnableUndo);
		view.Undo ();
		Console.WriteLine ("Undone: redo " + view.EnableRedo);
		view.Paste ();
		view.ZoomIn ();
		Console.WriteLine ("Pasted it into the layout's root and zoomed in: zoom reset " + view.EnableZoomReset);
		Console.WriteLine ("Toolbox: " + string.Join (", ", view.GetDynamicItems (view).Select (i => i.Name + " (" + i.Category + ")")));
		view.Save ();
		// Counts the <Button tags in the saved file to show what the edits left on disk.
		Console.WriteLine ("Saved: dirty " + view.IsDirty + "; the file now holds " + System.Text.RegularExpressions.Regex.Matches (File.ReadAllText (layout), "<Button").Count + " buttons");

		// A second file with the same name under layout-land; the comparison prints whether
		// OpenDocument hands back the document already open.
		var variant = project.BaseDirectory.Combine ("Resources", "layout-land", "main.axml");
		Directory.CreateDirectory (variant.ParentDirectory);
		File.WriteAllText (variant, Layout);
		Console.WriteLine ("Opening layout-land/main.axml reuses the view: " + (IdeApp.Workbench.OpenDocument (variant, project, display) == document));

		// With a positive value, the Gtk main loop runs until the timeout quits it, and returning
		// false stops the timeout from repeating. With 0, the document closes at once.
		if (seconds > 0) {
			GLib.Timeout.Add ((uint)seconds * 1000, () => { Gtk.Application.Quit (); return false; });
			Gtk.Application.Run ();
		}
		IdeApp.Workbench.CloseDocument (document);
		Console.WriteLine ("Closed it: layout " + IdeApp.Workbench.CurrentLayout);
	}

	/// <summary>
	/// Updates a command, and runs it when it is visible and enabled, as the IDE's command system does;
	/// a device chooser that it opens is answered with the device in the given row.
	/// </summary>
	static bool Run (string label, string handlerName, int row)
	{
		// Handler types live in the MonoDevelop.MonoDroid namespace, so callers pass only the
		// short name.
		var handler = Create<CommandHandler> ("MonoDevelop.MonoDroid." + handlerName);
		var info = handler.UpdateCommand ();
		Console.WriteLine (label + ": visible " + info.Visible + ", enabled " + info.Enabled);
		// A hidden or disabled command is not run, and false tells the caller to skip its
		// follow-up line.
		if (!info.Visible || !info.Enabled)
			return false;
		// The answer is scheduled before RunCommand because the command may wait in the chooser
		// until it closes.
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
		// Polls every 200 ms: returning true keeps the timeout until a visible chooser exists, and
		// false removes it after one answer.
		GLib.Timeout.Add (200, () => {
			var dialog = Gtk.Window.ListToplevels ().OfType<Gtk.Dialog> ().FirstOrDefault (d => d.Name == "DeviceChooserDialog" && d.Visible);
			if (dialog == null)
				return true;
			// Relies on the dialog holding one tree view and one button named okButton, as
			// DeviceChooserDialog builds it.
			var list = Descendants (dialog).OfType<Gtk.TreeView> ().Single ();
			list.SetCursor (new Gtk.TreePath (new [] { row }), null, false);
			// The row is selected first because the dialog enables OK and reads Device from that
			// selection.
			Descendants (dialog).OfType<Gtk.Button> ().Single (b => b.Name == "okButton").Click ();
			return false;
		});
	}

	/// <summary>
	/// Walks the widget tree depth first, yielding each widget before its children; only containers
	/// are descended into.
	/// </summary>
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
		// Drains pending Gtk events 100 times with 10 ms pauses, about a second in all, so that
		// events queued by earlier steps and short timeouts are handled before the next step reads
		// the widgets.
		for (int i = 0; i < 100; i++) {
			while (Gtk.Application.EventsPending ())
				Gtk.Application.RunIteration ();
			System.Threading.Thread.Sleep (10);
		}
	}
}
