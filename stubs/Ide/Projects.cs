// Stand-in for the IDE host's project model (the IDE is not here). Plain: the members the add-ins call,
// plus the host-side registration of the project types the IDE can create.
using System.Collections.Generic;

namespace MonoDevelop.Projects
{
	public class SolutionItem
	{
		public string Name { get; set; }
	}

	public class Project : SolutionItem
	{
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
}
