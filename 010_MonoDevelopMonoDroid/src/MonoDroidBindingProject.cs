/*
 * Defines the binding project type. It lists MonoDroidBinding ahead of the inherited project
 * types, creates its own configuration class, and chooses build actions from a file's name,
 * extension and folder. GetDefaultBuildAction keeps the base result when that is Compile;
 * otherwise it tries the binding rules and falls back to the base result.
 */
namespace MonoDevelop.MonoDroid
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using MonoDevelop.Core;
	using MonoDevelop.Projects;
	using MonoDevelop.MonoDroid.Gui;

	public class MonoDroidBindingProject : MonoDroidProject
	{
		/// <summary>
		/// Folder names under the project base directory: .jar files in Jars become embedded jars,
		/// and .xml files in Transforms become transform files.
		/// </summary>
		const string MonoDroidJavaPrefix = "Jars";

		const string MonoDroidTransformPrefix = "Transforms";

		public override IEnumerable<string> GetProjectTypes ()
		{
			// Yielded first so the binding type comes before every inherited type.
			yield return "MonoDroidBinding";
			foreach (var t in base.GetProjectTypes ())
				yield return t;
		}

		/// <summary>
		/// Creates a new binding project
		/// </summary>
		public MonoDroidBindingProject () { }

		public MonoDroidBindingProject (string languageName)
			: base (languageName)
		{
		}

		public MonoDroidBindingProject (string languageName, ProjectCreateInformation info, XmlElement projectOptions)
			: base (languageName, info, projectOptions)
		{
		}

		public override SolutionItemConfiguration CreateConfiguration (string name)
		{
			var pc = new MonoDroidBindingProjectConfiguration (name);
			// Copies the settings the base class would create into the binding-specific
			// configuration.
			pc.CopyFrom (base.CreateConfiguration (name));
			return pc;
		}

		public override string GetDefaultBuildAction (string fileName)
		{
			var action = base.GetDefaultBuildAction (fileName);
			// Files the base class already compiles keep Compile and skip every binding rule
			// below.
			if (action == "Compile") {
				return action;
			}

			var file = (FilePath)fileName;
			// Name checks ignore case and come before the folder checks. So
			// Jars/Project.Properties gets LibraryProjectProperties, not EmbeddedJar.
			if (StringComparer.OrdinalIgnoreCase.Equals (file.FileName, "project.properties")) {
				return MonoDroidBindingBuildAction.LibraryProjectProperties;
			} else if (StringComparer.OrdinalIgnoreCase.Equals (file.FileName, "index.html")) {
				return MonoDroidBindingBuildAction.JavaDocIndex;
			} else if (file.HasExtension (".zip") || file.HasExtension (".aar")) {
				return MonoDroidBindingBuildAction.LibraryProjectZip;
			} else {
				// Example: Jars/foo.jar gives EmbeddedJar, but foo.jar in the project root matches
				// no rule and returns the base action. A .so file matches in any folder.
				FilePath jarDir = BaseDirectory.Combine (MonoDroidJavaPrefix), transformDir = BaseDirectory.Combine (MonoDroidTransformPrefix);
				if (file.IsChildPathOf (jarDir) && file.HasExtension (".jar"))
					return MonoDroidBindingBuildAction.EmbeddedJar;
				else if (file.HasExtension (".so"))
					return MonoDroidBindingBuildAction.EmbeddedNativeLibrary;
				else if (file.IsChildPathOf (transformDir) && file.HasExtension (".xml"))
					return MonoDroidBindingBuildAction.TransformFile;
			}

			return action;
		}

		/// <summary>
		/// Offered as the common choices, with Compile first and None last.
		/// </summary>
		protected override IList<string> GetCommonBuildActions ()
		{
			return new [] {
				"Compile",
				MonoDroidBindingBuildAction.EmbeddedJar,
				MonoDroidBindingBuildAction.EmbeddedNativeLibrary,
				MonoDroidBindingBuildAction.EmbeddedReferenceJar,
				MonoDroidBindingBuildAction.InputJar,
				MonoDroidBindingBuildAction.JavaDocIndex,
				MonoDroidBindingBuildAction.ReferenceJar,
				MonoDroidBindingBuildAction.LibraryProjectProperties,
				MonoDroidBindingBuildAction.LibraryProjectZip,
				MonoDroidBindingBuildAction.TransformFile,
				"None",
			};
		}
	}
}
