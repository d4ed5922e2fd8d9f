// Stand-in for the IDE host's core services (the IDE is not here): logging and crash reporters, the
// reporting preferences, the user profile, file paths and system information. Plain: called members,
// plus the host-side calls that an example needs to act as the IDE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MonoDevelop.Core.LogReporting;

namespace MonoDevelop.Core
{
	public static class LoggingService
	{
		static readonly List<CrashReporter> crashReporters = new List<CrashReporter> ();
		static bool? reportCrashes, reportUsage;

		public static event EventHandler ReportCrashesChanged;
		public static event EventHandler ReportUsageChanged;

		public static bool? ReportCrashes {
			get { return reportCrashes; }
			set {
				reportCrashes = value;
				ReportCrashesChanged?.Invoke (null, EventArgs.Empty);
			}
		}

		public static bool? ReportUsage {
			get { return reportUsage; }
			set {
				reportUsage = value;
				ReportUsageChanged?.Invoke (null, EventArgs.Empty);
			}
		}

		public static void RegisterCrashReporter (CrashReporter reporter)
		{
			crashReporters.Add (reporter);
		}

		/// <summary>
		/// Host side: the IDE hands a crash to every registered crash reporter.
		/// </summary>
		public static void ReportUnhandledException (Exception ex, bool willShutDown, IEnumerable<string> tags)
		{
			foreach (var reporter in crashReporters)
				reporter.ReportCrash (ex, willShutDown, tags);
		}

		public static void LogError (string message)
		{
			// This stub only writes the message to standard error with an "ERROR: " prefix; the
			// IDE's LoggingService sends it through its registered loggers.
			Console.Error.WriteLine ("ERROR: " + message);
		}

		public static void LogError (string message, Exception ex)
		{
			LogError (message + ": " + ex);
		}
	}

	public static class PropertyService
	{
		/// <summary>
		/// Properties live only in this in-memory dictionary, so nothing is saved between runs,
		/// unlike the IDE's PropertyService, which keeps them in a file.
		/// </summary>
		static readonly Dictionary<string, object> properties = new Dictionary<string, object> ();

		public static T Get<T> (string name, T defaultValue)
		{
			object value;
			return properties.TryGetValue (name, out value) ? (T)value : defaultValue;
		}

		public static void Set (string name, object value)
		{
			properties [name] = value;
		}
	}

	public static class GettextCatalog
	{
		public static string GetString (string text)
		{
			// Text comes back untranslated here; the IDE's GettextCatalog looks up the translation
			// for the current language.
			return text;
		}

		public static string GetString (string format, params object[] args)
		{
			return string.Format (format, args);
		}
	}

	public static class Platform
	{
		public static bool IsMac {
			// Always false in this stub, whatever the operating system; the IDE's Platform.IsMac
			// reports whether it runs on macOS.
			get { return false; }
		}
	}

	public class UserProfile
	{
		public static UserProfile Current { get; } = new UserProfile ();

		/// <summary>
		/// Host side: the example or a test points it at a folder of its own.
		/// </summary>
		public FilePath ConfigDir { get; set; } = Path.Combine (Path.GetTempPath (), "ide-config");
	}

	public struct FilePath
	{
		readonly string path;

		public FilePath (string path)
		{
			this.path = path;
		}

		public FilePath Combine (params string[] paths)
		{
			return new FilePath (Path.Combine (path, Path.Combine (paths)));
		}

		public string FileName {
			get { return Path.GetFileName (path); }
		}

		public FilePath ParentDirectory {
			get { return new FilePath (Path.GetDirectoryName (path)); }
		}

		public FilePath FullPath {
			get { return new FilePath (string.IsNullOrEmpty (path) ? path : Path.GetFullPath (path)); }
		}

		public static bool operator == (FilePath a, FilePath b)
		{
			return string.Equals (a.path, b.path, StringComparison.Ordinal);
		}

