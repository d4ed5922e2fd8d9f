/*
 * Hosts an Android layout designer as an IDE view content and connects a designer session and its
 * widget to the IDE's toolbox, property pad, outline pad, undo, clipboard and zoom commands. Load
 * sets up the shared designer service and fetches or creates a per-project designer project,
 * caching it on the IDE project. It then opens a session on the file and builds the designer
 * widget, and most later commands go to that widget. Setting the workbench window also attaches a
 * source editor view, whose text Save writes out before saving the session. IdeDesignerProject
 * passes file and setting changes from the designer back to the IDE project, and a static handler
 * switches the workbench to the "Visual Design" layout while a designer document is active.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Linq;

using Xwt;
using Xwt.Drawing;

using MonoDevelop.Core;
using MonoDevelop.Components;
using MonoDevelop.Projects;
using MonoDevelop.Ide;
using MonoDevelop.Ide.Gui;
using MonoDevelop.DesignerSupport;
using MonoDevelop.DesignerSupport.Toolbox;
using MonoDevelop.Ide.Gui.Content;
using MonoDevelop.Ide.TypeSystem;

using ICSharpCode.NRefactory.TypeSystem;

namespace MonoDevelop.MonoDroid.Gui
{	
	public class AndroidDesignerView: AbstractViewContent, ICustomPropertyPadProvider, IToolboxDynamicProvider, IToolboxConsumer, IUndoHandler, IOutlinedDocument, IClipboardHandler, IZoomable, IToolboxCustomizer, IPropertyPadCustomizer
	{
		Xamarin.AndroidDesigner.AndroidDesignerSession session;
		Xamarin.AndroidDesigner.DesignerWidget ds;
		LayoutSourceEditorView editorView;
		
		MonoDroidProject project;
			
		static bool designerServiceInitialized = false;
		
		/// <summary>
		/// Any assembly request whose name starts with "Xamarin.Designer," or "Xwt," resolves to
		/// the copy already loaded, so the designer libraries bind to the same types the IDE uses;
		/// returning null leaves other requests to other resolvers.
		/// </summary>
		static AndroidDesignerView ()
		{
			AppDomain.CurrentDomain.AssemblyResolve += (o, args) => {
				if (args.Name.StartsWith ("Xamarin.Designer,"))
					return typeof (Xamarin.Designer.DesignerItem).Assembly;
				if (args.Name.StartsWith ("Xwt,"))
					return typeof (Widget).Assembly;
				return null;
			};
			
			Xamarin.Designer.DesignerService.NativeToolkit = MonoDevelop.Ide.DesktopService.NativeToolkit;
		}
		
		public AndroidDesignerView ()
		{
		}
		
		public Xamarin.AndroidDesigner.AndroidDesignerSession Session {
			get {
				return session;
			}
		}
		
		/// <summary>
		/// Reuse requires the same file name, the same grandparent folder, and a new folder named
		/// "layout" or starting with "layout-". Example: with Resources/layout/main.axml open, a
		/// request for Resources/layout-land/main.axml matches on all three, so this view is reused
		/// and the designer switches to that variant.
		/// </summary>
		public override bool CanReuseView (string fileName)
		{
			var curFile = (FilePath)ContentName;
			var newFile = (FilePath)fileName;
			var differentFiles = curFile.FileName != newFile.FileName || curFile.ParentDirectory.ParentDirectory != newFile.ParentDirectory.ParentDirectory
				|| (newFile.ParentDirectory.FileName != "layout" && !newFile.ParentDirectory.FileName.StartsWith ("layout-"));
			
			if (!differentFiles) {
				
				//this might be a tab in a different workbench window, but that's OK
				WorkbenchWindow.SwitchView (0);
				
				ds.SetLayoutSelection (fileName);
				return true;
			}
			return false;
		}
		
		public override void Load (string fileName)
		{
			// This block runs again whenever the SDK is reported invalid, so a later valid SDK
			// path can take effect, but the exit and active-document hooks are added only on the
			// first pass.
			if (!designerServiceInitialized || !Xamarin.AndroidDesigner.AndroidDesignerService.SdkIsValid) {
				var sdkPath = Xamarin.AndroidTools.AndroidSdk.AndroidSdkPath;
				var jdkPath = Xamarin.AndroidTools.AndroidSdk.JavaSdkPath;
				
				Xamarin.AndroidDesigner.AndroidDesignerService.Initialize (sdkPath, jdkPath,
				                                                          UserProfile.Current.ConfigDir.Combine ("MonoForAndroid"));
				if (!designerServiceInitialized) {
					designerServiceInitialized = true;
					IdeApp.Exited += delegate {
						Xamarin.AndroidDesigner.AndroidDesignerService.Shutdown ();
					};
					IdeApp.Workbench.ActiveDocumentChanged += OnActiveDocumentChanged;
				}
			}
			
			// Load expects the file to belong to a MonoDroidProject, taken from the view's project
			// or from the workspace.
			project = (Project as MonoDroidProject) ?? IdeApp.Workspace.GetProjectContainingFile (fileName) as MonoDroidProject;
			var projectWrapper = (AndroidProjectWrapper) project.ExtendedProperties[typeof (AndroidProjectWrapper)];
			
			Xamarin.AndroidDesigner.DesignerProject designerProject;
			// The designer project is built once per IDE project and cached in ExtendedProperties
			// under the wrapper type, so all layout views of one project share it; each view still
			// creates its own session.
			if (projectWrapper == null) {
				var ideMapper = new IdeDesignerProject (project);
				designerProject = Xamarin.AndroidDesigner.AndroidDesignerService.LoadProject (ideMapper, project.BaseDirectory.Combine ("Resources"));
				projectWrapper = new AndroidProjectWrapper (project, designerProject);
				project.ExtendedProperties[typeof (AndroidProjectWrapper)] = projectWrapper;
			} else {
				designerProject = projectWrapper.DesignerProject;
			}
			
			session = designerProject.CreateSession ();
			
			// The target comes from the project's framework version; HandleProjectSaved recomputes
			// it after project saves.
			session.AndroidTarget = Xamarin.AndroidDesigner.AndroidDesignerService.FindBestTarget (project.TargetFramework.Id.Version);
			session.LoadFile (fileName);
			
			ds = new Xamarin.AndroidDesigner.DesignerWidget () {
				Session = session,
			};
			
			// Of these subscriptions, Dispose removes only the project.Saved handler.
			session.ModifiedChanged += HandleSessionModifiedChanged;
			project.Saved += HandleProjectSaved;
			ds.PropertyPadActivated += HandlePropertyPadActivated;
			ds.DocumentOutlinePadActivated += HandleDocumentOutlinePadActivated;
			
			// ContentName is set last; CanReuseView compares later requests against it.
			ContentName = fileName;
		}

		void HandleDocumentOutlinePadActivated (object sender, EventArgs e)
		{
			IdeApp.Workbench.Pads.DocumentOutlinePad.BringToFront (true);
		}

		void HandlePropertyPadActivated (object sender, EventArgs e)
		{
			IdeApp.Workbench.Pads.PropertyPad.BringToFront (true);
		}
		
		protected override void OnWorkbenchWindowChanged (EventArgs e)
		{
			base.OnWorkbenchWindowChanged (e);
			
			// Add the toolbar from the designer
			if (WorkbenchWindow != null) {
				// The designer's toolbar is extracted and embedded, as a native Gtk widget, into
				// the toolbar the window keeps for this view.
				Widget tb = ds.ExtractToolbar ();
				var dtb = WorkbenchWindow.GetToolbar ((IBaseViewContent) this);
				dtb.Add ((Gtk.Widget) Toolkit.CurrentEngine.GetNativeWidget (tb), true);
			}
		}

		void HandleProjectSaved (object sender, SolutionItemEventArgs e)
		{
			//update android target if necessary
			var newTarget = Xamarin.AndroidDesigner.AndroidDesignerService.FindBestTarget (project.TargetFramework.Id.Version);
			// The target is assigned only when the best match has changed.
			if (newTarget != session.AndroidTarget)
				session.AndroidTarget = newTarget;
		}
		
		/// <summary>
		/// Holds the layout that was active before switching to "Visual Design"; null means there
		/// is nothing to restore.
		/// </summary>
		static string lastLayout;
		static void OnActiveDocumentChanged (object s, EventArgs a)
		{
			// Trace: the user is in "Default" and activates a designer, so lastLayout becomes
			// "Default" and the layout switches. Activating a code file then restores "Default",
			// but only if "Visual Design" is still current, and lastLayout is cleared either way.
			if (IdeApp.Workbench.ActiveDocument == null || IdeApp.Workbench.ActiveDocument.GetContent<AndroidDesignerView> () == null) {
				if (lastLayout != null && IdeApp.Workbench.CurrentLayout == "Visual Design")
					IdeApp.Workbench.CurrentLayout = lastLayout;
				lastLayout = null;
			} else {
				if (IdeApp.Workbench.CurrentLayout != "Visual Design"){
					// If "Visual Design" was already current when the designer became active,
					// lastLayout stays null, so nothing is restored afterward.
					if (lastLayout == null) {
						lastLayout = IdeApp.Workbench.CurrentLayout;
						IdeApp.Workbench.CurrentLayout = "Visual Design";
					}
				}
			}
		}
		
		public override IWorkbenchWindow WorkbenchWindow {
			get {
				return base.WorkbenchWindow;
			}
			set {
				base.WorkbenchWindow = value;
				// Each non-null window gets a new LayoutSourceEditorView, attached as a second
				// view of the same document.
				if (value != null) {
					editorView = new LayoutSourceEditorView (this);
					WorkbenchWindow.AttachViewContent (editorView);
				}
			}
		}
		
		void HandleSessionModifiedChanged (object sender, EventArgs e)
		{
			// session is null after Dispose, so events arriving late are ignored.
			if (session != null)
				IsDirty = session.IsModified;
		}
		
		public override bool IsFile {
			get {
				return false;
			}
		}
		
		public override void Save ()
		{
			// When the source tab is selected, its text is written back and a checkpoint saved
			// before the session saves, so the text edits are included in SaveAll.
			if (editorView.IsSelected) {
				editorView.SaveContent ();
				editorView.SaveCheckpoint ();
			}
			
			session.SaveAll ();
			IsDirty = false;
		}

		/// <summary>
		/// fileName is ignored; the session saves to the files it already tracks.
		/// </summary>
		public override void Save (string fileName)
		{
			session.SaveAll ();
			IsDirty = false;
		}
		
		/// <summary>
		/// The session and widget are disposed after the base view; session is then set to null,
		/// which HandleSessionModifiedChanged checks.
		/// </summary>
		public override void Dispose ()
		{
			project.Saved -= HandleProjectSaved;
			base.Dispose ();
			session.Dispose ();
			ds.Dispose ();
			session = null;
		}
		
		/// <summary>
		/// Caches the container so the Gtk widget tree is built only once.
		/// </summary>
		Gtk.Widget ww;
		public override Gtk.Widget Control {
			get {
				if (ww != null)
					return ww;

				var box = new Gtk.VBox ();
				box.ShowAll ();

				var dsc = Toolkit.CurrentEngine.GetNativeWidget (ds);
				box.PackStart ((Gtk.Widget)dsc, true, true, 0);

				return ww = box;
			}
		}
		
		/// <summary>
		/// Both this and GetProvider return the widget's current selection, which the property pad
		/// shows.
		/// </summary>
		public object GetActiveComponent ()
		{
			return ds.SelectedItem;
		}

		public object GetProvider ()
		{
			return ds.SelectedItem;
		}

		public void OnEndEditing (object obj)
		{
		}
		
		public void OnChanged (object obj)
		{
		}
			
		#region IToolboxDynamicProvider implementation 
		public event EventHandler ItemsChanged;
		
		/// <summary>
		/// Yields one node per view of every component of the current target, lazily as the caller
		/// enumerates; it yields nothing when no target is set.
		/// </summary>
		public IEnumerable<ItemToolboxNode> GetDynamicItems (IToolboxConsumer consumer)
		{
			if (session.AndroidTarget != null) {
				AndroidWidgetToolboxNode n;
				foreach (var d in session.AndroidTarget.GetComponents ().SelectMany (c => c.Views )) {
					n = new AndroidWidgetToolboxNode ();
					n.Descriptor = d;
					n.Category = d.ClassDescriptor.Category;
					n.Name = d.Name;
					n.Description = d.ClassDescriptor.Description;
					n.Icon = d.Icon;
					yield return n;
				}
			}
		}
		
		public void ConsumeItem (ItemToolboxNode item)
		{
		}

		Xamarin.Designer.DesignerDragData dragData;
		public void DragItem (ItemToolboxNode item, Gtk.Widget source, Gdk.DragContext ctx)
		{
			var aItem = (AndroidWidgetToolboxNode) item;
			// The drag data is kept in a field because Gtk requests it later, through
			// HandleDragDataGet, when a drop target asks; only the most recently dragged item is
			// kept.
			dragData = aItem.Descriptor.GetDragData ();
			// One handler per source widget, however often items are dragged from it.
			source.DragDataGet -= HandleDragDataGet;
			source.DragDataGet += HandleDragDataGet;
			var image = aItem.Descriptor.GetDragImage (session);
			Gtk.Drag.SetIconPixbuf (ctx, (Gdk.Pixbuf) Toolkit.CurrentEngine.GetNativeImage (image), 0, 0);
		}
			
		void HandleDragDataGet (object o, Gtk.DragDataGetArgs args)
		{
			var data = new TransferDataSource ();
			data.AddValue (dragData);
			Xwt.GtkBackend.Util.SetDragData (data, args);
		}
		
		public bool CustomFilterSupports (ItemToolboxNode item)
		{
			return item is AndroidWidgetToolboxNode;
		}
		
		/// <summary>
		/// Built once and shared by all views; the single target type matches the DesignerDragData
		/// that HandleDragDataGet supplies.
		/// </summary>
		static Gtk.TargetEntry[] dragTargets;
		public Gtk.TargetEntry [] DragTargets {
			get {
				if (dragTargets == null)
					dragTargets = Xwt.GtkBackend.Util.BuildTargetTable (new[] {
						TransferDataType.FromType (typeof (Xamarin.Designer.DesignerDragData))
					});
				return dragTargets;
			}
		}
		
		public System.ComponentModel.ToolboxItemFilterAttribute [] ToolboxFilterAttributes {
			get {
				return new System.ComponentModel.ToolboxItemFilterAttribute[0];
			}
		}
		
		public string DefaultItemDomain {
			get { return ""; }
		}
		#endregion
		
		#region ICustomPropertyPadProvider implementation 
		/// <summary>
		/// The property pad is a singleton that is pointed at this view and its widget on each
		/// request.
		/// </summary>
		public Gtk.Widget GetCustomPropertyWidget ()
		{
			AndroidDesignerPropertyPad.Instance.SetSource (this, ds);
			return AndroidDesignerPropertyPad.Instance;
		}
		
		public void DisposeCustomPropertyWidget ()
		{
		}
		#endregion
		
		#region IUndoHandler implementation 
		public void Undo ()
		{
			ds.Undo ();
		}

		public void Redo ()
		{
			ds.Redo ();
		}

		/// <summary>
		/// Null is returned, so no undo group is opened.
		/// </summary>
		public IDisposable OpenUndoGroup ()
		{
			return null;
		}

		public bool EnableUndo {
			get {
				return ds.CanUndo ();
			}
		}

		public bool EnableRedo {
			get {
				return ds.CanRedo ();
			}
		}
		#endregion
		
		#region IOutlinedDocument implementation 
		public Gtk.Widget GetOutlineWidget ()
		{
			AndroidDesignerOutlinePad.Instance.SetSource (this, ds);
			return AndroidDesignerOutlinePad.Instance;
		}

		public IEnumerable<Gtk.Widget> GetToolbarWidgets ()
		{
			yield break;
		}
		
		/// <summary>
		/// Clears the singleton outline pad's source so it no longer refers to this view.
		/// </summary>
		public void ReleaseOutlineWidget ()
		{
			AndroidDesignerOutlinePad.Instance.SetSource (null, null);
		}
		#endregion
		
		#region IClipboardHandler implementation 
		public void Cut ()
		{
			ds.CutSelection ();
		}

		public void Copy ()
		{
			ds.CopySelection ();
		}

		public void Paste ()
		{
			ds.PasteToSelection ();
		}

		public void Delete ()
		{
			ds.DeleteSelection ();
		}

		public void SelectAll ()
		{
		}

		public bool EnableCut {
			get {
				return ds.CanCutSelection ();
			}
		}

		public bool EnableCopy {
			get {
				return ds.CanCopySelection ();
			}
		}

		public bool EnablePaste {
			get {
				return ds.CanPasteToSelection ();
			}
		}

		public bool EnableDelete {
			get {
				return ds.CanDeleteSelection ();
			}
		}

		public bool EnableSelectAll {
			get {
				return false;
			}
		}
		#endregion
		
		#region IZoomable implementation 
		public void ZoomIn ()
		{
			ds.ZoomIn ();
		}

		public void ZoomOut ()
		{
			ds.ZoomOut ();
		}

		public void ZoomReset ()
		{
			ds.ZoomFull ();
		}

		public bool EnableZoomIn {
			get {
				return ds.CanZoomIn ();
			}
		}

		public bool EnableZoomOut {
			get {
				return ds.CanZoomOut ();
			}
		}

		public bool EnableZoomReset {
			get {
				return ds.CanZoomFull ();
			}
		}
		#endregion
		
		#region IToolboxCustomizer implementation 
		/// <summary>
		/// Component editing is turned off, and the categories get descending priorities: with
		/// categories [A, B, C], A gets 3, B gets 2 and C gets 1, so earlier categories get larger
		/// values.
		/// </summary>
		void IToolboxCustomizer.Customize (IPadWindow padWindow, IToolboxConfiguration config)
		{
			config.AllowEditingComponents = false;

			var t = ds.Session.AndroidTarget;
			if (t == null)
				return;

			var categories = t.WidgetCategories;
			for (int i = 0; i < categories.Length; i++)
				config.SetCategoryPriority (categories [i], categories.Length - i);
		}

		#endregion
		
		#region IPropertyPadCustomizer implementation 
		/// <summary>
		/// The property pad's shared buttons are added to the pad window's top toolbar each time
		/// the pad is customized.
		/// </summary>
		void IPropertyPadCustomizer.Customize (IPadWindow padWindow, MonoDevelop.Components.PropertyGrid.PropertyGrid propertyGrid)
		{
			var tb = padWindow.GetToolbar (Gtk.PositionType.Top);
			foreach (var b in AndroidDesignerPropertyPad.Instance.ToolbarButtons)
				tb.Add (b);
		}

		#endregion
	}
	
	/// <summary>
	/// Carries the designer descriptor that DragItem uses for drag data and the drag icon.
	/// </summary>
	class AndroidWidgetToolboxNode: ItemToolboxNode
	{
		public Xamarin.AndroidDesigner.ClassDescriptorView Descriptor;
	}
	
	/// <summary>
	/// Called by the designer to mirror its file and setting changes into the IDE project.
	/// </summary>
	class IdeDesignerProject: Xamarin.AndroidDesigner.IIdeProject
	{
		DotNetProject project;
		
		public IdeDesignerProject (DotNetProject p)
		{
			project = p;
		}
		
		public void OnFilesAdded (IEnumerable<string> files)
		{
			// Only files not yet in the project are added, with the AndroidResource build action;
			// the filter runs when AddFiles enumerates it, and the project is saved afterward.
			var addMe = files.Where (f => project.Files.GetFile (f) == null).Select (f => (FilePath) f);
			project.AddFiles (addMe, "AndroidResource");
			IdeApp.ProjectOperations.Save (project);
		}
		
		public void OnFilesRemoved (IEnumerable<string> files)
		{
			// Files are removed and the project saved before the IDE is told the files are gone.
			foreach (var f in files)
				project.Files.Remove (f);
			IdeApp.ProjectOperations.Save (project);
			FileService.NotifyFilesRemoved (files.Select (f => (FilePath) f));
		}
		
		public void OnFilesModified (IEnumerable<string> files)
		{
			FileService.NotifyFilesChanged (files.Select (f => (FilePath) f));
		}
		
		public bool IsProjectFile (string file)
		{
			return project.Files.GetFile (file) != null;
		}
		
		public string GetConfigValue (string key, string defaultValue)
		{
			// Keys are stored under this exact prefix, so changing its spelling would stop lookups
			// from finding values already saved.
			return project.UserProperties.GetValue ("MonoForAntroid." + key, defaultValue);
		}
		
		public void SetConfigValue (string key, string value)
		{
			project.UserProperties.SetValue ("MonoForAntroid." + key, value); 
		}
		
		public void ReportError (string message, Exception ex)
		{
			LoggingService.LogError (message, ex);
		}
	}
}
