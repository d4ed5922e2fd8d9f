// Stand-in for the IDE host's application object and start-up (the IDE is not here). Plain: the state
// the add-ins read, plus the host-side start and shut down that an example needs to act as the IDE.
using System;
using System.Collections.Generic;
using MonoDevelop.Components.Commands;
using MonoDevelop.Projects;

namespace MonoDevelop.Ide
{
	public static class IdeApp
	{
		public static bool IsInitialized { get; private set; }

		public static CommandManager CommandService { get; } = new CommandManager ();

		public static RootWorkspace Workspace { get; } = new RootWorkspace ();

		public static Gui.Workbench Workbench { get; } = new Gui.Workbench ();

		public static ProjectOperations ProjectOperations { get; } = new ProjectOperations ();

		public static event EventHandler Exited;
		public static event EventHandler FocusIn;
		public static event EventHandler FocusOut;

		static readonly List<Extensions.IdeCustomizer> customizers = new List<Extensions.IdeCustomizer> ();

		/// <summary>
		/// Host side: starts the IDE with the add-ins' customizers: each is initialized, the IDE is marked
		/// up, then each is told so.
		/// </summary>
		public static void Start (params Extensions.IdeCustomizer[] ideCustomizers)
		{
			customizers.AddRange (ideCustomizers);
			foreach (var customizer in ideCustomizers)
				customizer.Initialize ();
			IsInitialized = true;
			foreach (var customizer in ideCustomizers)
				customizer.OnIdeInitialized ();
		}

		/// <summary>
		/// Host side: shuts the IDE down, telling each customizer.
		/// </summary>
		public static void Shutdown ()
		{
			foreach (var customizer in customizers)
				customizer.OnCoreShutdown ();
			customizers.Clear ();
			IsInitialized = false;
			Exited?.Invoke (null, EventArgs.Empty);
		}
	}

	public class ProjectOperations
	{
		/// <summary>
		/// Set on the host side: what is selected in the IDE.
		/// </summary>
		public Solution CurrentSelectedSolution { get; set; }

		public Project CurrentSelectedProject { get; set; }

		public void Save (Project project)
		{
			project.Save ();
		}
	}

	public static class DesktopService
	{
		public static Xwt.Toolkit NativeToolkit {
			get { return Xwt.Toolkit.CurrentEngine; }
		}
	}

	public static class MessageService
	{
		/// <summary>
		/// Runs the dialog until the user answers it, closes it, and gives the answer.
		/// </summary>
		public static int ShowCustomDialog (Gtk.Dialog dialog, Gtk.Window parent = null)
		{
			dialog.TransientFor = parent ?? IdeApp.Workbench.RootWindow;
			try {
				return dialog.Run ();
			} finally {
				dialog.Hide ();
			}
		}

		public static void ShowError (string message)
		{
			Console.Error.WriteLine ("Error: " + message);
		}
	}

	public class RootWorkspace
	{
		readonly List<Project> projects = new List<Project> ();

		/// <summary>
		/// Set on the host side: the configuration chosen in the IDE's toolbar.
		/// </summary>
		public ConfigurationSelector ActiveConfiguration { get; set; }

		/// <summary>
		/// Host side: opens a project in the workspace.
		/// </summary>
		public void Add (Project project)
		{
			projects.Add (project);
		}

		public IEnumerable<Project> GetAllProjects ()
		{
			return projects.ToArray ();
		}

		public Project GetProjectContainingFile (MonoDevelop.Core.FilePath fileName)
		{
			foreach (var project in projects)
				if (project.BaseDirectory.IsNullOrEmpty == false && fileName.IsChildPathOf (project.BaseDirectory))
					return project;
			return null;
		}
	}
}

namespace MonoDevelop.Ide.Extensions
{
	public abstract class IdeCustomizer
	{
		protected internal virtual void Initialize ()
		{
		}

		protected internal virtual void OnIdeInitialized ()
		{
		}

		protected internal virtual void OnCoreShutdown ()
		{
		}
	}
}

namespace MonoDevelop.Ide.Commands
{
	public enum EditCommands
	{
		Undo,
		Redo,
		Cut,
		Copy,
		Paste,
		Delete,
	}
}
