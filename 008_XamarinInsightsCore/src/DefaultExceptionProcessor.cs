/*
 * Turns an exception into report data: the plain stack trace string, and an extra-data dictionary
 * whose one entry holds a nested description built by GetExtendedStackTrace. That description
 * gives the exception's type name, a list of per-frame dictionaries from GatherFrameData, and an
 * "inner" list built by recursing into inner exceptions. GatherLogs returns an empty list, so this
 * processor supplies no logs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Xamarin.InsightsCore.Json;

namespace Xamarin.InsightsCore
{
	internal class DefaultExceptionProcessor : IExceptionProcessor
	{
		public string GetStackTrace (Exception exception)
		{
			string finalStackTrace = null;
			// Exception.StackTrace is null for an exception that was never thrown, and that null
			// is returned as is.
			var stackTrace = exception.StackTrace;
			
			finalStackTrace = stackTrace;
			
			return finalStackTrace;
		}
		
		public IDictionary GatherExtraDataForException (Exception exception)
		{
			var extraData = new Dictionary<string, object>();

			extraData ["X-Xamarin-StackTrace"] = GetExtendedStackTrace (exception);

			return extraData;
		}

		public IEnumerable<Log> GatherLogs ()
		{
			return new List<Log>();
		}

		private IEnumerable GatherFrameData (Exception exception)
		{
			var frameDataList = new List<IDictionary>();
			var trace = new StackTrace (exception);

			for (var i = 0; i < trace.FrameCount; i++)
			{
				var stackFrame = trace.GetFrame (i);
				var methodBase = stackFrame.GetMethod ();
				// Native and dynamic frames carry no method information and are left out.
				if (methodBase == null)
					continue;
				var frameData = new Dictionary<string, object>();

				if (methodBase.DeclaringType != null) {
					frameData ["methodNamespace"] = methodBase.DeclaringType.FullName;
				}

				frameData ["method"] = methodBase.ToString ();
				frameData ["metadataToken"] = methodBase.MetadataToken;
				frameData ["ilOffset"] = stackFrame.GetILOffset ();
				frameData ["nativeOffset"] = stackFrame.GetNativeOffset ();
				frameData ["mvid"] = methodBase.Module.ModuleVersionId.ToString ();

				frameDataList.Add (frameData);
			}

			return frameDataList;
		}

		private IDictionary GetExtendedStackTrace (Exception exception)
		{
			var rootData = new Dictionary<string, object>();

			rootData ["type"] = exception.GetType ().Name;
			rootData ["frames"] = GatherFrameData (exception);

			// For an AggregateException every entry of InnerExceptions is described, e.g. two
			// inner exceptions give an "inner" list of two; an empty aggregate leaves the key out.
			if (exception is AggregateException) {
				var aggregateException = exception as AggregateException;
				var innerExceptions = new List<IDictionary> ();

				foreach (var ex in aggregateException.InnerExceptions) {
					innerExceptions.Add (GetExtendedStackTrace (ex));
				}

				if (innerExceptions.Count > 0) {
					rootData ["inner"] = innerExceptions;
				}
			} else if (exception.InnerException != null) {
				// A single inner exception still goes in a one-element list, so "inner" has the
				// same shape in both branches.
				var inner = new List<IDictionary>();
				inner.Add (GetExtendedStackTrace (exception.InnerException));
				rootData ["inner"] = inner;
			}

			return rootData;
		}
	}
}
