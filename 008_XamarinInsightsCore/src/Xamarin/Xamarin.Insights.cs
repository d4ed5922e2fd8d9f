/*
 * Public report severities and the handle for timing a tracked event.
 */
using System;
using System.Collections.Generic;

namespace Xamarin
{
	public enum ReportSeverity
	{
		Warning,
		Error,
	}

	public interface ITrackHandle : IDisposable
	{
		void Start ();
		void Stop ();
		IDictionary<string, string> Data { get; }
	}
}
