// Stand-in for the IDE host's project model (the IDE is not here). Plain: the members the add-ins call.
namespace MonoDevelop.Projects
{
	public class Project
	{
		public string Name { get; set; }
	}
}
