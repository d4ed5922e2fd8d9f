/*
 * Connects MonoDroid projects to the IDE project system. The binding creates MonoDroidProject
 * instances from template options, and the build extension wraps builds and target runs for those
 * projects. Before handing off to the base build, the extension checks three things. It refuses
 * builds made outside the IDE by editions without business features. It fails when the Android SDK
 * is missing. For trial licenses, it forces a rebuild when the last build is more than 23 hours
 * old. Results of target runs are passed to an activation helper that handles tool errors.
 */
using System;
using System.Xml;

using MonoDevelop.Core;
using MonoDevelop.Projects;

using MonoDevelop.MonoDroid.Gui;

using Xamarin.AndroidTools;
using Mono.AndroidTools;

namespace MonoDevelop.MonoDroid {
	public class MonoDroidProjectBinding : IProjectBinding
	{
		#region IProjectBinding Members
		#pragma warning disable 67

		public Project CreateProject (ProjectCreateInformation info, XmlElement projectOptions)
		{
			// The language is read from the template's options element and passed to the project
			// constructor together with the creation info.
			string language = projectOptions.GetAttribute ("language");
			return new MonoDroidProject (language, info, projectOptions);
		}

		public Project CreateSingleFileProject (string sourceFile)
		{
			// Single-file projects are not supported, which matches CanCreateSingleFileProject
			// returning false.
			throw new InvalidOperationException ();
		}

		public bool CanCreateSingleFileProject (string sourceFile)
		{
			return false;
		}

		public string Name {
			get { return "MonoDroid"; }
		}

		#endregion IProjectBinding Members
	}
	
	public class MonoDroidBuildExtension : ProjectServiceExtension
	{
		public override bool SupportsItem (IBuildTarget item)
		{
			return item is MonoDroidProject;
		}
		
		protected override BuildResult Build (IProgressMonitor monitor, IBuildTarget item,
		                                      ConfigurationSelector configuration)
		{
			MonoDroidProject prj = (MonoDroidProject) item;
			var entitlements = Xamarin.Components.Ide.Activation.ActivationService.MonoDroidEntitlements;
			// This check applies only when the IDE is not initialized, as in a build started
			// outside it. It returns an error result instead of building.
			if (!MonoDevelop.Ide.IdeApp.IsInitialized && !entitlements.SupportsBusinessFeatures) {
				var br = new BuildResult ();
				string message = GettextCatalog.GetString (
					"The {0} Edition of Xamarin.Android does not support building outside of {1}. Please go to " +
					"https://store.vendor.example to upgrade to the Business Edition.",
					entitlements.EditionName, BrandingService.ApplicationName);
				br.AddError (string.Empty, 0, 0, "XA9008", message);
				return br;
			}
			if (!AndroidSdk.IsInstalled) {
				var br = new BuildResult ();
				br.AddError ("The Android SDK could not be found, please set the path to it in the Xamarin.Android SDKs settings panel.");
				return br;
			}
			// For example, a last build 24 hours ago gives TotalHours 24, which is above 23, so a
			// trial install marks the item as needing a build before the base build runs.
			var timeSinceLastBuild = DateTime.Now - prj.GetLastBuildTime (configuration);
			
			if (timeSinceLastBuild.TotalHours > 23 && Xamarin.Components.Ide.Activation.ActivationService.MonoDroidEntitlements.IsTrial)
				item.SetNeedsBuilding (true, configuration);
			
			return base.Build (monitor, item, configuration);
		}
		
		public override BuildResult RunTarget (IProgressMonitor monitor, IBuildTarget item, string target, ConfigurationSelector configuration)
		{
			var result = base.RunTarget (monitor, item, target, configuration);
			// A null result is returned unchanged, without passing through error handling.
			if (result != null)
				Xamarin.Ide.ActivationHelper.HandleToolErrors (result, true);
			return result;
		}
	}
}
