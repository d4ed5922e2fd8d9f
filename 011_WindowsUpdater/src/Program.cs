/*
 * Runs in one of two modes chosen by its arguments. Without the marker it quotes the path
 * arguments, relaunches itself elevated with the marker and a pipe name appended, then reads two
 * lines back over that pipe to decide whether to show a restart dialog or start a reported
 * executable. With the marker it shows the progress form.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.IO.Pipes;
using System.IO;
using System.Windows.Forms;

namespace WindowsUpdater {
  static class Program {
    static void SpawnUpdater(string[] args) {
      // The process id makes the pipe name unique; the child receives it as args[5].
      string pipename = "XSUpdater" + Process.GetCurrentProcess().Id.ToString();

      var server = new NamedPipeServerStream(pipename);

      var si = new ProcessStartInfo(Application.ExecutablePath);
      si.Arguments = string.Join(" ", args.Concat(new[] { "UpdaterMode", pipename }));
      si.Verb = "runas";
      Process.Start(si);

      server.WaitForConnection();
      var reader = new StreamReader(server);
      string executedPath = reader.ReadLine();
      bool wasRuntimeUpdate;
      // If the second line is missing or unparsable, nothing is restarted or launched.
      bool success = bool.TryParse(reader.ReadLine(), out wasRuntimeUpdate);

      if(success) {
        if(wasRuntimeUpdate) {
          new RestartDialog().ShowDialog();
        } else if(!string.IsNullOrEmpty(executedPath)) {
          Process.Start(executedPath);
        }
      }

      server.Close();
    }

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] args) {
      // The marker sits at index 4 because SpawnUpdater appends it after four original arguments.
      if(args.Length >= 6 && args[4] == "UpdaterMode") {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new ProgressForm(args[0], int.Parse(args[1]), args[2], args[3], args[5]));
      } else {
        // Quoting keeps paths with spaces as single arguments once they are space-joined.
        args[0] = "\"" + args[0] + "\"";
        args[2] = "\"" + args[2] + "\"";
        args[3] = "\"" + args[3] + "\"";
        SpawnUpdater(args);
      }
    }
  }
}
