/*
 * Implements IPlatformServices for desktop .NET. It routes the AppDomain's unhandled exceptions,
 * or those from an injected mock emitter, into the UnhandledException event. It also keeps files
 * in a config directory, produces SHA-512 hashes and a device id, and returns device and app
 * snapshots that are mostly fixed placeholder values. Emit methods and SetBackgroundState raise
 * the other events; each returns quietly when there is no subscriber. Apart from the event
 * handlers, the only shared state is the background flag and the paths used to build
 * ConfigDirectory.
 */
namespace Xamarin.InsightsCore
{
    using System;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading.Tasks;

    using JsonValue = global::Xamarin.InsightsCore.Json.DeviceInfoData;
    using JsonAppState = global::Xamarin.InsightsCore.Json.AppState;
    using JsonDeviceState = global::Xamarin.InsightsCore.Json.DeviceState;
    using System.IO;
    using InsightsCore.States;
    using System.Security.Authentication;

    using System.Diagnostics;

    internal class PlatformServices: IPlatformServices
    {
        /// <summary>
        /// Holds the last reported state, so that SetBackgroundState raises its event only on a
        /// change.
        /// </summary>
        private bool isSuspended ;

        /// <summary>
        /// When set, this replaces the whole directory path, including the namespace segment.
        /// </summary>
        public string OverrideCacheDirectory;

        private string versionIdentifier { get; set; }

        private string clientNamespaceIdentifier { get; set; }

        /// <summary>
        /// Subscribes to the current AppDomain's unhandled exceptions, so that crashes reach
        /// UnhandledException through HandleException.
        /// </summary>
        public PlatformServices(string versionIdentifier, string clientNamespaceIdentifier, string cacheDirectoryOverride = null)
        {
            isSuspended = false;
            this.versionIdentifier = versionIdentifier;
            this.clientNamespaceIdentifier = clientNamespaceIdentifier;
            this.OverrideCacheDirectory = cacheDirectoryOverride;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            LogDebug("Attaching unhandled exception handler");
        }

        /// <summary>
        /// Forwards the emitter's exceptions instead of hooking the AppDomain, and leaves both
        /// identifiers and the directory override null.
        /// </summary>
        public PlatformServices(IMockUnhandledExceptionEventEmitter eventEmitter)
        {
            if (eventEmitter != null)
            {
                eventEmitter.UnhandledException += MockOnUnhandledException;
            }
        }

        /// <summary>
        /// Recomputed on every access; for example, with namespace "ns" and no override it yields
        /// LocalApplicationData\XamarinInsights\ns.
        /// </summary>
        private string ConfigDirectory
        {
            get
            {
                if (OverrideCacheDirectory != null)
                {
                    return OverrideCacheDirectory;
                }
                var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                return Path.Combine(localAppData, "XamarinInsights", clientNamespaceIdentifier);
            }
        }

        public event EventHandler<PortableUnhandledExceptionEventArgs> UnhandledException;
        public event EventHandler<PortableUnhandledExceptionEventArgs> InternalException;
        public event EventHandler<BackgroundedChangedEventArgs> BackgroundStateChange;
        public event EventHandler<EventArgs> Terminating;
        public event EventHandler<PortableCrashBlobEventArgs> NewCrashBlob;
        public event EventHandler<FuzzyNetworkChangeEventArgs> NetworkChanged;

        public delegate void UnhandledExceptionMockHandler(Exception exception);

        /// <summary>
        /// Reports Unlimited every time it is called; nothing else in this class raises
        /// NetworkChanged.
        /// </summary>
        public void Ready()
        {
            if (NetworkChanged != null)
            {
                NetworkChanged(this, new FuzzyNetworkChangeEventArgs(FuzzyNetworkState.Unlimited));
            }
        }

