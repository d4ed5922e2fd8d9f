/*
 * Contract for turning an exception into a stack trace string, extra report data, and logs to send
 * with it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.InsightsCore.Json;


namespace Xamarin.InsightsCore
{
	internal interface IExceptionProcessor
	{
		string GetStackTrace (Exception exception);

		IDictionary GatherExtraDataForException (Exception exception);

		IEnumerable<Log> GatherLogs ();
	}
}
