/*
 * Names one storage drive and its Size, as listed in DeviceInfoData.Drives.
 */
using Xamarin.InsightsCore;
using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;
using Xamarin.InsightsCore.Json;

namespace Xamarin.InsightsCore.Json
{
	public class Drive
	{
		[EncodeAsCamelCase]
		public string Name;

		[EncodeAsCamelCase]
		public long Size;
	}
}
