/*
 * Shared constants: the journal file name format and its matching pattern, a size limit,
 * stored-setting keys, note and reply strings, API endpoint names and app-state tracking strings.
 */
namespace Xamarin.InsightsCore {
    internal static class Resources {
        /// <summary>
        /// Its three placeholders line up with the timestamp, apikey and uniquekey groups of
        /// JournalFilenameMatch, e.g. 123, abc and x1 fill them in that order.
        /// </summary>
        public const string     JournalFilename                         = @"XamarinInsightsJournalv2-{0}-{1}-{2}.json.gz";
		public const string     JournalFilenameMatch                    = @"XamarinInsightsJournalv2-(?<timestamp>\d+)-(?<apikey>[A-Za-z0-9]+)-(?<uniquekey>[A-Za-z0-9]+).json.gz";
        /// <summary>
        /// 262,144 bytes; WebApi.CachePost starts a new journal once the current one reaches this
        /// approximate size.
        /// </summary>
        public const int        MaxJournalSize                          = 256 * 1024;
		public const string     StoredDeviceInfo                        = "xamInsightsDeviceInfo";
		public const string     StoredIdentity                          = "xamInsightsIdentity";
		public const string     StoredLastCommunicationTime             = "xamInsightsLastCommunicationTime.cache";
		public const string     PendingCrashReportsFileName             = "xamPendingCrashReport";
        public const string     PendingStartupCrashReportsFileName       = "xamPendingStartupCrashReport";
		public const string     UnhandledExceptionNote                  = "X-Unhandled-Exception";
		public const string     HandledExceptionNote                    = "X-Handled-Exception";
        /// <summary>
        /// Matches one flat JSON object whose fields apiRevision, dataString, endpoint and getType
        /// may come in any order; dataString allows backslash escapes such as an escaped quote
        /// inside the string.
        /// </summary>
        public const string     JournalDeSerializeMatcher               = @"\s*{(?:(?:\s*""apiRevision"":\s?(?<apiRevision>\d+),?)|(?:\s*""dataString"":\s?""(?<dataString>(?:[^""\\]|\\.)*)"",?)|(?:\s*""endpoint"":\s?""(?<endpoint>.*?)"",?)|(?:\s*""getType"":\s?""(?<getType>.*?)"",?))+\s*}";
		public const string     PingOkayReply                           = "X-Pong";
		public const string     PingRequestDeviceInfoReply              = "X-Request-DeviceInfo";

        /// <summary>
        /// Endpoint names; WebApi posts whole journals to Collected, while its Submit methods pass
        /// the same names as literals.
        /// </summary>
        internal static class Api {
            public const string Collected = "collected";
            public const string Crash = "crash";
            public const string CrashBlob = "crashblob";
            public const string Device = "device";
            public const string Identity = "identity";
            public const string Ping = "ping";
            public const string Session = "session";
            public const string Track = "track";
        }

	    internal static class TrackStrings{
			public const string AppState                = "X-App-State";
			public const string AppStatus               = "status";
			public const string AppTerminated           = "Terminated";
			public const string AppStarted              = "Started";
			public const string AppResumed              = "Resumed";
			public const string AppBackgrounded         = "Background";
			public const string AppCrashed              = "Crashed";
		}
	}
}
