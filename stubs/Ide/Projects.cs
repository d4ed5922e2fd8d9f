// Stand-in for the IDE host's project model (the IDE is not here). Plain: the members the add-ins call,
// plus the host-side calls that an example needs to act as the IDE (registering project types, setting
// the author information, running a build through the project service extensions). The IDE's own build of a project is the host's: here
// it records that it ran, in the project's BuildLog, and succeeds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using MonoDevelop.Core;

namespace MonoDevelop.Projects
{
	public class SolutionItem
	{
		public string Name { get; set; }
	}

	public class ProjectService
	{
		readonly HashSet<string> projectTypes = new HashSet<string> { "DotNet" };

		/// <summary>
		/// Host side: a project type that an installed add-in lets the IDE create.
		/// </summary>
		public void RegisterProjectType (string type)
		{
			projectTypes.Add (type);
		}

		public bool CanCreateProject (string type)
		{
			return projectTypes.Contains (type);
		}
	}

	public static class Services
	{
		public static ProjectService ProjectService { get; } = new ProjectService ();
	}

	public class AuthorInformation
	{
		/// <summary>
		/// Host side: the author information from the IDE's preferences.
		/// </summary>
		public static AuthorInformation Default { get; set; } = new AuthorInformation ();

		public string Name { get; set; }
		public string Company { get; set; }
	}

	public class Solution : SolutionItem
	{
		public SolutionItem StartupItem { get; set; }
	}

	public interface IBuildTarget
	{
		void SetNeedsBuilding (bool value, ConfigurationSelector configuration);
	}

	/// <summary>
	/// Picks a configuration of an item by its name.
	/// </summary>
	public class ConfigurationSelector
	{
		public ConfigurationSelector (string id)
		{
			Id = id;
		}

		public string Id { get; private set; }

		public SolutionItemConfiguration GetConfiguration (Project item)
		{
			return item.Configurations.FirstOrDefault (c => c.Name == Id);
		}
	}

	public class SolutionItemConfiguration
	{
		public SolutionItemConfiguration (string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public virtual void CopyFrom (SolutionItemConfiguration configuration)
		{
		}

		public ConfigurationSelector Selector {
			get { return new ConfigurationSelector (Name); }
		}
	}

	public class DotNetProjectConfiguration : SolutionItemConfiguration
	{
		public DotNetProjectConfiguration (string name) : base (name)
		{
			DebugMode = name == "Debug";
			DefineSymbols = DebugMode ? "DEBUG;TRACE" : "TRACE";
		}

		public bool DebugMode { get; set; }
		public string DefineSymbols { get; set; }
		public FilePath OutputDirectory { get; set; }

		public override void CopyFrom (SolutionItemConfiguration configuration)
		{
			var other = configuration as DotNetProjectConfiguration;
			if (other == null)
				return;
			DebugMode = other.DebugMode;
			DefineSymbols = other.DefineSymbols;
			OutputDirectory = other.OutputDirectory;
		}
	}

	public class ProjectCreateInformation
	{
		public string ProjectName { get; set; }
		public FilePath ProjectBasePath { get; set; }
	}

	public interface IProjectBinding
	{
		Project CreateProject (ProjectCreateInformation info, XmlElement projectOptions);
		Project CreateSingleFileProject (string sourceFile);
		bool CanCreateSingleFileProject (string sourceFile);
		string Name { get; }
	}

	public class ProjectFile
	{
		public ProjectFile (FilePath filePath, string buildAction)
		{
			FilePath = filePath;
			BuildAction = buildAction;
		}

		public FilePath FilePath { get; private set; }
		public string BuildAction { get; set; }
	}

	public class ProjectFileCollection : List<ProjectFile>
	{
		public ProjectFile GetFile (string fileName)
		{
			return this.FirstOrDefault (f => f.FilePath == (FilePath)fileName);
		}

		public void Remove (string fileName)
		{
			RemoveAll (f => f.FilePath == (FilePath)fileName);
		}
	}

	/// <summary>
	/// The user's own settings of a project.
	/// </summary>
	public class PropertyBag
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public T GetValue<T> (string name, T defaultValue)
		{
			object value;
			return values.TryGetValue (name, out value) ? (T)value : defaultValue;
		}

		public void SetValue<T> (string name, T value)
		{
			values [name] = value;
		}
	}

	public class TargetFrameworkMoniker
	{
		public TargetFrameworkMoniker (string identifier, string version)
		{
			Identifier = identifier;
			Version = version;
		}

		public string Identifier { get; private set; }
		public string Version { get; private set; }
	}

	public class TargetFramework
	{
		public TargetFramework (TargetFrameworkMoniker id)
		{
			Id = id;
		}

		public TargetFrameworkMoniker Id { get; private set; }
	}

	public class SolutionItemEventArgs : EventArgs
	{
		public SolutionItemEventArgs (SolutionItem item)
		{
			SolutionItem = item;
		}

		public SolutionItem SolutionItem { get; private set; }
	}

	public class Project : SolutionItem, IBuildTarget
	{
		readonly HashSet<string> needsBuilding = new HashSet<string> ();

		public ProjectFileCollection Files { get; } = new ProjectFileCollection ();

		public PropertyBag UserProperties { get; } = new PropertyBag ();

		public System.Collections.Hashtable ExtendedProperties { get; } = new System.Collections.Hashtable ();

		public event EventHandler<SolutionItemEventArgs> Saved;

		public void AddFiles (IEnumerable<FilePath> files, string buildAction)
		{
			foreach (var file in files)
				Files.Add (new ProjectFile (file, buildAction));
		}

		/// <summary>
		/// Host side: the IDE writes the project. Here it counts the saves and tells the listeners.
		/// </summary>
		public void Save ()
		{
			SaveCount++;
			Saved?.Invoke (this, new SolutionItemEventArgs (this));
		}

