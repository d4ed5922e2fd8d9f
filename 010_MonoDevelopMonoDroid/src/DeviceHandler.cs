/*
 * Command handlers that let the user choose which Android device a MonoDroid project targets, and
 * that open the device and emulator management tools. Each handler's Update sets visibility or
 * builds menu entries. Each Run acts on the project and configuration returned by
 * MonoDroidUtility.GetCurrentMonoDroidProject. A chosen device is stored by passing its ID to
 * SetDeviceTarget on that project, so the next menu update checks the entry for that device.
 */
using System;

using MonoDevelop.Components.Commands;

using Mono.AndroidTools;

using MonoDevelop.Projects;
using MonoDevelop.Ide;
using MonoDevelop.Core;
using MonoDevelop.MonoDroid.Gui;
using Xamarin.AndroidTools;

namespace MonoDevelop.MonoDroid
{
	
	
	class SelectDeviceTargetHandler : CommandHandler 
	{
		/// <summary>
		/// Builds one menu entry per known device and attaches the device as the entry's data item,
		/// so Run receives it. No entries are added when there is no current MonoDroid project or
		/// the Android SDK is not installed.
		/// </summary>
		protected override void Update (CommandArrayInfo info)
		{
			MonoDroidProjectConfiguration conf;
			MonoDroidProject p = MonoDroidUtility.GetCurrentMonoDroidProject (out conf);

			if (p == null || !AndroidSdk.IsInstalled)
				return;

			var target = p.GetDeviceTarget (conf);
			foreach (AndroidDevice dev in MonoDroidFramework.DeviceManager.Devices) {
				string displayName = dev.GetDisplayName ();
				// For example, a device with display name "Nexus" and ID "emulator-5554" is shown
				// as "Nexus (emulator-5554)". A device without a display name is shown by its ID
				// alone.
				displayName = displayName != null? string.Format ("{0} ({1})", displayName, dev.ID) : dev.ID;
				// A single underscore in a menu label is read as a mnemonic marker, so underscores
				// are doubled to keep them visible.
				displayName = displayName.Replace ("_", "__");
				var info2 = info.Add (displayName, dev);
				// Checks the entry whose device ID equals the target stored for the current
				// configuration.
				if (target != null && target.Equals (dev.ID))
					info2.Checked = true;
			}
		}

		protected override void Run (object dataItem)
		{
			MonoDroidProjectConfiguration col;
			var prj = MonoDroidUtility.GetCurrentMonoDroidProject (out col);
			// dataItem is the AndroidDevice attached to the menu entry in Update.
			prj.SetDeviceTarget (col, ((AndroidDevice)dataItem).ID);
		}
	}
	
	class ManageDevicesHandler : CommandHandler
	{
		protected override void Update (CommandInfo info)
		{
			info.Visible = MonoDroidFramework.IsInstalled;
		}

		protected override void Run ()
		{
			OpenDeviceChooser ();
		}
		
		protected static void OpenDeviceChooser ()
		{
			// The dialog is run through Xwt.Application.Invoke, which queues it on the UI loop.
			Xwt.Application.Invoke (delegate {
				var dialog = new DeviceChooserDialog (false);
				
				var result = MessageService.ShowCustomDialog (dialog);
				
				// Only an OK response changes the target. The project is looked up again after the
				// dialog closes.
				if (result == (int) Gtk.ResponseType.Ok) {
					MonoDroidProjectConfiguration col;
					var prj = MonoDroidUtility.GetCurrentMonoDroidProject (out col);
					if (prj != null)
						prj.SetDeviceTarget (col, dialog.Device.ID);
				}
			});
		}
	}
	
	class ManageDevicesInTargetMenuHandler : ManageDevicesHandler
	{
		public static void Execute ()
		{
			// Opens the player manager when that player is installed, and otherwise falls back to
			// the base class's device chooser.
			if (Mono.AndroidTools.XamarinAndroidPlayer.IsInstalled)
				OpenXamarinPlayerManager ();
			else
				OpenDeviceChooser ();
		}
		
		protected override void Update (CommandInfo info)
		{
			var sol = IdeApp.ProjectOperations.CurrentSelectedSolution;
			if (sol != null) {
				var prj = sol.StartupItem as MonoDroidProject;
				// Shown only when the startup item of the selected solution is a MonoDroid Android
				// application.
				info.Visible = MonoDroidFramework.IsInstalled && prj != null && prj.IsAndroidApplication;
			} else {
				info.Visible = false;
			}
		}
		
		protected override void Run ()
		{
			Execute ();
		}
		
		static void OpenXamarinPlayerManager ()
		{
			MonoDroidFramework.Toolbox.StartAndroidPlayerManager ();
		}
	}
	
	class ChangeDeviceTargetHandler : CommandHandler
	{
		protected override void Update (CommandInfo info)
		{
			MonoDroidProjectConfiguration conf;
			MonoDroidProject p = MonoDroidUtility.GetCurrentMonoDroidProject (out conf);
			
			info.Visible = p != null;
			// When a project exists but has no current configuration, the entry stays visible but
			// disabled.
			info.Enabled = conf != null;
		}
		
		protected override void Run (object dataItem)
		{
			if (!MonoDroidFramework.EnsureSdksInstalled ())
				return;
			
			// A null result means no device was chosen, so the stored target is left unchanged.
			var dev = MonoDroidUtility.ChooseDevice (null);
			if (dev != null) {
				MonoDroidProjectConfiguration conf;
				MonoDroidProject p = MonoDroidUtility.GetCurrentMonoDroidProject (out conf);
				p.SetDeviceTarget (conf, dev.ID);
			}
		}
	}

	class DefaultOpenAvdManagerHandler : CommandHandler
	{
		protected override void Update (CommandInfo info)
		{
			info.Visible = MonoDroidFramework.IsInstalled;
		}
		
		protected override void Run ()
		{
			if (!MonoDroidFramework.EnsureSdksInstalled ())
				return;
			
			MonoDroidFramework.Toolbox.StartAvdManager ();
		}
	}
}
