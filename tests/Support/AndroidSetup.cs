/*
 * A test fixture sets up the IDE around the Android add-in. It points environment variables at
 * stub Android tools, makes projects through the add-in's binding in a per-instance temporary
 * folder, and sets the IDE's global project, solution and configuration selection. The environment
 * and IDE state belong to the whole process, so Dispose clears the variables and selection, shuts
 * the IDE down and resets the activation service; each test using this class must dispose it
 * before the next one starts.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using MonoDevelop.Ide;
using MonoDevelop.MonoDroid;
using MonoDevelop.Projects;

namespace Tests
{
	/// <summary>
	/// The IDE's state around the Android add-in: projects made through its bindings, the Android tool
	/// settings, and the selection. Disposing puts everything back.
	/// </summary>
	public class AndroidSetup : IDisposable
	{
		/// <summary>
		/// Four levels up from the output directory to the stubs folder.
		/// </summary>
		static readonly string stubs = Path.GetFullPath (Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/AndroidTools"));
		public readonly string Folder = Path.Combine (Path.GetTempPath (), "android-" + Guid.NewGuid ().ToString ("N"));

		public static Project Create (IProjectBinding binding, string folder, string name, string options)
		{
			var doc = new XmlDocument ();
			doc.LoadXml (options);
			// The project goes to folder/name, and the root element of the options XML is passed
			// to the binding as its settings.
			return binding.CreateProject (new ProjectCreateInformation { ProjectName = name, ProjectBasePath = Path.Combine (folder, name) }, doc.DocumentElement);
		}

		public MonoDroidProject CreateApp (string name = "App")
		{
			return (MonoDroidProject)Create (new MonoDroidProjectBinding (), Folder, name, "<Options language=\"C#\" AndroidApplication=\"true\" />");
		}

		public void InstallSdk (bool installed = true)
		{
			// Passing null deletes the variable, which is how false uninstalls the tool.
			Environment.SetEnvironmentVariable ("ANDROID_SDK_PATH", installed ? Path.Combine (stubs, "sdk") : null);
		}

		public void InstallPlayer (bool installed = true)
		{
			Environment.SetEnvironmentVariable ("ANDROID_PLAYER_MANAGER", installed ? Path.Combine (stubs, "player", "manager") : null);
			Environment.SetEnvironmentVariable ("ANDROID_PLAYER_VERSION", installed ? "0.6.5" : null);
		}

		public void Devices (string setting)
		{
			Environment.SetEnvironmentVariable ("ANDROID_DEVICES", setting);
		}

		/// <summary>
		/// Selects the project in the IDE, as the startup item of its solution, in the Debug configuration.
		/// </summary>
		public MonoDroidProjectConfiguration Select (MonoDroidProject project, bool activeConfiguration = true)
		{
			IdeApp.ProjectOperations.CurrentSelectedProject = project;
			// A null project clears the selected project and solution.
			IdeApp.ProjectOperations.CurrentSelectedSolution = project != null ? new Solution { StartupItem = project } : null;
			IdeApp.Workspace.ActiveConfiguration = activeConfiguration ? new ConfigurationSelector ("Debug") : null;
			// First throws if the project has no configuration named Debug.
			return project != null ? (MonoDroidProjectConfiguration)project.Configurations.First (c => c.Name == "Debug") : null;
		}

		public static T CreateHandler<T> (string name)
		{
			// The true argument lets the activator use a non-public constructor of a type found by
			// name in the add-in assembly.
			return (T)Activator.CreateInstance (typeof (MonoDroidProject).Assembly.GetType ("MonoDevelop.MonoDroid." + name), true);
		}

		public void Dispose ()
		{
			InstallSdk (false);
			InstallPlayer (false);
			Devices (null);
			// Selection with the default argument still sets the Debug configuration; only the
			// project and solution are cleared.
			Select (null);
			IdeApp.Shutdown ();
			Xamarin.Components.Ide.Activation.ActivationService.ResetForTest ();
		}
	}
}
