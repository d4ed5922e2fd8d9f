/*
 * The constructor fills the device list once from the device manager, and nothing refreshes it
 * while the dialog is open. The title and the OK label change when choosing a deployment target.
 * The dialog shows itself before its constructor returns.
 */
using System;
using Gtk;
using Mono.AndroidTools;
using MonoDevelop.Core;

namespace MonoDevelop.MonoDroid.Gui
{
	/// <summary>
	/// Lists the devices; the one chosen when OK is pressed is Device. Opened to choose the device a
	/// project runs on, or to manage the devices.
	/// </summary>
	class DeviceChooserDialog : Dialog
	{
		/// <summary>
		/// Column 0 is the text shown and column 1 the device, which Device reads back.
		/// </summary>
		readonly ListStore store = new ListStore (typeof (string), typeof (AndroidDevice));
		readonly TreeView deviceList;

		public DeviceChooserDialog (bool chooseDeploymentTarget)
		{
			Title = chooseDeploymentTarget ? GettextCatalog.GetString ("Select Device") : GettextCatalog.GetString ("Devices");
			Name = "DeviceChooserDialog";
			SetDefaultSize (360, 240);

			foreach (var device in MonoDroidFramework.DeviceManager.Devices) {
				var name = device.GetDisplayName ();
				// A device with a display name shows as "name (ID)"; otherwise only its ID is
				// shown.
				store.AppendValues (name != null ? string.Format ("{0} ({1})", name, device.ID) : device.ID, device);
			}
			deviceList = new TreeView (store) { Name = "deviceList", HeadersVisible = false };
			deviceList.AppendColumn ("Device", new CellRendererText (), "text", 0);
			// OK stays insensitive until a row is selected and is rechecked on each selection
			// change.
			deviceList.Selection.Changed += delegate { SetResponseSensitive (ResponseType.Ok, Device != null); };
			VBox.PackStart (new ScrolledWindow { deviceList }, true, true, 6);

			AddButton (Stock.Cancel, ResponseType.Cancel);
			AddButton (chooseDeploymentTarget ? GettextCatalog.GetString ("Select") : Stock.Ok, ResponseType.Ok).Name = "okButton";
			SetResponseSensitive (ResponseType.Ok, false);
			ShowAll ();
		}

		public AndroidDevice Device {
			get {
				TreeIter iter;
				return deviceList.Selection.GetSelected (out iter) ? (AndroidDevice)store.GetValue (iter, 1) : null;
			}
		}
	}
}
