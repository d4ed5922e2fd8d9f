// Stand-in for the IDE host's instrumentation service (the IDE is not here): counters and timer counters
// whose values go to each registered consumer that supports the counter.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MonoDevelop.Core.Instrumentation
{
	public static class InstrumentationService
	{
		static readonly List<InstrumentationConsumer> consumers = new List<InstrumentationConsumer> ();

		internal static InstrumentationConsumer[] Consumers {
			get { lock (consumers) return consumers.ToArray (); }
		}

		public static void RegisterInstrumentationConsumer (InstrumentationConsumer consumer)
		{
			lock (consumers)
				consumers.Add (consumer);
		}

		public static void UnregisterInstrumentationConsumer (InstrumentationConsumer consumer)
		{
			lock (consumers)
				consumers.Remove (consumer);
		}

		public static Counter CreateCounter (string id)
		{
			return new Counter (id);
		}

		public static TimerCounter CreateTimerCounter (string id)
		{
			return new TimerCounter (id);
		}
	}

	public class Counter
	{
		public string Id { get; private set; }

		internal Counter (string id)
		{
			Id = id;
		}

		/// <summary>
		/// Counts one occurrence, handing its value to each consumer that supports the counter.
		/// </summary>
		public void Inc (IDictionary<string, string> metadata = null)
		{
			foreach (var consumer in InstrumentationService.Consumers.Where (c => c.SupportsCounter (this)))
				consumer.ConsumeValue (this, new CounterValue (metadata));
		}
	}

	public class TimerCounter : Counter
	{
		internal TimerCounter (string id) : base (id)
		{
		}

		/// <summary>
		/// Starts timing in each consumer that supports the counter; disposing the result ends it.
		/// </summary>
		public IDisposable BeginTiming (IDictionary<string, string> metadata = null)
		{
			var timers = InstrumentationService.Consumers.Where (c => c.SupportsCounter (this))
				.Select (c => c.BeginTimer (this, new CounterValue (metadata))).ToList ();
			return new Timing (timers);
		}

		sealed class Timing : IDisposable
		{
			readonly List<IDisposable> timers;

			public Timing (List<IDisposable> timers)
			{
				this.timers = timers;
			}

			public void Dispose ()
			{
				foreach (var timer in timers)
					timer?.Dispose ();
			}
		}
	}

	public class CounterValue
	{
		public IDictionary<string, string> Metadata { get; private set; }

		public CounterValue (IDictionary<string, string> metadata)
		{
			Metadata = metadata;
		}
	}

	public abstract class InstrumentationConsumer
	{
		public abstract bool SupportsCounter (Counter counter);
		public abstract void ConsumeValue (Counter counter, CounterValue value);
		public abstract IDisposable BeginTimer (TimerCounter counter, CounterValue value);
	}
}