        public void InjectMockEventEmitter(IMockUnhandledExceptionEventEmitter eventEmitter)
        {
            if (eventEmitter != null)
            {
                eventEmitter.UnhandledException += MockOnUnhandledException;
            }
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        /// <summary>
        /// Hashes the UTF-16LE bytes of the input with SHA-512 and formats the 64 bytes as
        /// dash-separated hex pairs, which gives 128 hex digits plus 63 dashes, or 191 characters.
        /// The same text hashed as UTF-8, as GetDeviceId does, gives a different result.
        /// </summary>
        public string GenerateHash(string input)
        {
            var native = new SHA512Managed();
            var hash = native.ComputeHash(Encoding.Unicode.GetBytes(input));

            return BitConverter.ToString(hash);
        }

        /// <summary>
        /// NullReferenceExceptions thrown by handlers are swallowed, while any other exception
        /// propagates to the caller.
        /// </summary>
        public void EmitInternalException(Exception exception,
            bool disableInsights = false)
        {
            if (InternalException == null) return;
            try
            {
                InternalException(this,
                    new PortableUnhandledExceptionEventArgs(exception, disableInsights));
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Counts UTC milliseconds since 1970-01-01; the cast to long drops the fractional part.
        /// </summary>
        public long GetMilliSecondsSinceEpoch()
        {
            return (long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        private void MockOnUnhandledException(object sender, PortableUnhandledExceptionEventArgs portableUnhandledExceptionEventArgs)
        {
            UnhandledException(sender, portableUnhandledExceptionEventArgs);
        }

        private void HandleException(object sender, Exception exception)
        {
            var args = new PortableUnhandledExceptionEventArgs
                           {
                               Exception = exception,
                           };

            LogDebug("Handling exception: " + exception);
            UnhandledException(sender, args);
        }

        /// <summary>
        /// Handlers receive null as the EventArgs, so they must not dereference it.
        /// </summary>
        public void EmitTerminating()
        {
            if (Terminating == null) return;
            try
            {
                Terminating(this, null);
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// For example, calling this with true twice in a row raises BackgroundStateChange once;
        /// the flag is updated before the null check, so changes are tracked even without
        /// subscribers.
        /// </summary>
        public void SetBackgroundState(bool isSuspendedState)
        {
            if (isSuspendedState == isSuspended) return;
            isSuspended = isSuspendedState;
            if (BackgroundStateChange == null) return;
            try
            {
                BackgroundStateChange(this, new BackgroundedChangedEventArgs(isSuspended));
            }
            catch (NullReferenceException)
            {
            }
        }

        public bool IsBackgrounded() { return isSuspended; }

        public IExceptionProcessor GetExceptionProcessor()
        {
            return new DefaultExceptionProcessor();
        }

        /// <summary>
        /// Concatenates the physical addresses of every network interface in the order they are
        /// enumerated, then hashes the result as UTF-8 with SHA-512. Adding, removing or reordering
        /// adapters therefore changes the id.
        /// </summary>
        public string GetDeviceId()
        {
            var interfaces = NetworkInterface.GetAllNetworkInterfaces();

            var raw = interfaces.Aggregate("", (current, nic) => current + nic.GetPhysicalAddress());
            var encoded = new SHA512Managed().ComputeHash(Encoding.UTF8.GetBytes(raw));
            return BitConverter.ToString(encoded);
        }

        /// <summary>
        /// Runs the blocking getter as a task on the thread pool.
        /// </summary>
        public Task<JsonAppState> GetAppState()
        {
            return Task.Factory.StartNew(GetAppStateBlocking);
        }

        public Task<JsonDeviceState> GetDeviceState()
        {
            return Task.Factory.StartNew(GetDeviceStateBlocking);
        }

        /// <summary>
        /// All probes run synchronously on the caller's thread, and only object construction
        /// happens inside the task. If a probe throws NullReferenceException, its default remains:
        /// "" for the OS, version and locale, 1 CPU and 0 memory. The app id falls back to
        /// "unknown" on any exception.
        /// </summary>
        public Task<JsonValue> GetDeviceInfoData()
        {

            string appId;
            // Nothing is ever added to this list, so Drives is always sent as an empty array.
            var drives = new System.Collections.Generic.List<global::Xamarin.InsightsCore.Json.Drive>();

            try
            {
                appId = Assembly.GetEntryAssembly().GetName().Name;
            }
            catch (Exception)
            {
                appId = "unknown";
            }

            var os = "";
            var version = "";
            var cpuCount = 1;
            long totalmemory = 0;
            var locale = "";

            try
            {
                os = Environment.OSVersion.VersionString;
            }
            catch (NullReferenceException) { }
            try
            {
                version = Environment.OSVersion.VersionString;
            }
            catch (NullReferenceException) { }
            try
            {
                cpuCount = Environment.ProcessorCount;
            }
            catch (NullReferenceException) { }
            try
            {
                totalmemory = PlatformServices.GetTotalMemory();
            }
            catch (NullReferenceException) { }

            try
            {
                locale = System.Globalization.CultureInfo.CurrentUICulture.Name;
            }
            catch (NullReferenceException)
            {
            }

            return Task.Factory.StartNew(() => new JsonValue()
            {
                ApplicationID = appId,
                PlatformID = "net40",
                Drives = drives.ToArray(),
                Jailbroken = false,
                Manufacturer = "unknown",
                MobileOperator = "unknown",
                Model = "unknown",
                OS = os,
                TotalMemory = totalmemory,
                Version = version,
                CpuCount = cpuCount,
                Locale = locale
            });
        }

        public Task<Stream> GetFileReadStream(string id)
        {
            return Task.Factory.StartNew(() => GetFileReadStreamBlocking (id));
        }

        public Task<Stream> GetFileWriteStream(string id)
        {
            return Task.Factory.StartNew(() => GetFileWriteStreamBlocking(id));
        }

        /// <summary>
        /// Creates the directory on demand; the caller owns the returned stream and must dispose of
        /// it.
        /// </summary>
        public Stream GetFileWriteStreamBlocking(string id)
        {
            if (!Directory.Exists(ConfigDirectory))
            {
                Directory.CreateDirectory(ConfigDirectory);
            }

            var configPath = Path.Combine(ConfigDirectory, id);

            // Create truncates, so writing fewer bytes than the existing file leaves no old
            // trailing bytes in place.
            var stream = File.Create(configPath);
            return stream;
        }

        /// <summary>
        /// Directory.GetFiles returns paths that include the directory, not bare file names.
        /// </summary>
        public string[] GetDirectoryListing()
        {
            if (!Directory.Exists(ConfigDirectory))
            {
                Directory.CreateDirectory(ConfigDirectory);
            }

            return Directory.GetFiles(ConfigDirectory);
        }

        /// <summary>
        /// Path.Combine returns the second argument unchanged when it is rooted, so full paths from
        /// GetDirectoryListing work here as well as bare names. Delete failures are swallowed and
        /// passed to LogDebug.
        /// </summary>
        public void DeleteFile(string filename)
        {
            if (!Directory.Exists(ConfigDirectory))
            {
                Directory.CreateDirectory(ConfigDirectory);
            }

            try
            {
                File.Delete(Path.Combine(ConfigDirectory, filename));
            }
            catch (Exception x)
            {
                LogDebug("Could not delete file: " + filename + ": "+x.Message);
            }
        }

        /// <summary>
        /// Every field is a fixed value; nothing is measured.
        /// </summary>
        public JsonAppState GetAppStateBlocking()
        {
            return new JsonAppState
            {
                Backgrounded = false,
                MemoryUse = 1024L,
                Orientation = "unknown",
            };
        }

        /// <summary>
        /// TotalMemory is the only measured value; the other fields are fixed.
        /// </summary>
        public JsonDeviceState GetDeviceStateBlocking()
        {
            return new JsonDeviceState
            {
                BatteryLevel = 100.0f,
                Charging = false,
                DeviceOrientation = "unknown",
                FreeSpace = 0L,
                MemoryUse = 0L,
                MobileOperator = "",
                NetworkState = "unknown",
                TotalMemory = GetTotalMemory(),
            };
        }

        /// <summary>
        /// A missing file is created empty and returned, so the caller reads zero bytes and the
        /// file exists from then on.
        /// </summary>
        private Stream GetFileReadStreamBlocking(string id)
        {
            if (!Directory.Exists(ConfigDirectory))
            {
                Directory.CreateDirectory(ConfigDirectory);
            }
            var configPath = Path.Combine(ConfigDirectory, id);
            Stream stream;
            try
            {
                stream = File.OpenRead(configPath);

            }
            catch (FileNotFoundException)
            {
                stream = File.Create(configPath);
            }
            return stream;
        }

        public string GetAppVersion()
        {
            return versionIdentifier;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogDebug(string message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogWarning(string message)
        {
            message = "Warning: " + message;
        }

        public bool IsCompressedStreamSupported()
        {
            return CompressionHandler.PerformCompressionCheck();
        }

        /// <summary>
        /// Throws for every mode, whatever IsCompressedStreamSupported reports.
        /// </summary>
        public System.IO.Stream GetCompressedStream(System.IO.Stream stream, CompressionMode compressionMode)
        {
            throw new NotImplementedException("GZipStream is not supported on this platform");
        }

        public IWebPoster CreateWebPoster()
        {
            return new WebPoster40();
        }

        public IStopwatch GetStopwatch()
        {
            return new PlatformStopWatch();
        }

        /// <summary>
        /// The exception is passed on together with the original sender.
        /// </summary>
        void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            var exception = (Exception)unhandledExceptionEventArgs.ExceptionObject;

            HandleException(sender, exception);
        }

        /// <summary>
        /// Reads the raw value of the Mono "Total Physical Memory" counter and returns 0 when the
        /// category is unavailable or the counter type cannot be loaded; other exceptions
        /// propagate.
        /// </summary>
        private static long GetTotalMemory()
        {
            try
            {
                using (var pc = new PerformanceCounter("Mono Memory", "Total Physical Memory"))
                    return pc.RawValue;
            }
#pragma warning disable 0168
            catch (InvalidOperationException e)
            {
                return 0;
            }
            catch (TypeLoadException e)
            {
                return 0;
            }
#pragma warning restore 0168
        }
    }
}
