// Stand-in for the IDE's add-in installer (mdtool.exe), a host program that is not here.
// Takes the updater's call: mdtool.exe -v setup i -y "<file.mpack>". The package is a zip:
// it is extracted into addins/<package name>/ beside this program, one line printed per entry.
using System;
using System.IO;
using System.IO.Compression;

static class Program
{
	static int Main (string[] args)
	{
		if (args.Length < 5 || args [1] != "setup" || args [2] != "i") {
			Console.Error.WriteLine ("usage: mdtool.exe -v setup i -y <file.mpack>");
			return 2;
		}
		string file = args [args.Length - 1];
		try {
			string target = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "addins", Path.GetFileNameWithoutExtension (file));
			using (var zip = ZipFile.OpenRead (file)) {
				foreach (var entry in zip.Entries) {
					string path = Path.Combine (target, entry.FullName);
					if (entry.FullName.EndsWith ("/")) {
						Directory.CreateDirectory (path);
						continue;
					}
					Directory.CreateDirectory (Path.GetDirectoryName (path));
					entry.ExtractToFile (path, true);
					Console.WriteLine ("Installed " + entry.FullName);
				}
			}
			return 0;
		} catch (Exception ex) {
			Console.Error.WriteLine ("Error: could not install " + file + ": " + ex.Message);
			return 1;
		}
	}
}
