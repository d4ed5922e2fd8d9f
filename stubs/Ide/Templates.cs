// Stand-in for the IDE host's template engine (the IDE is not here): template wizards and their pages,
// the parameters a wizard hands to the templates, and the raw-file template. Plain: the members the
// add-ins call, plus the host-side call that gets a page's widget.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using MonoDevelop.Projects;

namespace MonoDevelop.Ide.Templates
{
	public class ProjectCreateParameters : Dictionary<string, string>
	{
		public bool GetBoolean (string name, bool defaultValue)
		{
			string value;
			bool result;
			return TryGetValue (name, out value) && bool.TryParse (value, out result) ? result : defaultValue;
		}
	}

	public abstract class TemplateWizard
	{
		public ProjectCreateParameters Parameters { get; } = new ProjectCreateParameters ();

		public abstract string Id { get; }

		public abstract WizardPage GetPage (int pageNumber);
	}

	public abstract class WizardPage : IDisposable
	{
		object nativeWidget;

		public bool CanMoveToNextPage { get; protected set; }

		public abstract string Title { get; }

		protected abstract object CreateNativeWidget ();

		/// <summary>
		/// Host side: the page's widget, made on the first call, for the new-project dialog to show.
		/// </summary>
		public T GetNativeWidget<T> ()
		{
			if (nativeWidget == null)
				nativeWidget = CreateNativeWidget ();
			return (T)nativeWidget;
		}

		protected virtual void Dispose (bool disposing)
		{
		}

		public void Dispose ()
		{
			Dispose (true);
		}
	}

	/// <summary>
	/// A file template that writes a file as it is; its Name may hold ${Name}, which the entry name replaces.
	/// </summary>
	public class RawFileDescriptionTemplate
	{
		public string Name { get; set; } = "${Name}";

		public virtual string GetFileName (SolutionItem policyParent, Project project, string language, string baseDirectory, string entryName)
		{
			return Path.Combine (baseDirectory, Name.Replace ("${Name}", entryName));
		}
	}
}

namespace MonoDevelop.Ide.Projects
{
	public static class NewProjectConfiguration
	{
		/// <summary>
		/// The name without white space, and with '_' for each character a project name cannot hold.
		/// </summary>
		public static string GenerateValidProjectName (string name)
		{
			return Regex.Replace (Regex.Replace (name, @"\s", ""), @"[^\w.\-]", "_");
		}
	}
}

namespace MonoDevelop.Ide.Tasks
{
	public enum TaskSeverity
	{
		Error,
		Warning,
		Information,
		Comment,
	}
}
