/*
 * Platform-specific services reached through Device.PlatformServices: lifecycle, crash and network
 * events, device and app state, file streams, logging, compression, web posting, timing and
 * hashing. State reads come in task-based and blocking forms, as do file write streams. In the
 * code shown, WebPoster40 asks IsCompressedStreamSupported before choosing GZip and then takes the
 * compressing stream from GetCompressedStream. TrackHandle times events with GetStopwatch, and
 * WebApi gets its default poster from CreateWebPoster.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.InsightsCore.Json;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore {
    internal interface IPlatformServices {
        event EventHandler<PortableUnhandledExceptionEventArgs> UnhandledException;
        event EventHandler<PortableUnhandledExceptionEventArgs> InternalException;
        event EventHandler<BackgroundedChangedEventArgs>        BackgroundStateChange;
        event EventHandler<EventArgs>                           Terminating;
        event EventHandler<PortableCrashBlobEventArgs>          NewCrashBlob;
        event EventHandler<FuzzyNetworkChangeEventArgs>         NetworkChanged;
        void Ready();
        void InjectMockEventEmitter (IMockUnhandledExceptionEventEmitter eventEmitter);
        string GetDeviceId();
        bool IsBackgrounded();
        IExceptionProcessor GetExceptionProcessor();
        Assembly[] GetAssemblies();
        Task<AppState> GetAppState();
        Task<DeviceState> GetDeviceState();
        Task<DeviceInfoData> GetDeviceInfoData();
        Task<Stream> GetFileReadStream (string id);
        Task<Stream> GetFileWriteStream (string id);
        Stream GetFileWriteStreamBlocking (string id);
        string[] GetDirectoryListing();
        void DeleteFile (string filename);
        AppState GetAppStateBlocking();
        DeviceState GetDeviceStateBlocking();
        string GetAppVersion();
		void LogDebug (string message);
		void LogWarning (string message);
        bool IsCompressedStreamSupported ();
        /// <summary>
        /// Takes the library's own CompressionMode, not the System.IO.Compression enum of the same
        /// name.
        /// </summary>
        Stream GetCompressedStream (Stream stream, CompressionMode compressionMode);
        IWebPoster CreateWebPoster();
        IStopwatch GetStopwatch ();
        string GenerateHash (string input);
        void EmitInternalException (Exception exception, bool disableInsights = false);
        long GetMilliSecondsSinceEpoch ();
    }
}
