/*
 * Searches the current user's Start Menu, then the all-users Start Menu, for a "Xamarin
 * Studio.lnk" shortcut in any subfolder, and starts the first match, throwing if neither menu has
 * one.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace FakeMonoDevelopExe
{
	static class Program
	{
		[STAThread]
		static void Main ()
		{
			var xamstudioStart = FindXamarinStudioLauncher ();
			if (xamstudioStart != null) {
				Process.Start (xamstudioStart);
			} else {
				throw new Exception ("Xamarin Studio could not be started");
			}
		}

		/// <summary>
		/// The all-users menu is searched only when the per-user menu returns null.
		/// </summary>
		static string FindXamarinStudioLauncher ()
		{
			var x = FindFile ("Xamarin Studio.lnk", Environment.GetFolderPath (Environment.SpecialFolder.StartMenu));
			if (x != null) {
				return x;
			}

			return FindFile ("Xamarin Studio.lnk", Environment.GetFolderPath (Environment.SpecialFolder.CommonStartMenu));
		}

		/// <summary>
		/// Files in a folder are checked before its subfolders, so a shallower match wins. Any
		/// exception while listing a folder makes that folder's search return null.
		/// </summary>
		static string FindFile (string name, string path)
		{
			try {
				if (!Directory.Exists (path)) {
					return null;
				}

				foreach (var f in Directory.GetFiles (path)) {
					// Exact, case-sensitive name comparison.
					if (Path.GetFileName (f) == name) {
						return f;
					}
				}

				foreach (var d in Directory.GetDirectories (path)) {
					var f = FindFile (name, d);
					if (f != null) {
						return f;
					}
				}

				return null;
			} catch {
				return null;
			}
		}
	}
}
