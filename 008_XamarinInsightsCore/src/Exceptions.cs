/*
 * Two exception types: JournalDidNotFlush keeps the caller's message and inner cause, and
 * WebPostFailed has a fixed message plus the response text it is given.
 */
using System;

namespace Xamarin.InsightsCore
{
	internal class JournalDidNotFlush : Exception
	{
		public JournalDidNotFlush (string message, Exception innerException)
			: base (message, innerException)
		{
		}
	}

	internal class WebPostFailed : Exception
	{
		public readonly string Response;

		public WebPostFailed (string response)
			: base ("Web post failed")
		{
			Response = response;
		}
	}
}
