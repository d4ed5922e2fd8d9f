/*
 * Builds a raw template file's path the way the base template does, then strips its final
 * extension so that the file is created without one.
 */
using System.IO;
using MonoDevelop.Ide.Templates;
using MonoDevelop.Ide.Gui;
using MonoDevelop.Projects;
using MonoDevelop.Core;

namespace XamarinStudio.Forms
{
	public class RawFileNoExtensionDescriptionTemplate : RawFileDescriptionTemplate
	{
		public RawFileNoExtensionDescriptionTemplate ()
		{
		}

		public override string GetFileName (MonoDevelop.Projects.SolutionItem policyParent, MonoDevelop.Projects.Project project, string language, string baseDirectory, string entryName)
		{
			string fileName = base.GetFileName (policyParent, project, language, baseDirectory, entryName);
			string folder = Path.GetDirectoryName (fileName);
			string nameNoExt = Path.GetFileNameWithoutExtension (fileName);
			// For example, a base path of src/Foo.txt becomes src/Foo, and src/a.b.c becomes
			// src/a.b, because only the last extension is removed.
			return Path.Combine (folder, nameNoExt);
		}
	}
}
