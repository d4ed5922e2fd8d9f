using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.InsightsCore;

[assembly: InternalsVisibleTo ("Tests")]

namespace Xamarin
{
	/// <summary>
	/// The public face of the library: one reporting session per process.
	/// </summary>
	public static class Insights
	{
		/// <summary>
		/// An api key that puts the library in debug mode: calls are taken, nothing is collected or sent.
		/// </summary>
		public const string DebugModeKey = "DebugModeKey";

		[Flags]
		public enum CollectionTypes
		{
			None = 0,
			HardwareInfo = 1,
			Jailbroken = 2,
			NetworkInfo = 4,
			Locale = 8,
			OSInfo = 16,
		}

		/// <summary>
		/// Raised by Initialize when the last run left a crash report; the argument tells whether it was a start-up crash.
		/// </summary>
		public static event EventHandler<bool> HasPendingCrashReport;

		internal static void InvokeHasPendingCrashReport (bool isStartupCrash)
		{
			var handler = HasPendingCrashReport;
			if (handler != null)
				handler (null, isStartupCrash);
		}

		public static void Initialize (string apiKey, string versionIdentifier, string namespaceIdentifier, string cacheDirectory = null)
		{
			if (!Device.PlatformServiceExists)
				Device.PlatformServices = new PlatformServices (versionIdentifier, namespaceIdentifier, cacheDirectory);
			Device.Core.Initialize (apiKey);
		}

		public static void Terminate ()
		{
			var platform = Device.platformServices as PlatformServices;
			if (platform != null)
				platform.EmitTerminating ();
		}

		public static void Track (string trackIdentifier, IDictionary<string, string> table = null)
		{
			Device.Core.Track (trackIdentifier, table);
		}

		public static ITrackHandle TrackTime (string trackIdentifier, IDictionary<string, string> table = null)
		{
			return Device.Core.TrackTime (trackIdentifier, table);
		}

		public static void Identify (string uid, IDictionary<string, string> traits)
		{
			Device.Core.Identify (uid, traits);
		}

		public static void Report (Exception exception, IDictionary extraData, ReportSeverity warningLevel = ReportSeverity.Warning)
		{
			Device.Core.Report (exception, extraData, warningLevel);
		}
	}
}
