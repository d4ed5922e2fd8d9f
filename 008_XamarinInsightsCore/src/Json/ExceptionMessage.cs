/*
 * Wraps an exception with a severity and asks Device.PlatformServices for extra data, logs and
 * assemblies on each read of those properties. Nothing beyond the exception and the severity is
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using Xamarin;
using Xamarin.InsightsCore;
using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;
using Xamarin.InsightsCore.Json;

namespace Xamarin.InsightsCore.Json
{
	internal class ExceptionMessage
	{
		[EncodeAsCamelCase]
		public readonly Exception BaseException;
		readonly ReportSeverity warningLevel;

		/// <summary>
		/// Maps Error to "error"; Warning and any other ReportSeverity value give "warning".
		/// </summary>
		public string WarningLevel {
			get {
				switch (warningLevel) {
				case ReportSeverity.Warning:
						return "warning";
				case ReportSeverity.Error:
						return "error";
				default:
						return "warning";
				}
			}
		}

		/// <summary>
		/// Sets the severity to Warning.
		/// </summary>
		public ExceptionMessage (Exception baseException) : this (baseException, ReportSeverity.Warning)
		{
		}

		public ExceptionMessage (Exception baseException, ReportSeverity warningLevel)
		{
			this.BaseException = baseException;
			this.warningLevel = warningLevel;
		}

		/// <summary>
		/// Runs the platform exception processor again on every get, so repeated reads can return
		/// different data.
		/// </summary>
		public IDictionary GatheredData {
			get {
				return Device.PlatformServices.GetExceptionProcessor().GatherExtraDataForException(BaseException);
			}
		}

		public IEnumerable<Log> Logs {
			get {
				return Device.PlatformServices.GetExceptionProcessor().GatherLogs();
			}
		}

		public IEnumerable<Assembly> Assemblies {
			get {
				return Device.PlatformServices.GetAssemblies();
			}
		}
	}
}