		public static bool operator != (FilePath a, FilePath b)
		{
			return !(a == b);
		}

		public override bool Equals (object obj)
		{
			return obj is FilePath && this == (FilePath)obj;
		}

		public override int GetHashCode ()
		{
			return path == null ? 0 : path.GetHashCode ();
		}

		public bool IsNullOrEmpty {
			get { return string.IsNullOrEmpty (path); }
		}

		public bool HasExtension (string extension)
		{
			return string.Equals (Path.GetExtension (path), extension, StringComparison.OrdinalIgnoreCase);
		}

		public bool IsChildPathOf (FilePath basePath)
		{
			var parent = Path.GetFullPath (basePath.path).TrimEnd (Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath (path).StartsWith (parent, StringComparison.Ordinal);
		}

		public override string ToString ()
		{
			return path;
		}

		public static implicit operator string (FilePath path)
		{
			return path.path;
		}

		public static implicit operator FilePath (string path)
		{
			return new FilePath (path);
		}
	}

	public class FileEventInfo
	{
		public FileEventInfo (FilePath fileName)
		{
			FileName = fileName;
		}

		public FilePath FileName { get; private set; }
	}

	public class FileEventArgs : EventArgs, IEnumerable<FileEventInfo>
	{
		readonly List<FileEventInfo> files;

		public FileEventArgs (IEnumerable<FilePath> files)
		{
			this.files = files.Select (f => new FileEventInfo (f)).ToList ();
		}

		public IEnumerator<FileEventInfo> GetEnumerator ()
		{
			return files.GetEnumerator ();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}
	}

	/// <summary>
	/// The IDE's notices of files created, changed or removed.
	/// </summary>
	public static class FileService
	{
		public static event EventHandler<FileEventArgs> FileCreated;
		public static event EventHandler<FileEventArgs> FileChanged;
		public static event EventHandler<FileEventArgs> FileRemoved;

		public static void NotifyFilesCreated (IEnumerable<FilePath> files)
		{
			FileCreated?.Invoke (null, new FileEventArgs (files));
		}

		public static void NotifyFilesChanged (IEnumerable<FilePath> files)
		{
			FileChanged?.Invoke (null, new FileEventArgs (files));
		}

		public static void NotifyFilesRemoved (IEnumerable<FilePath> files)
		{
			FileRemoved?.Invoke (null, new FileEventArgs (files));
		}
	}

	public static class BrandingService
	{
		public static string ApplicationName {
			// A fixed placeholder name here; the IDE's BrandingService takes the name from its
			// branding.
			get { return "the IDE"; }
		}
	}

	public interface IProgressMonitor
	{
	}

	public delegate void OperationHandler (IAsyncOperation op);

	public interface IAsyncOperation
	{
		event OperationHandler Completed;
		void Cancel ();
		void WaitForCompleted ();
		bool IsCompleted { get; }
		bool Success { get; }
		bool SuccessWithWarnings { get; }
	}

	public interface ISystemInformationProvider
	{
		string Title { get; }
		string Description { get; }
	}

	public static class SystemInformation
	{
		static readonly List<ISystemInformationProvider> providers = new List<ISystemInformationProvider> ();

		/// <summary>
		/// Host side: the IDE registers the providers that add-ins declare.
		/// </summary>
		public static void RegisterProvider (ISystemInformationProvider provider)
		{
			providers.Add (provider);
		}

		public static IEnumerable<ISystemInformationProvider> GetDescription ()
		{
			return providers.ToArray ();
		}
	}
}

namespace MonoDevelop.Core.LogReporting
{
	public abstract class CrashReporter
	{
		public abstract void ReportCrash (Exception ex, bool willShutDown, IEnumerable<string> tags);
	}
}

namespace MonoDevelop.Core.ProgressMonitoring
{
	/// <summary>
	/// A progress monitor that reports nowhere, for host-side calls.
	/// </summary>
	public class NullProgressMonitor : IProgressMonitor
	{
	}
}
