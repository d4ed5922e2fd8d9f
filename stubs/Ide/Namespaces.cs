// Stand-in for the IDE host: namespaces that the add-ins import without calling anything in them.
// Each holds one internal placeholder, only so that the namespace exists.

namespace MonoDevelop.Ide.Desktop
{
	static class NamespacePlaceholder
	{
	}
}

namespace MonoDevelop.DesignerSupport.PropertyGrid
{
	static class NamespacePlaceholder
	{
	}
}
