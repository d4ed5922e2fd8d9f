using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using MonoDevelop.Core;
using MonoDevelop.Projects;

[assembly: InternalsVisibleTo ("Tests")]

namespace MonoDevelop.MonoDroid
{
	/// <summary>
	/// An Android project: an application or a library, with the device chosen as the target of each
	/// configuration.
	/// </summary>
	public class MonoDroidProject : DotNetProject
	{
		readonly Dictionary<string, string> deviceTargets = new Dictionary<string, string> ();

		public MonoDroidProject ()
		{
		}

		public MonoDroidProject (string languageName)
			: base (languageName)
		{
		}

		/// <summary>
		/// The project options' AndroidApplication attribute tells whether the project is an application.
		/// </summary>
		public MonoDroidProject (string languageName, ProjectCreateInformation info, XmlElement projectOptions)
			: base (languageName, info, projectOptions)
		{
			IsAndroidApplication = string.Equals (projectOptions.GetAttribute ("AndroidApplication"), "true", StringComparison.OrdinalIgnoreCase);
		}

		public bool IsAndroidApplication { get; private set; }

		/// <summary>
		/// The folders, under the project's folder, that hold the Android resources.
		/// </summary>
		public string[] MonoDroidResourcePrefixes {
			get { return new [] { "Resources" }; }
		}

		public FilePath AndroidManifest {
			get { return BaseDirectory.Combine ("Properties", "AndroidManifest.xml"); }
		}

		public override IEnumerable<string> GetProjectTypes ()
		{
			yield return "MonoDroid";
			foreach (var type in base.GetProjectTypes ())
				yield return type;
		}

		public override SolutionItemConfiguration CreateConfiguration (string name)
		{
			var configuration = new MonoDroidProjectConfiguration (name);
			configuration.CopyFrom (base.CreateConfiguration (name));
			return configuration;
		}

		/// <summary>
		/// The ID of the device chosen for the configuration, or null.
		/// </summary>
		public string GetDeviceTarget (MonoDroidProjectConfiguration configuration)
		{
			string id;
			return configuration != null && deviceTargets.TryGetValue (configuration.Name, out id) ? id : null;
		}

		public void SetDeviceTarget (MonoDroidProjectConfiguration configuration, string id)
		{
			deviceTargets [configuration.Name] = id;
		}

		/// <summary>
		/// When the configuration's output was last written, or DateTime.MinValue when it was never built.
		/// </summary>
		public DateTime GetLastBuildTime (ConfigurationSelector configuration)
		{
			var output = GetOutputFileName (configuration);
			return File.Exists (output) ? File.GetLastWriteTime (output) : DateTime.MinValue;
		}
	}

	public class MonoDroidProjectConfiguration : DotNetProjectConfiguration
	{
		public MonoDroidProjectConfiguration (string name)
			: base (name)
		{
		}
	}

	public class MonoDroidBindingProjectConfiguration : MonoDroidProjectConfiguration
	{
		public MonoDroidBindingProjectConfiguration (string name)
			: base (name)
		{
		}
	}

	/// <summary>
	/// The build actions of the files of a binding project.
	/// </summary>
	public static class MonoDroidBindingBuildAction
	{
		public const string EmbeddedJar = "EmbeddedJar";
		public const string EmbeddedNativeLibrary = "EmbeddedNativeLibrary";
		public const string EmbeddedReferenceJar = "EmbeddedReferenceJar";
		public const string InputJar = "InputJar";
		public const string JavaDocIndex = "JavaDocIndex";
		public const string ReferenceJar = "ReferenceJar";
		public const string LibraryProjectProperties = "LibraryProjectProperties";
		public const string LibraryProjectZip = "LibraryProjectZip";
		public const string TransformFile = "TransformFile";
	}
}
