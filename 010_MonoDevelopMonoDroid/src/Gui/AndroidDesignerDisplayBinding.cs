/*
 * Decides which project files open in the Android layout editor and creates the editor view for
 * them. A file qualifies only when its owner is a MonoDroidProject, its parent folder name starts
 * with "layout" in any case, it ends in .xml or .axml, and it lies under one of the project's
 * resource prefix directories.
 */
using System;

using MonoDevelop.Ide.Gui;
using MonoDevelop.Projects;
using MonoDevelop.Core;

namespace MonoDevelop.MonoDroid.Gui
{
	public class AndroidDesignerDisplayBinding : IViewDisplayBinding
	{
		#region IDisplayBinding implementation

		public string Name {
			get {
				return GettextCatalog.GetString ("Layout Editor");
			}
		}

		public IViewContent CreateContent (FilePath fileName, string mimeType, Project ownerProject)
		{
			return new AndroidDesignerView ();
		}

		public bool CanHandle (FilePath fileName, string mimeType, Project ownerProject)
		{
			var mdp = ownerProject as MonoDroidProject;
			if (mdp == null)
				return false;

			FilePath fPath;
			FilePath resourceDir;
			var currentPath = fileName.ParentDirectory.FullPath;
			
			// For example, Resources/layout-land/main.axml passes because "layout-land" starts
			// with "layout", while Resources/values/strings.xml is rejected here.
			if (!currentPath.FileName.ToLower ().StartsWith ("layout") || !(fileName.HasExtension (".xml") || fileName.HasExtension (".axml")))
				return false;
			
			foreach (var path in mdp.MonoDroidResourcePrefixes) {
				fPath = path;
				// Each prefix is resolved against the project base directory, so a file under any
				// listed prefix is accepted.
				resourceDir = mdp.BaseDirectory.Combine (fPath).FullPath;
				if (fileName.IsChildPathOf (resourceDir))
					return true;
			}
			
			return false;
		}

		public bool CanUseAsDefault {
			get { return true; }
		}

		#endregion
	}
}
