// Does the IDE's part for the app project wizard add-in of folder 004, and no more: creates the wizard
// for a new solution, shows its page in a window, types the app name into the page as a user would,
// and prints the wizard's parameters; then prints the raw-file template's file name.
// Usage: FormsWizard.exe <app name> [seconds to keep the window open; until closed when left out]
using System;
using System.IO;
using System.Linq;
using XamarinStudio.Forms;

static class Program
{
	static void Main (string[] args)
	{
		string appName = args.Length > 0 ? args [0] : "My App";
		Gtk.Application.Init ();

		var wizard = new XamarinFormsProjectTemplateWizard ();
		wizard.Parameters ["CreateSolution"] = "True";
		var page = wizard.GetPage (0);
		var widget = page.GetNativeWidget<Gtk.Widget> ();

		var window = new Gtk.Window (page.Title);
		window.Add (widget);
		window.ShowAll ();
		window.DeleteEvent += delegate { Gtk.Application.Quit (); };

		// Focus goes to the app name field, where the name is typed.
		widget.GrabFocus ();
		var field = (Gtk.Entry)window.Focus;
		foreach (char c in appName) {
			int position = field.Text.Length;
			field.InsertText (c.ToString (), ref position);
		}

		Console.WriteLine ("Typed \"" + appName + "\" into " + field.Name);
		foreach (var parameter in wizard.Parameters.OrderBy (p => p.Key))
			Console.WriteLine ("  " + parameter.Key + " = " + parameter.Value);
		Console.WriteLine ("Next enabled: " + page.CanMoveToNextPage);

		var template = new RawFileNoExtensionDescriptionTemplate { Name = "${Name}.txt" };
		Console.WriteLine ("Raw-file template file name: " + template.GetFileName (null, null, "C#", Path.Combine ("Project", "Assets"), appName));

		if (args.Length > 1)
			GLib.Timeout.Add (uint.Parse (args [1]) * 1000, () => { Gtk.Application.Quit (); return false; });
		Gtk.Application.Run ();
	}
}
