// Stand-in for the Android SDK tools, the devices and the Android player, which are not here. Where
// they are comes from settings (environment variables):
//   ANDROID_SDK_PATH        the SDK folder; the SDK is installed when it exists
//   JAVA_SDK_PATH           the Java SDK folder
//   ANDROID_PLAYER_MANAGER  the player's manager program; the player is installed when it exists
//   ANDROID_PLAYER_VERSION  the player's version
//   ANDROID_DEVICES         the devices, as "id=name" pairs (or a bare id) separated by ';'
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Xamarin.AndroidTools
{
	public static class AndroidSdk
	{
		public static string AndroidSdkPath {
			get { return Environment.GetEnvironmentVariable ("ANDROID_SDK_PATH"); }
		}

		public static string JavaSdkPath {
			get { return Environment.GetEnvironmentVariable ("JAVA_SDK_PATH"); }
		}

		public static bool IsInstalled {
			get { return !string.IsNullOrEmpty (AndroidSdkPath) && Directory.Exists (AndroidSdkPath); }
		}
	}
}

namespace Mono.AndroidTools
{
	public static class XamarinAndroidPlayer
	{
		public static string ManagerExePath {
			get { return Environment.GetEnvironmentVariable ("ANDROID_PLAYER_MANAGER"); }
		}

		public static string Version {
			get { return Environment.GetEnvironmentVariable ("ANDROID_PLAYER_VERSION"); }
		}

		public static bool IsInstalled {
			get { return !string.IsNullOrEmpty (ManagerExePath) && File.Exists (ManagerExePath); }
		}
	}

	public class AndroidDevice
	{
		public AndroidDevice (string id, string name)
		{
			ID = id;
			Name = name;
		}

		public string ID { get; private set; }
		public string Name { get; private set; }

		/// <summary>
		/// The device's name, or null when it has none.
		/// </summary>
		public string GetDisplayName ()
		{
			return Name;
		}
	}

	public class AndroidDeviceManager
	{
		public IList<AndroidDevice> Devices {
			get {
				var setting = Environment.GetEnvironmentVariable ("ANDROID_DEVICES") ?? "";
				return setting.Split (new [] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select (pair => {
					var parts = pair.Split (new [] { '=' }, 2);
					return new AndroidDevice (parts [0], parts.Length > 1 ? parts [1] : null);
				}).ToList ();
			}
		}
	}

	public class AndroidToolbox
	{
		/// <summary>
		/// Starts the AVD manager of the SDK (its tools/android program with "avd"), and says so.
		/// </summary>
		public Process StartAvdManager ()
		{
			return Start (Path.Combine (Xamarin.AndroidTools.AndroidSdk.AndroidSdkPath, "tools", "android"), "avd");
		}

		/// <summary>
		/// Starts the Android player's manager program, and says so.
		/// </summary>
		public Process StartAndroidPlayerManager ()
		{
			return Start (XamarinAndroidPlayer.ManagerExePath, "");
		}

		static Process Start (string program, string arguments)
		{
			Console.WriteLine ("Starting " + program + " " + arguments);
			return Process.Start (new ProcessStartInfo (program, arguments) { UseShellExecute = false });
		}
	}
}

namespace Xamarin.AndroidTools
{
	/// <summary>
	/// An app's manifest, read from its file: the application's label and icon.
	/// </summary>
	public class AndroidAppManifest
	{
		const string AndroidNamespace = "http://schemas.android.com/apk/res/android";

		public string ApplicationLabel { get; private set; }
		public string ApplicationIcon { get; private set; }

		public static AndroidAppManifest Load (string fileName)
		{
			var doc = new System.Xml.XmlDocument ();
			doc.Load (fileName);
			var application = (System.Xml.XmlElement)doc.DocumentElement.SelectSingleNode ("application");
			return new AndroidAppManifest {
				ApplicationLabel = application.GetAttribute ("label", AndroidNamespace),
				ApplicationIcon = application.GetAttribute ("icon", AndroidNamespace),
			};
		}
	}
}
