using System;
using System.IO;
using System.Linq;
using MonoDevelop.Projects;
using Xamarin.AndroidDesigner;
using MonoDevelop.Core;
using Xamarin.AndroidTools;

namespace MonoDevelop.MonoDroid.Gui {
	/// <summary>
	/// Wrapper to connect a MonoDroidProject with a DesignerProject and provide change notification.
	/// </summary>
	class AndroidProjectWrapper : IDisposable {
		public MonoDroidProject Project;
		public DesignerProject DesignerProject;
		
		/// <summary>
		/// MinValue makes the first manifest check always load, since any real write time is later.
		/// </summary>
		DateTime lastManifestTimestamp = DateTime.MinValue;
		
		public AndroidProjectWrapper (MonoDroidProject mdp, DesignerProject dp)
		{
			this.Project = mdp;
			this.DesignerProject = dp;

			// Runs before the file handlers are attached, so the designer gets the label and icon
			// even if the manifest never changes.
			UpdateApplicationInfo ();

			MonoDevelop.Core.FileService.FileChanged += HandleFileServiceFileChanged;
			MonoDevelop.Core.FileService.FileRemoved += HandleFileRemoved;
			MonoDevelop.Core.FileService.FileCreated += HandleFileCreated;
		}
		
		/// <summary>
		/// Detaching the static FileService handlers is needed or the service keeps this wrapper
		/// alive and keeps notifying a disposed designer project.
		/// </summary>
		public void Dispose ()
		{
			MonoDevelop.Core.FileService.FileChanged -= HandleFileServiceFileChanged;
			MonoDevelop.Core.FileService.FileRemoved -= HandleFileRemoved;
			MonoDevelop.Core.FileService.FileCreated -= HandleFileCreated;
			
			this.DesignerProject.Dispose ();
		}
		
		void HandleFileServiceFileChanged(object sender, MonoDevelop.Core.FileEventArgs e)
		{
			// Only a change to the manifest itself reloads the app label and icon; other files
			// just pass through.
			if (e.Any (f => f.FileName == Project.AndroidManifest))
				UpdateApplicationInfo ();

			// send project a notification about the changed file
			// get just the ones under the resources dir
			var fileInfoQuery = e.Select (a => a.FileName)
				.Where (a => a.IsChildPathOf (DesignerProject.ResourcesDir))
				.Select (a => a.ToString ());
			
			// The query is lazy, so Any runs the filter once here and the designer enumerates it
			// again; an empty batch sends nothing.
			if (fileInfoQuery.Any ())
				this.DesignerProject.NotifyProjectFileChange(fileInfoQuery, PathChange.Modified);
		}
		
		void HandleFileRemoved(object sender, MonoDevelop.Core.FileEventArgs e)
		{
			// send project a notification about the changed file
			// get just the ones under the resources dir
			var fileInfoQuery = e.Select (a => a.FileName)
				.Where (a => a.IsChildPathOf (DesignerProject.ResourcesDir))
				.Select (a => a.ToString ());
			
			if (fileInfoQuery.Any ())
				this.DesignerProject.NotifyProjectFileChange(fileInfoQuery, PathChange.Removed);
		}
		void HandleFileCreated(object sender, MonoDevelop.Core.FileEventArgs e)
		{
			// send project a notification about the changed file
			// get just the ones under the resources dir
			var fileInfoQuery = e.Select (a => a.FileName)
				.Where (a => a.IsChildPathOf (DesignerProject.ResourcesDir))
				.Select (a => a.ToString ());
			
			if (fileInfoQuery.Any ())
				this.DesignerProject.NotifyProjectFileChange(fileInfoQuery, PathChange.Added);
		}
		
		void UpdateApplicationInfo ()
		{
			var manifest = Project.AndroidManifest;
			
			// Skips reloading when the file's write time has not moved past the last one read, so
			// repeated change events for one save parse it once.
			if (string.IsNullOrEmpty (manifest) || 
			    !File.Exists (manifest) ||
			    lastManifestTimestamp >= File.GetLastWriteTime (manifest))
				return;
			
			lastManifestTimestamp = File.GetLastWriteTime (Project.AndroidManifest);
			
			try {
				// Any load or parse failure is swallowed and the designer keeps the previous label
				// and icon; the timestamp is already advanced, so the same bad file is not
				// retried.
				AndroidAppManifest appManifest = AndroidAppManifest.Load (manifest);
				DesignerProject.SetApplicationInfo (appManifest.ApplicationLabel, appManifest.ApplicationIcon);
			} catch {}
		}
	}
}
