/*
 * Tests the Android layout designer as the workbench opens layout files through
 * AndroidDesignerDisplayBinding. The tests cover which files the binding accepts and how the views
 * of one app share a single designer project. They also cover editing, saving, switching to the
 * source view, the edit and zoom commands, the property, outline and toolbox pads, and file-change
 * notifications. The constructor starts the Gtk host, creates an app with
 * Resources/layout/main.axml and a manifest. Dispose closes every open document, destroys the
 * windows the tests made and disposes the setup. Open puts each new document's widget into a shown
 * window and runs pending events before a test drives the view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MonoDevelop.Core;
using MonoDevelop.DesignerSupport;
using MonoDevelop.DesignerSupport.Toolbox;
using MonoDevelop.Ide;
using MonoDevelop.Ide.Commands;
using MonoDevelop.Ide.Gui;
using MonoDevelop.Ide.Gui.Components;
using MonoDevelop.MonoDroid;
using MonoDevelop.MonoDroid.Gui;
using MonoDevelop.Projects;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The layout designer's view, pads and display binding, as the IDE opens and drives them.
	/// </summary>
	public class AndroidDesignerTests : IDisposable
	{
		/// <summary>
		/// A root with two children. Select indices 0, 1 and 2 are LinearLayout, Button and
		/// EditText, the order the outline lists them in.
		/// </summary>
		const string Layout = "<LinearLayout xmlns:android=\"http://schemas.android.com/apk/res/android\"><Button android:text=\"Hello\" /><EditText /></LinearLayout>";
		readonly AndroidSetup setup = new AndroidSetup ();
		readonly AndroidDesignerDisplayBinding display = new AndroidDesignerDisplayBinding ();
		readonly MonoDroidProject app;
		/// <summary>
		/// Windows made by Open for widgets that had no parent. They are destroyed in Dispose.
		/// </summary>
		readonly List<Gtk.Window> windows = new List<Gtk.Window> ();

		public AndroidDesignerTests ()
		{
			GtkHost.Start ();
			app = setup.CreateApp ();
			WriteLayout ("layout", "main.axml");
			// The manifest's folder must exist before WriteManifest writes into it. The file-sync
			// test rewrites the manifest later with a second label.
			Directory.CreateDirectory (app.AndroidManifest.ParentDirectory);
			WriteManifest ("First Label");
		}

		public void Dispose ()
		{
			foreach (var document in IdeApp.Workbench.Documents.ToList ())
				IdeApp.Workbench.CloseDocument (document);
			foreach (var window in windows)
				window.Destroy ();
			setup.Dispose ();
		}

		/// <summary>
		/// Writes Layout to Resources/folder/name under the given project, or under app when none
		/// is given. It creates the folder first and returns the path.
		/// </summary>
		FilePath WriteLayout (string folder, string name, MonoDroidProject project = null)
		{
			var file = (project ?? app).BaseDirectory.Combine ("Resources", folder, name);
			Directory.CreateDirectory (file.ParentDirectory);
			File.WriteAllText (file, Layout);
			return file;
		}

		void WriteManifest (string label)
		{
			File.WriteAllText (app.AndroidManifest, "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\"><application android:label=\"" + label + "\" android:icon=\"@drawable/icon\" /></manifest>");
		}

		Document Open (FilePath file)
		{
			var document = IdeApp.Workbench.OpenDocument (file, app, display);
			// Only a parentless widget gets a new window. A reused document's widget already sits
			// in one, so adding it again is skipped.
			if (document.Window.Widget.Parent == null) {
				var window = new Gtk.Window ("Designer");
				window.Add (document.Window.Widget);
				window.ShowAll ();
				windows.Add (window);
			}
			GtkHost.RunPendingEvents ();
			return document;
		}

		static AndroidDesignerView View (Document document)
		{
			return document.GetContent<AndroidDesignerView> ();
		}

		static void Select (AndroidDesignerView view, int element)
		{
			// Picks an element by moving the cursor of the TreeView named designerSurface to the
			// row at that index. Single fails the test unless exactly one such view exists.
			GtkHost.Descendants (view.Control).OfType<Gtk.TreeView> ().Single (t => t.Name == "designerSurface").SetCursor (new Gtk.TreePath (new [] { element }), null, false);
		}

		Xamarin.AndroidDesigner.DesignerProject DesignerProject {
			// The designer project is kept in the app's ExtendedProperties under the
			// AndroidProjectWrapper type. Reading it after each open shows whether it is shared.
			get { return ((AndroidProjectWrapper)app.ExtendedProperties [typeof (AndroidProjectWrapper)]).DesignerProject; }
		}

		[Fact]
		public void DisplayBindingTakesLayoutsUnderTheResourcePrefixes ()
		{
			// Accepted: .axml or .xml files in a Resources folder whose name starts with layout,
			// in any letter case, inside the given project. Rejected: other folders, other
			// extensions, another app's file and a plain DotNetProject.
			Func<string, bool> handles = path => display.CanHandle (app.BaseDirectory.Combine (path), null, app);
			Assert.True (handles ("Resources/layout/main.axml"));
			Assert.True (handles ("Resources/layout-land/main.xml"));
			Assert.True (handles ("Resources/Layout-v14/main.axml"));
			Assert.False (handles ("Resources/values/strings.xml"));
			Assert.False (handles ("Resources/layout/main.txt"));
			Assert.False (handles ("Assets/layout/main.axml"));
			var other = setup.CreateApp ("Other");
			Assert.False (display.CanHandle (other.BaseDirectory.Combine ("Resources", "layout", "main.axml"), null, app));
			Assert.False (display.CanHandle (app.BaseDirectory.Combine ("Resources", "layout", "main.axml"), null, new DotNetProject ()));
		}

		[Fact]
		public void OpeningLayoutsSharesTheProjectsDesignerAndSwitchesTheWorkbenchLayout ()
		{
			var first = View (Open (app.BaseDirectory.Combine ("Resources", "layout", "main.axml")));
			Assert.Equal (app.BaseDirectory.Combine ("Resources", "layout", "main.axml").ToString (), first.Session.FileName);
			// The default MonoAndroid v5.0 target gives API level 21. After v4.4 is set and the
			// project saved, the open session reads 19.
			Assert.Equal (21, first.Session.AndroidTarget.ApiLevel);
			Assert.Equal ("Visual Design", IdeApp.Workbench.CurrentLayout);
			var designerProject = DesignerProject;

			var second = View (Open (WriteLayout ("layout", "second.axml")));
			// Each file gets its own view, yet both share one designer project, which holds the
			// label from the manifest.
			Assert.NotSame (first, second);
			Assert.Same (designerProject, DesignerProject);
			Assert.Equal ("First Label", designerProject.ApplicationLabel);

			app.TargetFramework = new TargetFramework (new TargetFrameworkMoniker ("MonoAndroid", "v4.4"));
			app.Save ();
			Assert.Equal (19, first.Session.AndroidTarget.ApiLevel);

			// Clearing the active document puts the workbench back to the Default layout.
			IdeApp.Workbench.ActiveDocument = null;
			Assert.Equal ("Default", IdeApp.Workbench.CurrentLayout);
		}

		[Fact]
		public void EditsMarkTheViewDirtyAndSaveWritesThroughTheSession ()
		{
			var file = app.BaseDirectory.Combine ("Resources", "layout", "main.axml");
			var document = Open (file);
			var view = View (document);
			// Element 1 is the Button. Deleting it dirties the view, and saving writes the file
			// without it and clears the flag.
			Select (view, 1);
			view.Delete ();
			Assert.True (view.IsDirty);
			view.Save ();
			Assert.False (view.IsDirty);
			Assert.DoesNotContain ("Button", File.ReadAllText (file));

			// View 1 is the source editor and shows the edited layout. Text set there is what the
			// next save of the designer view writes, unchanged.
			document.Window.SwitchView (1);
			var source = (LayoutSourceEditorView)document.Window.Views [1];
			Assert.True (source.IsSelected);
			Assert.Contains ("EditText", source.Text);
			source.Text = "<LinearLayout><TextView /></LinearLayout>";
			view.Save ();
			Assert.Equal ("<LinearLayout><TextView /></LinearLayout>", File.ReadAllText (file));
		}

		[Fact]
		public void AnotherVariantOfTheSameLayoutReusesTheView ()
		{
			var document = Open (app.BaseDirectory.Combine ("Resources", "layout", "main.axml"));
			var view = View (document);
			// A view refuses the same name in a values folder, another name in a layout folder,
			// and the same name in another project.
			Assert.False (view.CanReuseView (WriteLayout ("values", "main.axml")));
			Assert.False (view.CanReuseView (WriteLayout ("layout", "other.axml")));
			Assert.False (view.CanReuseView (WriteLayout ("layout-land", "main.axml", setup.CreateApp ("Other"))));

			var variant = WriteLayout ("layout-land", "main.axml");
			document.Window.SwitchView (1);
			// Opening the variant returns the same document, switches it back to view 0 and points
			// the session at the variant's path.
			Assert.Same (document, Open (variant));
			Assert.Equal (0, document.Window.ActiveView);
			Assert.Equal (variant.ToString (), view.Session.FileName);
		}

		[Fact]
		public void DesignerCommandsRunThroughTheDesigner ()
		{
			var view = View (Open (app.BaseDirectory.Combine ("Resources", "layout", "main.axml")));
			// With nothing selected, no edit command is enabled. Selecting the root enables copy
			// but not cut or delete.
			Assert.False (view.EnableCopy || view.EnableDelete || view.EnableUndo || view.EnableRedo);
			Select (view, 0);
			Assert.True (view.EnableCopy);
			Assert.False (view.EnableDelete || view.EnableCut);

			Select (view, 1);
			view.Cut ();
			Assert.DoesNotContain ("Button", view.Session.Text);
			Assert.True (view.EnablePaste && view.EnableUndo);
			view.Paste ();
			Assert.Contains ("<Button android:text=\"Hello\"", view.Session.Text);
			// Two undos revert the paste and then the cut, giving back the original text. One redo
			// reapplies the cut.
			view.Undo ();
			view.Undo ();
			Assert.Equal (Layout, view.Session.Text);
			view.Redo ();
			Assert.DoesNotContain ("Button", view.Session.Text);

			Assert.False (view.EnableZoomReset);
			// Two zoom-ins disable zoom-in and enable reset. After the reset, two zoom-outs
			// disable zoom-out.
			view.ZoomIn ();
			view.ZoomIn ();
			Assert.False (view.EnableZoomIn);
			Assert.True (view.EnableZoomReset);
			view.ZoomReset ();
			view.ZoomOut ();
			view.ZoomOut ();
			Assert.False (view.EnableZoomOut);
		}

		/// <summary>
		/// Hands out one toolbar for every position, so a test can count what a pad customizer adds
		/// to it.
		/// </summary>
		class PadWindow : IPadWindow
		{
			public readonly DockItemToolbar Toolbar = new DockItemToolbar ();

			public DockItemToolbar GetToolbar (Gtk.PositionType position)
			{
				return Toolbar;
			}
		}

		[Fact]
		public void PadsShowTheOutlineAndPropertiesAndTheOutlineEditsItsSelection ()
		{
			var view = View (Open (app.BaseDirectory.Combine ("Resources", "layout", "main.axml")));
			Select (view, 1);
			var properties = view.GetCustomPropertyWidget ();
			Assert.Contains ("android:text = Hello", string.Join ("\n", GtkHost.Descendants (properties).OfType<Gtk.Label> ().Select (l => l.Text)));
			var padWindow = new PadWindow ();
			((IPropertyPadCustomizer)view).Customize (padWindow, new MonoDevelop.Components.PropertyGrid.PropertyGrid ());
			// Customizing the property pad puts three children in the toolbar.
			Assert.Equal (3, padWindow.Toolbar.Box.Children.Length);

			var outline = view.GetOutlineWidget ();
			Func<string> outlineText = () => string.Join ("\n", GtkHost.Descendants (outline).OfType<Gtk.Label> ().Select (l => l.Text));
			Assert.Equal ("LinearLayout\nButton\nEditText", outlineText ());
			// Delete runs through the command service with the outline as target. It removes the
			// Button still selected from Select, and afterwards the command is disabled.
			Assert.True (IdeApp.CommandService.UpdateCommand (outline, EditCommands.Delete).Enabled);
			Assert.True (IdeApp.CommandService.RunCommand (outline, EditCommands.Delete));
			Assert.Equal ("LinearLayout\nEditText", outlineText ());
			Assert.False (IdeApp.CommandService.UpdateCommand (outline, EditCommands.Delete).Enabled);

			// Releasing the outline widget leaves it with no labels.
			view.ReleaseOutlineWidget ();
			Assert.Equal ("", outlineText ());
		}

		/// <summary>
		/// Records the priority given to each category and the editing flag the view sets.
		/// </summary>
		class ToolboxConfiguration : IToolboxConfiguration
		{
			public readonly Dictionary<string, int> Priorities = new Dictionary<string, int> ();
			public bool AllowEditingComponents { get; set; } = true;

			public void SetCategoryPriority (string category, int priority)
			{
				Priorities [category] = priority;
			}
		}

		[Fact]
		public void ToolboxListsTheTargetsViewsWithTheCategoriesPriorities ()
		{
			var view = View (Open (app.BaseDirectory.Combine ("Resources", "layout", "main.axml")));
			// The target's views come in as toolbox items, and each passes the view's filter while
			// a bare ItemToolboxNode does not. Exactly one drag target is offered.
			var items = view.GetDynamicItems (view).ToList ();
			Assert.Equal (new [] { "LinearLayout", "Button", "EditText", "Toolbar" }, items.Select (i => i.Name));
			Assert.Equal ("Widgets", items [1].Category);
			Assert.True (items.All (view.CustomFilterSupports));
			Assert.False (view.CustomFilterSupports (new ItemToolboxNode ()));
			Assert.Single (view.DragTargets);

			var config = new ToolboxConfiguration ();
			((IToolboxCustomizer)view).Customize (new PadWindow (), config);
			Assert.False (config.AllowEditingComponents);
			// Customizing turns off component editing and ranks Layouts 3, Widgets 2 and Text
			// Fields 1.
			Assert.Equal (new Dictionary<string, int> { { "Layouts", 3 }, { "Widgets", 2 }, { "Text Fields", 1 } }, config.Priorities);
		}

		[Fact]
		public void DesignerStaysInStepWithTheProjectsFiles ()
		{
			Open (app.BaseDirectory.Combine ("Resources", "layout", "main.axml"));
			var designer = DesignerProject;
			var strings = app.BaseDirectory.Combine ("Resources", "values", "strings.xml");
			// Only the resource file reaches the designer, as Modified and then Added, in the
			// order notified. The .cs file is not recorded.
			FileService.NotifyFilesChanged (new [] { strings, app.BaseDirectory.Combine ("MainActivity.cs") });
			FileService.NotifyFilesCreated (new [] { strings });
			Assert.Equal (new [] { Tuple.Create ((string)strings, Xamarin.AndroidDesigner.PathChange.Modified), Tuple.Create ((string)strings, Xamarin.AndroidDesigner.PathChange.Added) }, designer.FileChanges);

			WriteManifest ("Second Label");
			// The write time is set five seconds ahead before the change is notified, and the
			// designer then reports the new label.
			File.SetLastWriteTime (app.AndroidManifest, DateTime.Now.AddSeconds (5));
			FileService.NotifyFilesChanged (new [] { app.AndroidManifest });
			Assert.Equal ("Second Label", designer.ApplicationLabel);

			int saves = app.SaveCount;
			designer.AddResourceFile ("drawable/icon.xml", "<shape />");
			// Adding the same resource twice keeps a single project file with build action
			// AndroidResource, yet saves the project each time. Removing it empties Files and
			// records a Removed change for its path.
			designer.AddResourceFile ("drawable/icon.xml", "<shape />");
			var icon = Assert.Single (app.Files);
			Assert.Equal ("AndroidResource", icon.BuildAction);
			Assert.Equal (saves + 2, app.SaveCount);
			designer.RemoveResourceFile ("drawable/icon.xml");
			Assert.Empty (app.Files);
			Assert.Equal (Tuple.Create ((string)icon.FilePath, Xamarin.AndroidDesigner.PathChange.Removed), designer.FileChanges.Last ());
		}
	}
}
