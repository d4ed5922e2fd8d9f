/*
 * Clock helpers counted from the Unix epoch in UTC: milliseconds as a long and seconds as an int,
 * with fractions dropped by the casts. Delay wraps Task.Delay.
 */
using System;
using System.Threading.Tasks;

namespace Xamarin.InsightsCore
{
	internal static class Utilities
	{
		static readonly DateTime epoch = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		public static long GetMillisecondsSinceEpoch ()
		{
			return (long)(DateTime.UtcNow - epoch).TotalMilliseconds;
		}

		public static int GetUnixTimestamp ()
		{
			return (int)(DateTime.UtcNow - epoch).TotalSeconds;
		}

		public static Task Delay (int milliseconds)
		{
			return Task.Delay (milliseconds);
		}
	}
}
