/*
 * Holds one log entry as readonly fields (name, timestamp, contents and a binary flag), set only
 * in the constructor, so an instance does not change after it is created.
 */
using Xamarin.InsightsCore;
using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;

namespace Xamarin.InsightsCore.Json
{
	internal class Log
	{
		[EncodeAsCamelCase]
		public readonly bool IsBinary;

		[EncodeAsCamelCase]
		public readonly string Contents;

		[EncodeAsCamelCase]
		public readonly long Timestamp;

		[EncodeAsCamelCase]
		public readonly string Name;


		public Log (string name, long timestamp, string contents, bool isBinary)
		{
			Name = name;
			Timestamp = timestamp;
			Contents = contents;
			IsBinary = isBinary;
		}
	}
}
