/*
 * Abstracts a disposable timing handle for one tracked event, with explicit Start and Stop calls.
 */
using System;

namespace Xamarin.Ide.LogReporting
{
	public interface IInsightsTrackHandleProxy : IDisposable
	{
		void Start ();

		void Stop ();
	}
}
