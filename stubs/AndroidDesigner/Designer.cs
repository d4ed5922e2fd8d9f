// Stand-in for the Android layout designer, a renderer that is not here. Plain: it renders nothing (its
// widgets show the layout's text and outline); its session reads and writes the layout file for real,
// and its edits (delete, cut, copy, paste, undo, redo) work on the layout's XML. The rest keeps the
// plain state that the add-in reads: targets, components, zoom, notices of project files, app info.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using MonoDevelop.Core;

namespace Xamarin.Designer
{
	/// <summary>
	/// An element of the layout on the design surface.
	/// </summary>
	public class DesignerItem
	{
		internal DesignerItem (int index, string name)
		{
			Index = index;
			Name = name;
		}

		/// <summary>
		/// The element's place in the layout, in document order.
		/// </summary>
		public int Index { get; private set; }

		public string Name { get; private set; }
	}

	public static class DesignerService
	{
		public static Xwt.Toolkit NativeToolkit { get; set; }
	}

	/// <summary>
	/// What a drag from the toolbox carries: the view to create.
	/// </summary>
	[Serializable]
	public class DesignerDragData
	{
		public DesignerDragData (string viewName)
		{
			ViewName = viewName;
		}

		public string ViewName { get; private set; }

		public override string ToString ()
		{
			return ViewName;
		}
	}
}

namespace Xamarin.AndroidDesigner
{
	using Xamarin.Designer;

	public interface IIdeProject
	{
		void OnFilesAdded (IEnumerable<string> files);
		void OnFilesRemoved (IEnumerable<string> files);
		void OnFilesModified (IEnumerable<string> files);
		bool IsProjectFile (string file);
		string GetConfigValue (string key, string defaultValue);
		void SetConfigValue (string key, string value);
		void ReportError (string message, Exception ex);
	}

	public enum PathChange
	{
		Added,
		Removed,
		Modified,
	}

	public static class AndroidDesignerService
	{
		static readonly AndroidTarget[] targets = {
			new AndroidTarget (19, "v4.4"), new AndroidTarget (21, "v5.0"), new AndroidTarget (23, "v6.0"),
		};

		public static string SdkPath { get; private set; }

		public static void Initialize (string sdkPath, string jdkPath, FilePath configDirectory)
		{
			SdkPath = sdkPath;
		}

		public static bool SdkIsValid {
			get { return !string.IsNullOrEmpty (SdkPath) && Directory.Exists (SdkPath); }
		}

		public static void Shutdown ()
		{
		}

		public static DesignerProject LoadProject (IIdeProject ideProject, FilePath resourcesDirectory)
		{
			return new DesignerProject (ideProject, resourcesDirectory);
		}

		/// <summary>
		/// The newest target not above the framework version, else the oldest one.
		/// </summary>
		public static AndroidTarget FindBestTarget (string frameworkVersion)
		{
			var version = new Version (frameworkVersion.TrimStart ('v'));
			return targets.LastOrDefault (t => t.Version <= version) ?? targets [0];
		}
	}

	public class AndroidTarget
	{
		internal AndroidTarget (int apiLevel, string version)
		{
			ApiLevel = apiLevel;
			Version = new Version (version.TrimStart ('v'));
		}

		public int ApiLevel { get; private set; }
		public Version Version { get; private set; }

		public string[] WidgetCategories {
			get { return new [] { "Layouts", "Widgets", "Text Fields" }; }
		}

		public IEnumerable<AndroidComponent> GetComponents ()
		{
			yield return new AndroidComponent ("Android", new [] {
				new ClassDescriptorView ("LinearLayout", "Layouts", "A layout that arranges its children in a row or column."),
				new ClassDescriptorView ("Button", "Widgets", "A push button."),
				new ClassDescriptorView ("EditText", "Text Fields", "An editable text field."),
			});
			if (ApiLevel >= 21)
				yield return new AndroidComponent ("Android " + ApiLevel, new [] { new ClassDescriptorView ("Toolbar", "Widgets", "An app bar.") });
		}
	}

	public class AndroidComponent
	{
		internal AndroidComponent (string name, IEnumerable<ClassDescriptorView> views)
		{
			Name = name;
			Views = views.ToList ();
		}

		public string Name { get; private set; }
		public IEnumerable<ClassDescriptorView> Views { get; private set; }
	}

	public class ClassDescriptor
	{
		public string Category { get; internal set; }
		public string Description { get; internal set; }
	}

