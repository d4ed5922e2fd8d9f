// Stand-in for the IDE host's workbench (the IDE is not here): view contents and display bindings, the
// window that holds a document's views with its toolbar, documents, pads, layouts, and the interfaces
// that views offer to the IDE's commands, pads and toolbox. Plain: the members the add-ins call, plus
// the host-side opening of a file that an example needs to act as the IDE.
using System;
using System.Collections.Generic;
using System.Linq;
using MonoDevelop.Core;
using MonoDevelop.Projects;

namespace MonoDevelop.Ide.Gui
{
	public interface IBaseViewContent : IDisposable
	{
		Gtk.Widget Control { get; }
		IWorkbenchWindow WorkbenchWindow { get; set; }
	}

	public interface IViewContent : IBaseViewContent
	{
		string ContentName { get; set; }
		bool IsDirty { get; set; }
		Project Project { get; set; }
		bool IsFile { get; }
		bool CanReuseView (string fileName);
		void Load (string fileName);
		void Save ();
		void Save (string fileName);
	}

	public interface IAttachableViewContent : IBaseViewContent
	{
		string TabPageLabel { get; }
		void Selected ();
		void Deselected ();
	}

	public abstract class AbstractBaseViewContent : IBaseViewContent
	{
		IWorkbenchWindow workbenchWindow;

		public abstract Gtk.Widget Control { get; }

		public virtual IWorkbenchWindow WorkbenchWindow {
			get { return workbenchWindow; }
			set {
				workbenchWindow = value;
				OnWorkbenchWindowChanged (EventArgs.Empty);
			}
		}

		protected virtual void OnWorkbenchWindowChanged (EventArgs e)
		{
		}

		public virtual void Dispose ()
		{
		}
	}

	public abstract class AbstractViewContent : AbstractBaseViewContent, IViewContent
	{
		public string ContentName { get; set; }

		public Project Project { get; set; }

		public bool IsDirty { get; set; }

		public virtual bool IsFile {
			get { return true; }
		}

		public virtual bool CanReuseView (string fileName)
		{
			return false;
		}

		public abstract void Load (string fileName);

		public virtual void Save ()
		{
			Save (ContentName);
		}

		public virtual void Save (string fileName)
		{
		}
	}

	public abstract class AbstractAttachableViewContent : AbstractBaseViewContent, IAttachableViewContent
	{
		public abstract string TabPageLabel { get; }

		public virtual void Selected ()
		{
		}

		public virtual void Deselected ()
		{
		}
	}

	public interface IPadWindow
	{
		Components.DockItemToolbar GetToolbar (Gtk.PositionType position);
	}

	public interface IViewDisplayBinding
	{
		string Name { get; }
		IViewContent CreateContent (FilePath fileName, string mimeType, Project ownerProject);
		bool CanHandle (FilePath fileName, string mimeType, Project ownerProject);
		bool CanUseAsDefault { get; }
	}

	public class DocumentToolbar
	{
		public Gtk.HBox Box { get; } = new Gtk.HBox ();

		public void Add (Gtk.Widget widget, bool fill)
		{
			Box.PackStart (widget, fill, fill, 0);
			widget.Show ();
		}
	}

	public interface IWorkbenchWindow
	{
		void SwitchView (int viewNumber);
		void AttachViewContent (IAttachableViewContent subViewContent);
		DocumentToolbar GetToolbar (IBaseViewContent targetView);
	}

	/// <summary>
	/// A document's window: its toolbar over a notebook with the view content and the views attached to it.
	/// </summary>
	public class WorkbenchWindow : IWorkbenchWindow
	{
		readonly List<IBaseViewContent> views = new List<IBaseViewContent> ();
		readonly DocumentToolbar toolbar = new DocumentToolbar ();
		readonly Gtk.Notebook notebook = new Gtk.Notebook ();

		public WorkbenchWindow (IViewContent content)
		{
			Widget = new Gtk.VBox ();
			Widget.PackStart (toolbar.Box, false, false, 0);
			Widget.PackStart (notebook, true, true, 0);
			views.Add (content);
			notebook.AppendPage (content.Control, new Gtk.Label ("Designer"));
			content.WorkbenchWindow = this;
			notebook.SwitchPage += (o, args) => {
				for (int i = 1; i < views.Count; i++) {
					var view = (IAttachableViewContent)views [i];
					if (i == (int)args.PageNum)
						view.Selected ();
					else
						view.Deselected ();
				}
			};
			Widget.ShowAll ();
		}

		public Gtk.VBox Widget { get; private set; }

		public int ActiveView {
			get { return notebook.CurrentPage; }
		}

		public IList<IBaseViewContent> Views {
			get { return views.AsReadOnly (); }
		}

		public void SwitchView (int viewNumber)
		{
			notebook.CurrentPage = viewNumber;
		}

		public void AttachViewContent (IAttachableViewContent subViewContent)
		{
			views.Add (subViewContent);
			notebook.AppendPage (subViewContent.Control, new Gtk.Label (subViewContent.TabPageLabel));
			subViewContent.Control.ShowAll ();
		}

		public DocumentToolbar GetToolbar (IBaseViewContent targetView)
		{
			return toolbar;
		}
	}

	public class Document
	{
		public Document (IViewContent content, WorkbenchWindow window)
		{
			ViewContent = content;
			Window = window;
		}

		public IViewContent ViewContent { get; private set; }

		public WorkbenchWindow Window { get; private set; }

		public T GetContent<T> () where T : class
		{
			return ViewContent as T;
		}

		public void Save ()
		{
			ViewContent.Save ();
		}
	}