		public int SaveCount { get; private set; }

		public FilePath BaseDirectory { get; set; }

		public List<SolutionItemConfiguration> Configurations { get; } = new List<SolutionItemConfiguration> ();

		/// <summary>
		/// Host side: what the IDE's own build did for this project.
		/// </summary>
		public List<string> BuildLog { get; } = new List<string> ();

		public virtual IEnumerable<string> GetProjectTypes ()
		{
			yield return "Project";
		}

		public virtual SolutionItemConfiguration CreateConfiguration (string name)
		{
			return new SolutionItemConfiguration (name);
		}

		public virtual string GetDefaultBuildAction (string fileName)
		{
			return "None";
		}

		protected virtual IList<string> GetCommonBuildActions ()
		{
			return new [] { "None" };
		}

		/// <summary>
		/// Host side: the build actions the IDE offers for the project's files, in order.
		/// </summary>
		public IList<string> GetBuildActions ()
		{
			return GetCommonBuildActions ();
		}

		public void SetNeedsBuilding (bool value, ConfigurationSelector configuration)
		{
			if (value)
				needsBuilding.Add (configuration.Id);
			else
				needsBuilding.Remove (configuration.Id);
		}

		public bool GetNeedsBuilding (ConfigurationSelector configuration)
		{
			return needsBuilding.Contains (configuration.Id);
		}

		public FilePath GetOutputFileName (ConfigurationSelector configuration)
		{
			return BaseDirectory.Combine ("bin", configuration.Id, Name + ".dll");
		}
	}

	public class DotNetProject : Project
	{
		public DotNetProject ()
		{
		}

		public DotNetProject (string languageName)
		{
			LanguageName = languageName;
		}

		public DotNetProject (string languageName, ProjectCreateInformation info, XmlElement projectOptions)
			: this (languageName)
		{
			Name = info.ProjectName;
			BaseDirectory = info.ProjectBasePath;
			Configurations.Add (CreateConfiguration ("Debug"));
			Configurations.Add (CreateConfiguration ("Release"));
		}

		public string LanguageName { get; private set; }

		/// <summary>
		/// Set on the host side: the framework the project targets.
		/// </summary>
		public TargetFramework TargetFramework { get; set; } = new TargetFramework (new TargetFrameworkMoniker ("MonoAndroid", "v5.0"));

		public override IEnumerable<string> GetProjectTypes ()
		{
			yield return "DotNet";
			foreach (var type in base.GetProjectTypes ())
				yield return type;
		}

		public override SolutionItemConfiguration CreateConfiguration (string name)
		{
			return new DotNetProjectConfiguration (name) { OutputDirectory = BaseDirectory.Combine ("bin", name) };
		}

		/// <summary>
		/// Source files of the project's language are compiled; others get the base action.
		/// </summary>
		public override string GetDefaultBuildAction (string fileName)
		{
			var extensions = new Dictionary<string, string> { { "C#", ".cs" }, { "F#", ".fs" }, { "VBNet", ".vb" } };
			string extension;
			if (LanguageName != null && extensions.TryGetValue (LanguageName, out extension) && ((FilePath)fileName).HasExtension (extension))
				return "Compile";
			return base.GetDefaultBuildAction (fileName);
		}

		protected override IList<string> GetCommonBuildActions ()
		{
			return new [] { "Compile", "None", "EmbeddedResource", "Content" };
		}
	}

	public class BuildError
	{
		public string FileName { get; set; }
		public int Line { get; set; }
		public int Column { get; set; }
		public string ErrorNumber { get; set; }
		public string ErrorText { get; set; }
	}

	public class BuildResult
	{
		public List<BuildError> Errors { get; } = new List<BuildError> ();

		public int ErrorCount {
			get { return Errors.Count; }
		}

		public bool Failed {
			get { return ErrorCount > 0; }
		}

		public void AddError (string file, int line, int col, string errorNum, string text)
		{
			Errors.Add (new BuildError { FileName = file, Line = line, Column = col, ErrorNumber = errorNum, ErrorText = text });
		}

		public void AddError (string text)
		{
			AddError (null, 0, 0, null, text);
		}
	}

	/// <summary>
	/// An add-in's hook into the IDE's build and run of the items it supports.
	/// </summary>
	public class ProjectServiceExtension
	{
		public virtual bool SupportsItem (IBuildTarget item)
		{
			return true;
		}

		/// <summary>
		/// The IDE's own build: records that it ran and succeeds.
		/// </summary>
		protected virtual BuildResult Build (IProgressMonitor monitor, IBuildTarget item, ConfigurationSelector configuration)
		{
			var project = item as Project;
			if (project != null)
				project.BuildLog.Add ("Build " + configuration.Id + (project.GetNeedsBuilding (configuration) ? " (needs building)" : ""));
			return new BuildResult ();
		}

		/// <summary>
		/// The IDE's own run of a target: records that it ran and succeeds.
		/// </summary>
		public virtual BuildResult RunTarget (IProgressMonitor monitor, IBuildTarget item, string target, ConfigurationSelector configuration)
		{
			var project = item as Project;
			if (project != null)
				project.BuildLog.Add ("Target " + target + " " + configuration.Id);
			return new BuildResult ();
		}

		/// <summary>
		/// Host side: the IDE builds an item through this extension when it supports the item.
		/// </summary>
		public BuildResult BuildItem (IProgressMonitor monitor, IBuildTarget item, ConfigurationSelector configuration)
		{
			return SupportsItem (item) ? Build (monitor, item, configuration) : new ProjectServiceExtension ().Build (monitor, item, configuration);
		}
	}
}
