/*
 * Provides a system-information entry for XamarinAndroidPlayer: a fixed title, and a description
 * with its version and manager path, or "Not Installed".
 */
using System;
using System.Text;
using Mono.AndroidTools;
using MonoDevelop.Core;

namespace MonoDevelop.MonoDroid
{
	class XAPAboutInformation : ISystemInformationProvider
	{
		#region ISystemInformationProvider implementation

		public string Title {
			get { return "Xamarin Android Player"; }
		}

		public string Description {
			get {
				if (!XamarinAndroidPlayer.IsInstalled)
					return "Not Installed";

				var desc = new StringBuilder ("Version: ");
				// A null version prints a placeholder, so the Version line is never blank.
				desc.AppendLine (XamarinAndroidPlayer.Version ?? "Unknown version");
				desc.Append ("Location: ");
				desc.AppendLine (XamarinAndroidPlayer.ManagerExePath);
				return desc.ToString ();
			}
		}
		#endregion
	}
}
