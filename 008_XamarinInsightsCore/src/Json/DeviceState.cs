/*
 * Carries a snapshot of changing device conditions, such as battery, orientation, free space,
 * memory use and network, as public fields. Each field has the EncodeAsCamelCase marker and a
 * JsonFieldType category: most are OSInfo, MobileOperator and NetworkState are NetworkInfo, and
 * TotalMemory is HardwareInfo, as on the field of the same name in DeviceInfoData.
 */
using Xamarin;
using Xamarin.InsightsCore;
using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;

namespace Xamarin.InsightsCore.Json
{
	internal class DeviceState
	{
		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.OSInfo)]
		public float BatteryLevel;

		[JsonFieldType(Insights.CollectionTypes.OSInfo)]
		[EncodeAsCamelCase]
		public bool Charging;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.OSInfo)]
		public string DeviceOrientation;

		[JsonFieldType(Insights.CollectionTypes.OSInfo)]
		[EncodeAsCamelCase]
		public long FreeSpace;

		[JsonFieldType(Insights.CollectionTypes.OSInfo)]
		[EncodeAsCamelCase]
		public long MemoryUse;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.NetworkInfo)]
		public string MobileOperator;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.NetworkInfo)]
		public string NetworkState;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.HardwareInfo)]
		public long TotalMemory;
	}
}
