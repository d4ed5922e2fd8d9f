using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
	public class LauncherTests
	{
		// Under Mono on Linux both Start Menu folders are empty strings, so no shortcut is found.
		[Fact]
		public void WithoutShortcutTheLaunchFailsWithItsMessage ()
		{
			var exe = Path.Combine (Path.GetDirectoryName (typeof (LauncherTests).Assembly.Location), "FakeMonoDevelopExe.exe");
			var psi = new ProcessStartInfo ("mono", "\"" + exe + "\"") {
				UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true
			};
			using (var p = Process.Start (psi)) {
				var err = p.StandardError.ReadToEnd ();
				p.WaitForExit ();
				Assert.NotEqual (0, p.ExitCode);
				Assert.Contains ("could not be started", err);
			}
		}
	}
}
