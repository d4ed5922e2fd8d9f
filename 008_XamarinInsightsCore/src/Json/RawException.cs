/*
 * Builds an exception report Envelope: the exception goes into an ExceptionMessage, then app and
 * device state are read from Device.PlatformServices by blocking calls.
 */
using System;
using System.Threading.Tasks;
using Xamarin;
using Xamarin.InsightsCore;
using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;

namespace Xamarin.InsightsCore.Json
{
	internal class RawException : Envelope
	{
		[EncodeAsCamelCase]
		public AppState AppState;

		[EncodeAsCamelCase]
		public DeviceState DeviceState;

		[EncodeAsCamelCase]
		public ExceptionMessage RawStackTrace;

		[EncodeAsCamelCase]
		public string Source;

		/// <summary>
		/// Private so that instances come only from GetRawException, which fills AppState and
		/// DeviceState after construction.
		/// </summary>
		private RawException (string linkedIdentity, Exception exception, ReportSeverity warningLevel = ReportSeverity.Warning)
			: base (ResourceKind.RawException, linkedIdentity)
		{
			RawStackTrace = new ExceptionMessage (exception, warningLevel);
			Source = "";
		}

		/// <summary>
		/// Runs GetRawException on a task from Task.Factory.StartNew, which keeps the blocking
		/// state reads off the calling thread.
		/// </summary>
		public static Task<RawException> GetRawExceptionAsync (string linkedIdentity, Exception exception, ReportSeverity warningLevel = ReportSeverity.Warning)
		{
			return Task.Factory.StartNew (() => {
				return GetRawException (linkedIdentity, exception, warningLevel);
			});
		}

		public static RawException GetRawException (string linkedIdentity, Exception exception, ReportSeverity warningLevel = ReportSeverity.Warning)
		{
			var retval = new RawException (linkedIdentity, exception, warningLevel);

			// Reads app state before device state; both calls block until they return.
			retval.AppState = Device.PlatformServices.GetAppStateBlocking();
			retval.DeviceState = Device.PlatformServices.GetDeviceStateBlocking();

			return retval;
		}
	}
}