	public class ClassDescriptorView
	{
		internal ClassDescriptorView (string name, string category, string description)
		{
			Name = name;
			ClassDescriptor = new ClassDescriptor { Category = category, Description = description };
		}

		public string Name { get; private set; }
		public ClassDescriptor ClassDescriptor { get; private set; }

		public Xwt.Drawing.Image Icon {
			get { return MonoDevelop.Ide.ImageService.GetIcon ("android-" + Name); }
		}

		public DesignerDragData GetDragData ()
		{
			return new DesignerDragData (Name);
		}

		public Xwt.Drawing.Image GetDragImage (AndroidDesignerSession session)
		{
			return Icon;
		}
	}

	/// <summary>
	/// The designer's side of a project: its resources folder, its sessions, the notices of changed
	/// project files it got, and the app's label and icon.
	/// </summary>
	public class DesignerProject : IDisposable
	{
		readonly List<Tuple<string, PathChange>> fileChanges = new List<Tuple<string, PathChange>> ();

		internal DesignerProject (IIdeProject ideProject, FilePath resourcesDirectory)
		{
			IdeProject = ideProject;
			ResourcesDir = resourcesDirectory;
		}

		public IIdeProject IdeProject { get; private set; }
		public FilePath ResourcesDir { get; private set; }
		public string ApplicationLabel { get; private set; }
		public string ApplicationIcon { get; private set; }

		public IList<Tuple<string, PathChange>> FileChanges {
			get { return fileChanges.AsReadOnly (); }
		}

		public AndroidDesignerSession CreateSession ()
		{
			return new AndroidDesignerSession (this);
		}

		public void NotifyProjectFileChange (IEnumerable<string> files, PathChange change)
		{
			fileChanges.AddRange (files.Select (f => Tuple.Create (f, change)));
		}

		public void SetApplicationInfo (string label, string icon)
		{
			ApplicationLabel = label;
			ApplicationIcon = icon;
		}

		/// <summary>
		/// The designer writes a new resource file (such as a layout made from another one) and tells the IDE.
		/// </summary>
		public void AddResourceFile (string relativePath, string contents)
		{
			var path = ResourcesDir.Combine (relativePath);
			Directory.CreateDirectory (Path.GetDirectoryName (path));
			File.WriteAllText (path, contents);
			IdeProject.OnFilesAdded (new [] { (string)path });
		}

		/// <summary>
		/// The designer deletes a resource file and tells the IDE.
		/// </summary>
		public void RemoveResourceFile (string relativePath)
		{
			var path = ResourcesDir.Combine (relativePath);
			File.Delete (path);
			IdeProject.OnFilesRemoved (new [] { (string)path });
		}

		public void Dispose ()
		{
		}
	}

	/// <summary>
	/// One open layout: its text, read from and written to its file, with the undo history of its edits.
	/// </summary>
	public class AndroidDesignerSession : IDisposable
	{
		readonly DesignerProject project;
		readonly Stack<string> undo = new Stack<string> ();
		readonly Stack<string> redo = new Stack<string> ();
		string text;
		bool isModified;

		internal AndroidDesignerSession (DesignerProject project)
		{
			this.project = project;
		}

		public AndroidTarget AndroidTarget { get; set; }
		public string FileName { get; private set; }

		public event EventHandler ModifiedChanged;
		internal event EventHandler TextChanged;

