/*
 * Creates binding projects from template options, taking the language from the language attribute,
 * and never creates single-file projects.
 */
namespace MonoDevelop.MonoDroid
{
	using System;
	using System.Xml;
	using MonoDevelop.Projects;

	public class MonoDroidBindingProjectBinding : IProjectBinding
	{
		public Project CreateProject (ProjectCreateInformation info, XmlElement projectOptions)
		{
			var language = projectOptions.GetAttribute ("language");
			return new MonoDroidBindingProject (language, info, projectOptions);
		}

		public Project CreateSingleFileProject (string sourceFile)
		{
			// CanCreateSingleFileProject always returns false, so callers that check it first
			// never reach this throw.
			throw new InvalidOperationException ();
		}

		public bool CanCreateSingleFileProject (string sourceFile)
		{
			return false;
		}

		public string Name {
			get {
				return "MonoDroidBinding";
			}
		}
	}
}
