/*
 * Supplies a titled system-information entry that reports whether the player is installed and, if
 * so, its version and manager executable path as two lines.
 */
using System;
using MonoDevelop.Core;
using Xamarin.Components.Ide;

namespace MonoDevelop.MonoDroid.EmulatorSupport.XAP
{
	class XAPAboutInformation : ISystemInformationProvider
	{
		public XAPAboutInformation ()
		{
		}

		public string Title {
			get {
				return TranslationCatalog.GetString ("Xamarin Android Player");
			}
		}

		public string Description {
			get {
				// Returns early when not installed, so the version and path are never read.
				if (!Mono.AndroidTools.XamarinAndroidPlayer.IsInstalled) {
					return TranslationCatalog.GetString ("Not Installed");
				}
				
				var str = new System.Text.StringBuilder (TranslationCatalog.GetString ("Version: "));
				// A null version falls back to a localized placeholder, so the version line is
				// never empty.
				str.AppendLine (Mono.AndroidTools.XamarinAndroidPlayer.Version ?? TranslationCatalog.GetString ("Unknown version"));
				str.Append (TranslationCatalog.GetString ("Location: "));
				str.AppendLine (Mono.AndroidTools.XamarinAndroidPlayer.ManagerExePath);
				
				return str.ToString ();
			}
		}
	}
}
