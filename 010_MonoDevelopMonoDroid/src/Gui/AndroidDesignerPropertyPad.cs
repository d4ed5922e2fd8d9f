/*
 * Hosts the Android designer's property panel inside a GTK box and exposes the panel's section
 * buttons for use on a toolbar. A shared pad is created lazily through Instance, and SetSource
 * hands the panel the designer whose properties it should show.
 */
using System.Collections.Generic;

using MonoDevelop.Ide;
using MonoDevelop.Ide.Gui;
using MonoDevelop.Ide.Gui.Content;
using MonoDevelop.Ide.Gui.Components;

using Gtk;
using Xamarin.AndroidDesigner;
using Xamarin.Designer;

namespace MonoDevelop.MonoDroid.Gui
{
	public class AndroidDesignerPropertyPad : VBox
	{
		AndroidDesignerPropertyPanel propertyPanel;
		
		List<Widget> toolbarButtons;
		
		static AndroidDesignerPropertyPad instance;
		
		public static AndroidDesignerPropertyPad Instance {
			get {
				if (instance == null)
					instance = new AndroidDesignerPropertyPad ();
				return instance;
			}
		}
		
		public AndroidDesignerPropertyPad ()
		{
			propertyPanel = new AndroidDesignerPropertyPanel ();
			PackStart (Xwt.Toolkit.CurrentEngine.GetNativeWidget (propertyPanel), true, true, 0);

			// The section buttons are pulled out of the panel once, here, and converted to native
			// widgets so a GTK toolbar can hold them, and ToolbarButtons returns this same list
			// every time.
			toolbarButtons = new List<Widget> ();
			foreach (var button in propertyPanel.ExtractSectionButtons ())
				toolbarButtons.Add (Xwt.Toolkit.CurrentEngine.GetNativeWidget (button));

			Show ();
		}

		public IEnumerable<Widget> ToolbarButtons {
			get {
				return toolbarButtons;
			}
		}
		
		public void SetSource (AndroidDesignerView view, DesignerWidget designer)
		{
			propertyPanel.SetSource (designer);
		}
	}
}
