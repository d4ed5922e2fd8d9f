/*
 * These tests run WindowsUpdater's ProgressForm in this process on an STA thread, while the test
 * plays the first copy on a named pipe. Each test instance gets its own temporary folder holding
 * ide/mdtool.exe, an index.xml of pending updates and a log, with a stub msiexec found on PATH.
 * RunUpdater works in one of two ways. With no callback, it waits for the form to finish and reads
 * back the two lines the form writes to the pipe. With a callback, it waits for a condition,
 * inspects the open form on its UI thread, and then closes it. The tests then check the index, the
 * installed files and the log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WindowsUpdater;
using Xunit;

namespace Tests
{
	public class UpdaterTests
	{
		/// <summary>
		/// Shared by all tests, while dir is per instance, and xUnit makes a new instance for each
		/// test.
		/// </summary>
		static readonly string binDir = AppDomain.CurrentDomain.BaseDirectory;
		string dir = Path.Combine (Path.GetTempPath (), "updater-" + Guid.NewGuid ().ToString ("N"));

		public UpdaterTests ()
		{
			// The msiexec stand-in is found on PATH, as in a run.
			var stubs = Path.GetFullPath (Path.Combine (binDir, "../../../../stubs/msiexec"));
			var path = Environment.GetEnvironmentVariable ("PATH");
			// Constructors of every test run in the same process, so the stub is only put in front
			// of PATH once; the ':' separator is the Unix one.
			if (!path.Contains (stubs))
				Environment.SetEnvironmentVariable ("PATH", stubs + ":" + path);
			Directory.CreateDirectory (Path.Combine (dir, "ide"));
			// mdtool.exe goes into the same ide folder as the launcher path handed to
			// ProgressForm.
			File.Copy (Path.Combine (binDir, "mdtool.exe"), Path.Combine (dir, "ide", "mdtool.exe"));
		}

		string WriteIndex (params string[] updates)
		{
			var index = Path.Combine (dir, "index.xml");
			File.WriteAllText (index, "<UpdateInfo>" + string.Concat (updates) + "</UpdateInfo>");
			return index;
		}

		static string Update (string name, string file, bool restart)
		{
			// bool.ToString gives "True" or "False", lowered here; Update("Tool", "x.msi", false)
			// ends in <RequiresRestart>false</RequiresRestart></Update>.
			return "<Update><Name>" + name + "</Name><File>" + file + "</File><Status>PendingInstall</Status><RequiresRestart>" + restart.ToString ().ToLower () + "</RequiresRestart></Update>";
		}

		static int ExitedPid ()
		{
			// Runs the no-op command "true" and waits, so the returned id is that of a process
			// that has already exited.
			using (var p = Process.Start (new ProcessStartInfo ("true") { UseShellExecute = false })) {
				p.WaitForExit ();
				return p.Id;
			}
		}

		// Runs ProgressForm as the elevated copy does, with this test as the first copy on the pipe.
		// Returns the lines written to the pipe; 'whileOpen' runs on the form once 'until' holds.
		string[] RunUpdater (string index, string log, Func<bool> until, Action<ProgressForm> whileOpen)
		{
			// A fresh pipe name per call keeps tests from connecting to one another's form.
			var pipeName = "XSUpdaterTest" + Guid.NewGuid ().ToString ("N");
			var mdPath = Path.Combine (dir, "ide", "launcher.exe");
			using (var server = new NamedPipeServerStream (pipeName)) {
				ProgressForm form = null;
				var ui = new Thread (() => {
					form = new ProgressForm (mdPath, ExitedPid (), index, log, pipeName);
					Application.Run (form);
				});
				// Windows Forms needs its UI thread in a single-threaded apartment, so the form
				// gets its own STA thread.
				ui.SetApartmentState (ApartmentState.STA);
				ui.Start ();
				// Blocks until the form connects to the pipe.
				server.WaitForConnection ();
				if (whileOpen != null) {
					// Polls every 100 ms for at most 600 rounds, about 60 seconds, and then goes
					// on even if the condition never held.
					for (int n = 0; n < 600 && !until (); n++)
						Thread.Sleep (100);
					// Invoke runs the callback and Close on the form's own thread, and closing
					// ends Application.Run on the UI thread.
					form.Invoke ((Action)(() => { whileOpen (form); form.Close (); }));
				}
				Assert.True (ui.Join (60000));
				if (whileOpen != null)
					return null;
				// Read only after the UI thread has ended; the first line is the launcher path and
				// the second the flag the test checks against "False".
				var reader = new StreamReader (server);
				return new [] { reader.ReadLine (), reader.ReadLine () };
			}
		}

		[Fact]
		public void InstallsPendingMsiAndMpackAndHandsBackTheLauncher ()
		{
			Directory.CreateDirectory (Path.Combine (dir, "updates"));
			var msi = Path.Combine (dir, "updates", "tool.msi");
			File.WriteAllText (msi, "msi");
			var mpack = Path.Combine (dir, "updates", "Sample.mpack");
			using (var zip = ZipFile.Open (mpack, ZipArchiveMode.Create))
				using (var w = new StreamWriter (zip.CreateEntry ("Sample.addin.xml").Open ()))
					w.Write ("<Addin/>");
			var index = WriteIndex (Update ("Tool", msi, false), Update ("Sample Addin", mpack, true));
			var log = Path.Combine (dir, "update.log");

			var reply = RunUpdater (index, log, null, null);

			Assert.Equal (Path.Combine (dir, "ide", "launcher.exe"), reply [0]);
			Assert.Equal ("False", reply [1]);
			var doc = new XmlDocument ();
			doc.Load (index);
			// Every installed update's node is removed from the index.
			Assert.Equal (0, doc.DocumentElement.SelectNodes ("Update").Count);
			Assert.True (File.Exists (Path.Combine (dir, "ide", "addins", "Sample", "Sample.addin.xml")));
			var text = File.ReadAllText (log);
			Assert.Contains ("Installing Tool", text);
			Assert.Contains ("Installing Sample Addin", text);
			Assert.Contains ("installed " + msi, text);
		}

		[Fact]
		public void UnknownFileTypeStopsWithTheErrorShownAndTheNodeKept ()
		{
			var index = WriteIndex (Update ("Archive", Path.Combine (dir, "archive.zip"), false));
			var log = Path.Combine (dir, "update.log");
			string details = null, message = null;

			// The log is read with shared access because the form may still have it open for
			// writing.
			RunUpdater (index, log, () => File.Exists (log) && ReadShared (log).Contains ("ERROR:"), form => {
				// Find with true searches nested controls as well.
				var box = (TextBox)form.Controls.Find ("detailsBox", true).Single ();
				Assert.True (box.Visible);
				Assert.True (form.Controls.Find ("retryButton", true).Single ().Visible);
				details = box.Text;
				message = form.Controls.Find ("messageLabel", true).Single ().Text;
			});

			Assert.Contains ("Unknown file type", message);
			Assert.Contains ("Installing Archive", details);
			var doc = new XmlDocument ();
			doc.Load (index);
			// The failed update's node stays in the index.
			Assert.Equal (1, doc.DocumentElement.SelectNodes ("Update").Count);
		}

		static string ReadShared (string path)
		{
			using (var s = new FileStream (path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				return new StreamReader (s).ReadToEnd ();
		}
	}
}
