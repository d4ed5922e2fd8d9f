/*
 * Hosts the Android designer's outline panel inside a GTK box and routes the IDE's Delete, Copy,
 * Cut and Paste commands to it. A shared pad is created lazily through Instance. SetSource points
 * the panel at a designer and its surface. Each command has a handler that acts on the panel's
 * current selection and an update handler that enables the command only when the panel reports the
 * action is possible.
 */
using MonoDevelop.Components;
using MonoDevelop.Components.Commands;
using MonoDevelop.Core;
using MonoDevelop.Ide;
using MonoDevelop.Ide.Commands;
using MonoDevelop.Ide.Gui;

using Gtk;
using Xamarin.AndroidDesigner;
using Xamarin.Designer;

namespace MonoDevelop.MonoDroid.Gui
{
	public class AndroidDesignerOutlinePad : VBox
	{
		AndroidDesignerOutlinePanel outlinePanel;
		
		static AndroidDesignerOutlinePad instance;
		
		/// <summary>
		/// Created on first access and reused afterwards, though the public constructor still
		/// allows separate instances.
		/// </summary>
		public static  AndroidDesignerOutlinePad Instance {
			get {
				if (instance == null)
					instance = new AndroidDesignerOutlinePad ();
				return instance;
			}
		}
		
		public AndroidDesignerOutlinePad ()
		{
			outlinePanel = new AndroidDesignerOutlinePanel ();

			// The Xwt panel is converted to a native GTK widget so this VBox can pack it,
			// expanding and filling with no padding.
			PackStart (Xwt.Toolkit.CurrentEngine.GetNativeWidget (outlinePanel), true, true, 0);

			Show ();
		}
		
		public void SetSource (AndroidDesignerView view, DesignerWidget designer)
		{
			this.outlinePanel.DesignerWidget = designer;
			// The designer is stored before the source is set, and a null designer passes a null
			// source instead of being dereferenced.
			this.outlinePanel.SetSource (designer == null ? null : designer.DesignerSurface);
		}

		[CommandHandler (EditCommands.Delete)]
		protected void OnDelete ()
		{
			outlinePanel.DeleteSelection ();
		}
		
		/// <summary>
		/// The panel is queried each time the command state is refreshed, so Delete is enabled only
		/// while the panel can delete its selection.
		/// </summary>
		[CommandUpdateHandler (EditCommands.Delete)]
		protected void OnUpdateDelete (CommandInfo ci)
		{
			ci.Enabled = outlinePanel.CanDeleteSelection ();
		}
		
		[CommandHandler (EditCommands.Copy)]
		protected void OnCopy ()
		{
			outlinePanel.CopySelection ();
		}
		
		[CommandUpdateHandler (EditCommands.Copy)]
		protected void OnUpdateCopy (CommandInfo ci)
		{
			ci.Enabled = outlinePanel.CanCopySelection ();
		}
		
		[CommandHandler (EditCommands.Cut)]
		protected void OnCut ()
		{
			outlinePanel.CutSelection ();
		}
		
		[CommandUpdateHandler (EditCommands.Cut)]
		protected void OnUpdateCut (CommandInfo ci)
		{
			ci.Enabled = outlinePanel.CanCutSelection ();
		}
		
		[CommandHandler (EditCommands.Paste)]
		protected void OnPaste ()
		{
			outlinePanel.PasteToSelection ();
		}
		
		[CommandUpdateHandler (EditCommands.Paste)]
		protected void OnUpdatePaste (CommandInfo ci)
		{
			ci.Enabled = outlinePanel.CanPasteToSelection ();
		}
	}
}
