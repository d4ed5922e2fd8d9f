using Mono.AndroidTools;
using MonoDevelop.Core;
using MonoDevelop.Ide;
using Xamarin.AndroidTools;

namespace MonoDevelop.MonoDroid
{
	/// <summary>
	/// The Android tools the add-in works with: the SDK, its devices and its programs.
	/// </summary>
	public static class MonoDroidFramework
	{
		public static bool IsInstalled {
			get { return AndroidSdk.IsInstalled; }
		}

		public static AndroidDeviceManager DeviceManager { get; } = new AndroidDeviceManager ();

		public static AndroidToolbox Toolbox { get; } = new AndroidToolbox ();

		/// <summary>
		/// False, after telling the user, while the Android SDK is missing.
		/// </summary>
		public static bool EnsureSdksInstalled ()
		{
			if (AndroidSdk.IsInstalled)
				return true;
			MessageService.ShowError (GettextCatalog.GetString ("The Android SDK could not be found, please set the path to it in the Xamarin.Android SDKs settings panel."));
			return false;
		}
	}

	public static class MonoDroidUtility
	{
		/// <summary>
		/// The IDE's selected project when it is an Android project, with its active configuration.
		/// </summary>
		public static MonoDroidProject GetCurrentMonoDroidProject (out MonoDroidProjectConfiguration configuration)
		{
			var project = IdeApp.ProjectOperations.CurrentSelectedProject as MonoDroidProject;
			configuration = project != null && IdeApp.Workspace.ActiveConfiguration != null
				? IdeApp.Workspace.ActiveConfiguration.GetConfiguration (project) as MonoDroidProjectConfiguration
				: null;
			return project;
		}

		/// <summary>
		/// Shows the device chooser; the chosen device, or null when it was cancelled.
		/// </summary>
		public static AndroidDevice ChooseDevice (Gtk.Window parent)
		{
			var dialog = new Gui.DeviceChooserDialog (true);
			try {
				return MessageService.ShowCustomDialog (dialog, parent) == (int)Gtk.ResponseType.Ok ? dialog.Device : null;
			} finally {
				dialog.Destroy ();
			}
		}
	}
}
