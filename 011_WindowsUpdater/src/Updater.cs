/*
 * Reads an XML index of updates, stops the running IDE process, installs downloaded prerequisites
 * and each pending .msi or .mpack update, then sends a launcher the path to start over a named
 * pipe. InstallUpdates runs on the caller's thread: it opens the logs, loads the index, connects
 * the pipe, starts background downloads guarded by reset events, and then starts Run on a
 * background thread. Run waits on those events, removes each installed node from the index and
 * saves the index after each one. Progress and errors are marshalled onto the ProgressForm, and
 * Log keeps an in-memory copy of the log that is used as error details.
 */
using System;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.IO.Pipes;
using System.Net;
using Microsoft.Win32;

namespace WindowsUpdater
{
	/// <summary>
	/// Marks an expected failure; Install leaves the stack trace out of the error details for this
	/// type only.
	/// </summary>
	internal class InstallException: Exception
	{
		public InstallException (string msg): base (msg)
		{
		}
	}

	class Updater
	{
		const string net45Download = "https://go.microsoft.com/?linkid=9831985";
		const string msbuild12Download = "https://download.microsoft.com/download/9/B/B/9BB1309E-1A8F-4A47-A6C5-ECF76672A3B3/BuildTools_Full.exe";
		const string msbuild14Download = "https://download.microsoft.com/download/E/E/D/EEDF18A8-4AED-4CE0-BEBE-70A83094FC5A/BuildTools_Full.exe";

		/// <summary>
		/// Installer exit code counted as success, but it also sets pcRestart.
		/// </summary>
		const int ERROR_SUCCESS_REBOOT_REQUIRED = 3010;

		string mdPath;
		string indexFile;
		string logFile;
		string appName = "Xamarin Studio";
		string pipeName;
		/// <summary>
		/// Set to -1 when no update requires a restart, which skips the shutdown step and drops the
		/// extra 20 progress units.
		/// </summary>
		int mdpid;
		bool restart;
		/// <summary>
		/// Set when any installer exits with 3010, and sent to the launcher after the path.
		/// </summary>
		bool pcRestart;
		XmlDocument doc;
		Thread thread;
		ProgressForm progressForm;
		StreamWriter logWriter;
		StringWriter stringLogWriter;
		NamedPipeClientStream starterPipe;

		string msbuild12Location;
		string msbuild14Location;
		string net45Location;

		/// <summary>
		/// Each event starts signaled and is reset only just before its download begins, so the
		/// completion handler is the only thing that releases the waiting installer.
		/// </summary>
		ManualResetEvent dlMSBuild12Event = new ManualResetEvent (true);
		ManualResetEvent dlMSBuildEvent = new ManualResetEvent (true);
		ManualResetEvent dlNET45Event = new ManualResetEvent (true);
		internal bool MustInstallMSBuild14 { get; set; }
		internal bool MustInstallNET45 { get; set; }
		internal bool MustInstallMSBuild12 { get; set; }

		public Updater (ProgressForm progressForm, string mdPath, int mdpid, string indexFile, string logFile, string pipeName)
		{
			this.mdPath = mdPath;
			this.progressForm = progressForm;
			this.mdpid = mdpid;
			this.indexFile = indexFile;
			this.logFile = logFile;
			this.pipeName = pipeName;

			if (mdPath.IndexOf ("MonoDevelop") != -1)
				appName = "Xamarin Studio";

			// Downloaded installers are saved in the index file's directory.
			net45Location = Path.Combine (Path.GetDirectoryName (indexFile), "net45.exe");
			msbuild14Location = Path.Combine (Path.GetDirectoryName (indexFile), "msbuild14.exe");
			msbuild12Location = Path.Combine (Path.GetDirectoryName (indexFile), "msbuild12.exe");
		}
		