	public class Pad
	{
		/// <summary>
		/// Set when the pad was brought to the front.
		/// </summary>
		public bool IsInFront { get; private set; }

		public void BringToFront (bool grabFocus)
		{
			IsInFront = true;
		}
	}

	public class PadCollection
	{
		public Pad DocumentOutlinePad { get; } = new Pad ();
		public Pad PropertyPad { get; } = new Pad ();
	}

	public class Workbench
	{
		readonly List<Document> documents = new List<Document> ();
		Document activeDocument;

		/// <summary>
		/// Host side: the IDE's main window, set by the example that acts as the IDE.
		/// </summary>
		public Gtk.Window RootWindow { get; set; }

		public string CurrentLayout { get; set; } = "Default";

		public PadCollection Pads { get; } = new PadCollection ();

		public event EventHandler ActiveDocumentChanged;

		public IList<Document> Documents {
			get { return documents.AsReadOnly (); }
		}

		public Document ActiveDocument {
			get { return activeDocument; }
			set {
				activeDocument = value;
				ActiveDocumentChanged?.Invoke (this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Host side: opens a file as the IDE does. An open document whose view can show the file is
		/// reused; else the first display binding that handles the file makes the view, which loads
		/// the file in a new document window. Returns null when no binding handles the file.
		/// </summary>
		public Document OpenDocument (FilePath fileName, Project project, params IViewDisplayBinding[] bindings)
		{
			var reused = documents.FirstOrDefault (d => d.ViewContent.CanReuseView (fileName));
			if (reused == null) {
				var binding = bindings.FirstOrDefault (b => b.CanHandle (fileName, null, project));
				if (binding == null)
					return null;
				var content = binding.CreateContent (fileName, null, project);
				content.Project = project;
				content.Load (fileName);
				reused = new Document (content, new WorkbenchWindow (content));
				documents.Add (reused);
			}
			ActiveDocument = reused;
			return reused;
		}

		/// <summary>
		/// Host side: closes a document, as the user closing its tab.
		/// </summary>
		public void CloseDocument (Document document)
		{
			documents.Remove (document);
			if (ActiveDocument == document)
				ActiveDocument = documents.LastOrDefault ();
			document.ViewContent.Dispose ();
		}
	}
}

namespace MonoDevelop.Ide.Gui.Content
{
	public interface IUndoHandler
	{
		void Undo ();
		void Redo ();
		IDisposable OpenUndoGroup ();
		bool EnableUndo { get; }
		bool EnableRedo { get; }
	}

	public interface IClipboardHandler
	{
		void Cut ();
		void Copy ();
		void Paste ();
		void Delete ();
		void SelectAll ();
		bool EnableCut { get; }
		bool EnableCopy { get; }
		bool EnablePaste { get; }
		bool EnableDelete { get; }
		bool EnableSelectAll { get; }
	}

	public interface IZoomable
	{
		void ZoomIn ();
		void ZoomOut ();
		void ZoomReset ();
		bool EnableZoomIn { get; }
		bool EnableZoomOut { get; }
		bool EnableZoomReset { get; }
	}
}

namespace MonoDevelop.Ide.Gui.Components
{
	/// <summary>
	/// A pad's toolbar.
	/// </summary>
	public class DockItemToolbar
	{
		public Gtk.HBox Box { get; } = new Gtk.HBox ();

		public void Add (Gtk.Widget widget)
		{
			Box.PackStart (widget, false, false, 0);
		}
	}
}

namespace MonoDevelop.Ide.TypeSystem
{
	static class NamespacePlaceholder
	{
	}
}

namespace MonoDevelop.Components.PropertyGrid
{
	/// <summary>
	/// The IDE's property grid, which the property pad holds.
	/// </summary>
	public class PropertyGrid : Gtk.VBox
	{
	}
}

namespace MonoDevelop.DesignerSupport
{
	using MonoDevelop.Ide.Gui;

	public interface ICustomPropertyPadProvider
	{
		Gtk.Widget GetCustomPropertyWidget ();
		void DisposeCustomPropertyWidget ();
	}

	public interface IOutlinedDocument
	{
		Gtk.Widget GetOutlineWidget ();
		IEnumerable<Gtk.Widget> GetToolbarWidgets ();
		void ReleaseOutlineWidget ();
	}

	public interface IPropertyPadCustomizer
	{
		void Customize (IPadWindow padWindow, MonoDevelop.Components.PropertyGrid.PropertyGrid propertyGrid);
	}
}

namespace MonoDevelop.DesignerSupport.Toolbox
{
	using MonoDevelop.Ide.Gui;

	public class ItemToolboxNode
	{
		public string Category { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public Xwt.Drawing.Image Icon { get; set; }
	}

	public interface IToolboxConsumer
	{
		void ConsumeItem (ItemToolboxNode item);
		void DragItem (ItemToolboxNode item, Gtk.Widget source, Gdk.DragContext ctx);
		bool CustomFilterSupports (ItemToolboxNode item);
		Gtk.TargetEntry[] DragTargets { get; }
		System.ComponentModel.ToolboxItemFilterAttribute[] ToolboxFilterAttributes { get; }
		string DefaultItemDomain { get; }
	}

	public interface IToolboxDynamicProvider
	{
		event EventHandler ItemsChanged;
		IEnumerable<ItemToolboxNode> GetDynamicItems (IToolboxConsumer consumer);
	}

	public interface IToolboxConfiguration
	{
		bool AllowEditingComponents { get; set; }
		void SetCategoryPriority (string category, int priority);
	}

	public interface IToolboxCustomizer
	{
		void Customize (IPadWindow padWindow, IToolboxConfiguration config);
	}
}