		public bool IsModified {
			get { return isModified; }
			private set {
				isModified = value;
				ModifiedChanged?.Invoke (this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The layout's XML. Setting it is an edit, which can be undone.
		/// </summary>
		public string Text {
			get { return text; }
			set {
				if (value == text)
					return;
				undo.Push (text);
				redo.Clear ();
				SetText (value, true);
			}
		}

		void SetText (string value, bool modified)
		{
			text = value;
			TextChanged?.Invoke (this, EventArgs.Empty);
			if (modified)
				IsModified = true;
		}

		public void LoadFile (string fileName)
		{
			FileName = fileName;
			undo.Clear ();
			redo.Clear ();
			SetText (File.ReadAllText (fileName), false);
		}

		public void SaveAll ()
		{
			File.WriteAllText (FileName, text);
			IsModified = false;
			project.IdeProject.OnFilesModified (new [] { FileName });
		}

		internal bool CanUndo {
			get { return undo.Count > 0; }
		}

		internal bool CanRedo {
			get { return redo.Count > 0; }
		}

		internal void Undo ()
		{
			redo.Push (text);
			SetText (undo.Pop (), true);
		}

		internal void Redo ()
		{
			undo.Push (text);
			SetText (redo.Pop (), true);
		}

		internal XmlDocument Parse ()
		{
			var doc = new XmlDocument ();
			doc.LoadXml (text);
			return doc;
		}

		internal static List<XmlElement> Elements (XmlDocument doc)
		{
			return doc.SelectNodes ("//*").Cast<XmlElement> ().ToList ();
		}

		public void Dispose ()
		{
		}
	}

	/// <summary>
	/// The design surface: the layout's elements.
	/// </summary>
	public class DesignerSurface
	{
		readonly AndroidDesignerSession session;

		internal DesignerSurface (AndroidDesignerSession session)
		{
			this.session = session;
		}

		public IList<DesignerItem> Items {
			get {
				return AndroidDesignerSession.Elements (session.Parse ()).Select ((e, i) => new DesignerItem (i, e.Name)).ToList ();
			}
		}
	}

	/// <summary>
	/// The designer: lists the layout's elements in place of a rendering, where the user selects one, and
	/// edits the layout through its selection, undo and redo, clipboard and zoom.
	/// </summary>
	public class DesignerWidget : Xwt.Widget
	{
		static string clipboard;
		AndroidDesignerSession session;
		readonly Gtk.ListStore elements = new Gtk.ListStore (typeof (string));
		readonly Gtk.TreeView rendering;

		public DesignerWidget () : base (new Gtk.ScrolledWindow ())
		{
			rendering = new Gtk.TreeView (elements) { Name = "designerSurface", HeadersVisible = false };
			rendering.AppendColumn ("Element", new Gtk.CellRendererText (), "text", 0);
			rendering.Selection.Changed += delegate {
				Gtk.TreeIter iter;
				SelectedItem = rendering.Selection.GetSelected (out iter) ? DesignerSurface.Items [elements.GetPath (iter).Indices [0]] : null;
			};
			((Gtk.ScrolledWindow)Xwt.Toolkit.CurrentEngine.GetNativeWidget (this)).Add (rendering);
		}

		public event EventHandler PropertyPadActivated;
		public event EventHandler DocumentOutlinePadActivated;

		public AndroidDesignerSession Session {
			get { return session; }
			set {
				session = value;
				session.TextChanged += delegate { Refresh (); };
				Refresh ();
			}
		}

		public DesignerSurface DesignerSurface {
			get { return new DesignerSurface (session); }
		}

		public DesignerItem SelectedItem { get; private set; }

		public double Zoom { get; private set; } = 1;

		void Refresh ()
		{
			elements.Clear ();
			try {
				foreach (var element in AndroidDesignerSession.Elements (session.Parse ()))
					elements.AppendValues (new string (' ', 2 * (element.SelectNodes ("ancestor::*").Count)) + element.Name);
			} catch (XmlException) {
				// Text that is not XML yet, while it is being edited, shows no elements.
			}
		}

		public void SetLayoutSelection (string fileName)
		{
			session.LoadFile (fileName);
		}

		/// <summary>
		/// What the designer's own toolbar holds.
		/// </summary>
		public Xwt.Widget ExtractToolbar ()
		{
			return new Xwt.Widget (new Gtk.Label ("Zoom"));
		}

		/// <summary>
		/// The user double-clicks an element: the designer asks for its properties.
		/// </summary>
		public void ActivatePropertyPad ()
		{
			PropertyPadActivated?.Invoke (this, EventArgs.Empty);
		}

		/// <summary>
		/// The user asks the designer for the layout's outline.
		/// </summary>
		public void ActivateDocumentOutlinePad ()
		{
			DocumentOutlinePadActivated?.Invoke (this, EventArgs.Empty);
		}

		public bool CanUndo () { return session.CanUndo; }
		public bool CanRedo () { return session.CanRedo; }
		public void Undo () { session.Undo (); }
		public void Redo () { session.Redo (); }

		XmlElement Selected (XmlDocument doc)
		{
			return SelectedItem == null ? null : AndroidDesignerSession.Elements (doc).ElementAtOrDefault (SelectedItem.Index);
		}

		public bool CanCopySelection ()
		{
			return SelectedItem != null;
		}

		public bool CanDeleteSelection ()
		{
			return SelectedItem != null && SelectedItem.Index > 0;
		}

		public bool CanCutSelection ()
		{
			return CanDeleteSelection ();
		}

		public bool CanPasteToSelection ()
		{
			return clipboard != null;
		}

		public void CopySelection ()
		{
			clipboard = Selected (session.Parse ()).OuterXml;
		}

		public void DeleteSelection ()
		{
			var doc = session.Parse ();
			var element = Selected (doc);
			element.ParentNode.RemoveChild (element);
			SelectedItem = null;
			session.Text = doc.OuterXml;
		}

		public void CutSelection ()
		{
			CopySelection ();
			DeleteSelection ();
		}

		/// <summary>
		/// Pastes into the selected element, or into the layout's root when nothing is selected.
		/// </summary>
		public void PasteToSelection ()
		{
			var doc = session.Parse ();
			var parent = Selected (doc) ?? doc.DocumentElement;
			var fragment = doc.CreateDocumentFragment ();
			fragment.InnerXml = clipboard;
			parent.AppendChild (fragment);
			session.Text = doc.OuterXml;
		}

		public bool CanZoomIn () { return Zoom < 4; }
		public bool CanZoomOut () { return Zoom > 0.25; }
		public bool CanZoomFull () { return Zoom != 1; }
		public void ZoomIn () { Zoom = Math.Min (4, Zoom * 2); }
		public void ZoomOut () { Zoom = Math.Max (0.25, Zoom / 2); }
		public void ZoomFull () { Zoom = 1; }
	}

	/// <summary>
	/// The layout's outline: its elements, one a line; the selection is the designer's.
	/// </summary>
	public class AndroidDesignerOutlinePanel : Xwt.Widget
	{
		readonly Gtk.Label outline;

		public AndroidDesignerOutlinePanel () : base (new Gtk.Label { Xalign = 0, Yalign = 0 })
		{
			outline = (Gtk.Label)Xwt.Toolkit.CurrentEngine.GetNativeWidget (this);
		}

		public DesignerWidget DesignerWidget { get; set; }

		public string OutlineText {
			get { return outline.Text; }
		}

		public void SetSource (DesignerSurface surface)
		{
			outline.Text = surface == null ? "" : string.Join ("\n", surface.Items.Select (i => i.Name));
		}

		public bool CanDeleteSelection () { return DesignerWidget != null && DesignerWidget.CanDeleteSelection (); }
		public bool CanCopySelection () { return DesignerWidget != null && DesignerWidget.CanCopySelection (); }
		public bool CanCutSelection () { return DesignerWidget != null && DesignerWidget.CanCutSelection (); }
		public bool CanPasteToSelection () { return DesignerWidget != null && DesignerWidget.CanPasteToSelection (); }
		public void DeleteSelection () { DesignerWidget.DeleteSelection (); SetSource (DesignerWidget.DesignerSurface); }
		public void CopySelection () { DesignerWidget.CopySelection (); }
		public void CutSelection () { DesignerWidget.CutSelection (); SetSource (DesignerWidget.DesignerSurface); }
		public void PasteToSelection () { DesignerWidget.PasteToSelection (); SetSource (DesignerWidget.DesignerSurface); }
	}

	/// <summary>
	/// The properties of the designer's selected element, one a line.
	/// </summary>
	public class AndroidDesignerPropertyPanel : Xwt.Widget
	{
		readonly Gtk.Label properties;

		public AndroidDesignerPropertyPanel () : base (new Gtk.Label { Xalign = 0, Yalign = 0 })
		{
			properties = (Gtk.Label)Xwt.Toolkit.CurrentEngine.GetNativeWidget (this);
		}

		public string PropertiesText {
			get { return properties.Text; }
		}

		public IEnumerable<Xwt.Widget> ExtractSectionButtons ()
		{
			return new [] { "Widget", "Style", "Layout" }.Select (name => new Xwt.Widget (new Gtk.Button (name) { Name = name + "SectionButton" })).ToList ();
		}

		public void SetSource (DesignerWidget designer)
		{
			if (designer == null || designer.SelectedItem == null) {
				properties.Text = "";
				return;
			}
			var doc = designer.Session.Parse ();
			var element = AndroidDesignerSession.Elements (doc) [designer.SelectedItem.Index];
			properties.Text = string.Join ("\n", element.Attributes.Cast<XmlAttribute> ().Select (a => a.Name + " = " + a.Value));
		}
	}
}
