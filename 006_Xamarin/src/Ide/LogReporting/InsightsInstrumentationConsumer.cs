/*
 * Bridges the instrumentation service to InsightsService. Only counters whose Id appears in
 * SupportedCounters are accepted, and their values and timers are passed unchanged to the
 * service's reporting methods.
 */
#region Using Directives

using System;
using System.Linq;
using MonoDevelop.Core.Instrumentation;
using Xamarin.Ide.LogReporting;

#endregion Using Directives

namespace Xamarin.Ide.LogReporting
{
	public class InsightsInstrumentationConsumer : InstrumentationConsumer
	{
		public override bool SupportsCounter (Counter counter)
		{
			return counter.Id != null && InsightsService.SupportedCounters.Contains (counter.Id);
		}

		public override void ConsumeValue (Counter counter, CounterValue value)
		{
			InsightsService.ReportCounter (counter, value);
		}

		public override IDisposable BeginTimer (TimerCounter counter, CounterValue value)
		{
			return InsightsService.ReportTimedCounter (counter, value);
		}
	}
}