		public void InstallUpdates ()
		{
			// A writer left from an earlier call is closed before the log file is reopened and
			// truncated.
			if (logWriter != null)
				logWriter.Close ();
			
			logWriter = new StreamWriter (logFile);
			stringLogWriter = new StringWriter ();
			Log ("Starting installation");
			
			doc = new XmlDocument ();
			doc.Load (indexFile);
			
			// The XPath selects Update children whose RequiresRestart element text is exactly
			// 'true'.
			if (doc.DocumentElement.SelectNodes ("Update[RequiresRestart='true']").Count == 0) {
				mdpid = -1;
				restart = false;
			} else
				restart = true;

			// The pipe is connected once and reused on later calls; Connect blocks until the
			// server end exists.
			if (starterPipe == null) {
				starterPipe = new NamedPipeClientStream (pipeName);
				starterPipe.Connect ();
			}
			
			XmlNodeList pending = doc.DocumentElement.SelectNodes ("Update[Status='PendingInstall']");
			// Each pending update is worth 100 units, plus 20 when the IDE must be stopped; for
			// example, 3 pending updates with a restart give a maximum of 320.
			progressForm.Init (pending.Count, pending.Count*100 + (mdpid != -1 ? 20 : 0));

			if (MustInstallNET45) {
				dlNET45Event.Reset ();
				WebClient net45Client = new WebClient ();
				// The handler sets the event whether the download completed, failed or was
				// cancelled, so the wait in InstallPrerequisite is released in every case.
				net45Client.DownloadFileCompleted += delegate (object e, System.ComponentModel.AsyncCompletedEventArgs p) {
					dlNET45Event.Set ();
				};
				net45Client.DownloadFileAsync (new Uri (net45Download), net45Location);
			}


			if (MustInstallMSBuild14) {
				dlMSBuildEvent.Reset ();
				WebClient msbuild14Client = new WebClient ();
				msbuild14Client.DownloadFileCompleted += delegate (object e, System.ComponentModel.AsyncCompletedEventArgs p) {
					dlMSBuildEvent.Set ();
				};
				msbuild14Client.DownloadFileAsync (new Uri (msbuild14Download), msbuild14Location);
			}
			
			if (MustInstallMSBuild12) {
				dlMSBuild12Event.Reset ();
				WebClient msbuild12Client = new WebClient ();
				msbuild12Client.DownloadFileCompleted += delegate (object e, System.ComponentModel.AsyncCompletedEventArgs p) {
					dlMSBuild12Event.Set ();
				};
				msbuild12Client.DownloadFileAsync (new Uri (msbuild12Download), msbuild12Location);
			}

			thread = new Thread (Run);
			// A background thread does not keep the process alive, and it leaves the UI thread
			// free to run the Invoke calls made from Run.
			thread.IsBackground = true;
			thread.Start ();
		}
		
		/// <summary>
		/// Returns true at once when nothing is needed. Otherwise it blocks until the download
		/// event is set, runs the installer and waits for it. Exit code 0 or 3010 steps progress
		/// and returns true; any other code reports an error carrying the log so far and returns
		/// false, which makes Run stop.
		/// </summary>
		bool InstallPrerequisite (bool mustInstall, string productName, ManualResetEvent mre, string path)
		{
			Log (string.Format ("Installing {0} - {1}", productName, mustInstall));
			if (!mustInstall)
				return true;

			SetProgressMessage ("Waiting for " + productName + " to be downloaded");
			mre.WaitOne ();
			SetProgressMessage ("Installing " + productName);
			
			var p = Process.Start (path);
			p.WaitForExit ();

			switch (p.ExitCode) {
			case ERROR_SUCCESS_REBOOT_REQUIRED:
				pcRestart = true;
				goto case 0;
			case 0:
				StepProgress (100);
				return true;
			default:
				string title = "The installation of " + productName + " failed or was cancelled.";
				string details = stringLogWriter.ToString ();
				ReportError (title, title, details);
				return false;
			}
		}

		/// <summary>
		/// Steps run in a fixed order: shutdown, the three prerequisites, the pending updates, then
		/// the pipe message. A false result returns early, and the finally block still closes the
		/// log. Only the path that ends normally reaches Application.Exit, so the form stays open
		/// to show the error.
		/// </summary>
		void Run ()
		{
			try {
				if (mdpid != -1) {
					if (!ShutdownMonoDevelop ())
						return;
					
					Log (appName + " Stopped");
				}

				DateTime updateStarted = DateTime.Now;

				if (!InstallPrerequisite (MustInstallNET45, ".NET Framework 4.5.1", dlNET45Event, net45Location))
					return;

				if (!InstallPrerequisite (MustInstallMSBuild14, "Microsoft Build Tools 2015", dlMSBuildEvent, msbuild14Location))
					return;

				if (!InstallPrerequisite (MustInstallMSBuild12, "Microsoft Build Tools 2013", dlMSBuild12Event, msbuild12Location))
					return;
				
				// The indexer returns the first child element named Update, or null when there is
				// none.
				XmlNode node = doc.DocumentElement ["Update"];
				while (node != null) {
					if (node.Name == "Update" && node ["Status"] != null && node ["Status"].InnerText == "PendingInstall") {
						if (Install (node)) {
							// The sibling is read before RemoveChild, because a removed node no
							// longer has siblings. Saving after each removal records in the index
							// which updates are done.
							XmlNode next = node.NextSibling;
							doc.DocumentElement.RemoveChild (node);
							node = next;
							doc.Save (indexFile);
						} else
							return;
					} else {
						node = node.NextSibling;
					}
				}
				
				if (restart) {
					// Try to guess the path of the new executable
					
					string newPath = FindMonoDevelopLauncher (updateStarted);
					if (newPath != null)
						mdPath = newPath;
					
					Log ("Starting " + appName + " located at: " + mdPath);
					// The launcher receives two lines: the executable or shortcut path, then
					// pcRestart as "True" or "False".
					var p = new StreamWriter (starterPipe);
					p.WriteLine (mdPath);
					p.WriteLine (pcRestart);
					p.Flush ();
				}
				starterPipe.Close ();
			} catch (Exception ex) {
				ReportError ("Unhandled exception", ex);
				return;
			} finally {
				logWriter.Close ();
				logWriter = null;
			}
			
			Application.Exit ();
		}

