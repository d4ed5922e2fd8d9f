/*
 * Registered as the crash reporter by InsightsService.Initialize, it passes each crash, its
 * shutdown flag and its tags straight to InsightsService.ReportCrash.
 */
#region Using Directives

using System;
using MonoDevelop.Core.LogReporting;
using System.Collections.Generic;

#endregion Using Directives

namespace Xamarin.Ide.LogReporting
{
	public class InsightsReporter : CrashReporter
	{
		public override void ReportCrash (Exception ex, bool willShutDown, IEnumerable<string> tags)
		{
			InsightsService.ReportCrash (ex, willShutDown, tags);
		}
	}
}