		/// <summary>
		/// GetProcessById throws ArgumentException when no process has that id; that case counts as
		/// closed and leaves p null.
		/// </summary>
		internal static bool IsMonoDevelopClosed(int pid, out Process p)
		{
			p = null;
			try {
				p = Process.GetProcessById(pid);
			}
			catch (ArgumentException) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// Asks the main window to close, then waits up to 5 seconds twice (10 in all) before
		/// reporting an error. An exception thrown after the process has already exited still
		/// counts as success.
		/// </summary>
		bool ShutdownMonoDevelop ()
		{
			SetProgressMessage ("Stopping " + appName);
			
			Process p;
			if (IsMonoDevelopClosed (mdpid, out p))
				return true;
			
			try {
				if (!p.HasExited) {
					p.CloseMainWindow ();
					if (!p.WaitForExit (5000)) {
						SetProgressMessage ("Waiting for " + appName + " to stop");
						if (!p.WaitForExit (5000)) {
							ReportError (appName + " can't be automatically stopped", "Please close " + appName + " and click on Retry to continue", "");
							return false;
						}
					}
				}
				return true;
			} catch (Exception ex) {
				if (p != null && p.HasExited)
					return true;
				ReportError (appName + " can't be automatically stopped", "Please close " + appName + " and click on Retry to continue", ex.ToString ());
				return false;
			}
		}

		
		/// <summary>
		/// Chooses the installer by the exact extension string, so ".MSI" is treated as unknown. A
		/// RequiresInteractiveInstall value that cannot be parsed leaves interactive false. Any
		/// failure is reported with the log so far and returns false.
		/// </summary>
		bool Install (XmlNode update)
		{
			SetProgressMessage ("Installing " + update ["Name"].InnerText);
			
			string file = update ["File"].InnerText;
			try {
				if (Path.GetExtension (file) == ".msi") {
					bool interactive = false;
					if (update ["RequiresInteractiveInstall"] != null)
						bool.TryParse (update ["RequiresInteractiveInstall"].InnerText, out interactive);
					InstallMsi (file, interactive);
				} else if (Path.GetExtension (file) == ".mpack") {
					InstallMpack (file);
				} else {
					throw new InstallException ("Unknown file type: " + file);
				}
			} catch (Exception ex) {
				string title = "The installation of " + update ["Name"].InnerText + " failed.";
				string details = stringLogWriter.ToString ();
				if (!(ex is InstallException))
					details += "\n\n" + ex;
				ReportError (title, ex.Message, details);
				return false;
			}
			return true;
		}
		
		void InstallMsi (string file, bool interactive)
		{
			string tmpLogFile = Path.GetTempFileName ();
			
			try {
				var psi = new ProcessStartInfo ();
				psi.FileName = "msiexec";
				// For example: /i "a.msi" /qn /norestart /log "tmp". /qf shows the full installer
				// UI and /qn shows none; /norestart stops msiexec from rebooting on its own.
				psi.Arguments = "/i \"" + file + "\" " + (interactive ? "/qf" : "/qn") + " /norestart /log \"" + tmpLogFile + "\"";
				psi.CreateNoWindow = true;
				var p = Process.Start (psi);
				p.WaitForExit ();
				if (p.ExitCode != 0) {
					if (p.ExitCode == ERROR_SUCCESS_REBOOT_REQUIRED) {
						pcRestart = true;
					} else {
						throw new InstallException (string.Format ("msiexec command failed [ErrorCode: {0}]", p.ExitCode));
					}
				}
			} finally {
				// The msiexec log is copied into this log and deleted even when the install
				// failed. Read errors are swallowed so they cannot replace the InstallException,
				// and progress is stepped on both paths.
				try {
					string msiLog = File.ReadAllText (tmpLogFile);
					Log (">>>>> Begin msiexec log");
					Log (msiLog);
					Log ("<<<<< End msiexec log");
					File.Delete (tmpLogFile);
				} catch {
				}

				StepProgress (100);
			}
		}

		void InstallMpack (string file)
		{
			try {
				string launcherFolder = Path.GetDirectoryName (mdPath);
				// mdtool.exe is expected in the same folder as mdPath.
				string mdToolPath = Path.Combine (launcherFolder, "mdtool.exe");
				Process p = new Process ();
				p.StartInfo.FileName = mdToolPath;
				p.StartInfo.Arguments = "-v setup i -y \"" + file + "\"";
				p.StartInfo.CreateNoWindow = true;
				p.StartInfo.UseShellExecute = false;
				p.StartInfo.RedirectStandardOutput = true;
				// Redirected output arrives on another thread, one line per event, and each line
				// is logged as it comes.
				p.OutputDataReceived += delegate (object sender, DataReceivedEventArgs args) {
					Log (args.Data);
				};
				Log (">>>>> Begin mdtool log");
				Log ("mdtool " + p.StartInfo.Arguments);
				p.Start ();
				p.BeginOutputReadLine ();
				p.WaitForExit ();
				Log ("<<<<< End mdtool log");
				if (p.ExitCode != 0)
					throw new InstallException ("mdtool command failed");
			} finally {
				StepProgress (100);
			}
		}
		
		/// <summary>
		/// Searches the user's Start Menu first, then the all-users one, for a shortcut written
		/// since the update began; Run uses a match in place of mdPath.
		/// </summary>
		static string FindMonoDevelopLauncher (DateTime createdSince)
		{
			// Look for the launcher in the start menu
			
			string launcher = FindFile ("Xamarin Studio.lnk", Environment.GetFolderPath (Environment.SpecialFolder.StartMenu), createdSince);
			if (launcher != null)
				return launcher;
			return FindFile ("Xamarin Studio.lnk", Environment.GetFolderPath (Environment.SpecialFolder.CommonStartMenu), createdSince);
		}
		
		/// <summary>
		/// Depth-first: the files of a directory are checked before its subdirectories.
		/// DateTime.MinValue turns off the time check. Any exception, such as denied access, makes
		/// this directory's search return null, and the search of its parent carries on with the
		/// remaining siblings.
		/// </summary>
		static string FindFile (string name, string path, DateTime createdSince)
		{
			try {
				if (!Directory.Exists (path))
					return null;
				
				// Look into the direcotry
				foreach (string f in Directory.EnumerateFiles (path)) {
					if (Path.GetFileName (f) == name) {
						if (createdSince == DateTime.MinValue || File.GetLastWriteTime (f) >= createdSince)
							return f;
					}
				}
				
				// Look into sub-directories
				foreach (string d in Directory.EnumerateDirectories (path)) {
					string r = FindFile (name, d, createdSince);
					if (r != null)
						return r;
				}
				return null;
			} catch {
				return null;
			}
		}
		
		void SetProgressMessage (string msg)
		{
			Log (msg);
			// Invoke blocks the worker thread until the UI thread has shown the message.
			progressForm.Invoke ((Action)(() => progressForm.ShowProgressMessage (msg)));
		}
		
		void StepProgress (int amount)
		{
			progressForm.Invoke ((Action)(() => progressForm.StepProgress (amount)));
		}
		
		void ReportError (string title, string message, string details)
		{
			Log ("ERROR: " + title);
			Log (message);
			if (!string.IsNullOrEmpty (details))
				Log (details);
			
			// BeginInvoke does not wait, so the worker thread can return and finish while the form
			// shows the error.
			progressForm.BeginInvoke ((Action)(() => progressForm.ReportError (title, message, details)));
		}
		
		void ReportError (string message, Exception ex)
		{
			ReportError (message, ex != null ? ex.Message : "", ex != null ? ex.ToString () : "");
		}
		
		/// <summary>
		/// Writes to both targets. It needs the writers that InstallUpdates creates, and Run's
		/// finally sets logWriter to null.
		/// </summary>
		void Log (string s)
		{
			stringLogWriter.WriteLine (s);
			logWriter.WriteLine (s);
			logWriter.Flush ();
		}
	}
}
