/*
 * Holds a device's description as public fields and turns it into a string with
 * TinyJson.Serialize. Every field carries the EncodeAsCamelCase marker, and all but ApplicationID,
 * PlatformID and OS also carry a JsonFieldType tag naming an Insights.CollectionTypes category,
 * which code reading these attributes can use to group or drop fields.
 */
using System;
using Xamarin;
using Xamarin.InsightsCore;
using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;
using Xamarin.InsightsCore.Json;

namespace Xamarin.InsightsCore.Json
{
	internal class DeviceInfoData
	{
		[EncodeAsCamelCase]
		public string ApplicationID;

		[EncodeAsCamelCase]
		public string PlatformID;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.HardwareInfo)]
		public Drive[] Drives;

		[JsonFieldType(Insights.CollectionTypes.Jailbroken)]
		[EncodeAsCamelCase]
		public bool Jailbroken;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.HardwareInfo)]
		public string Manufacturer;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.NetworkInfo)]
		public string MobileOperator;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.HardwareInfo)]
		public string Model;

		[EncodeAsCamelCase]
		public string OS;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.HardwareInfo)]
		public DeviceResolution PhysicalSize;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.HardwareInfo)]
		public DeviceResolution Resolution;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.HardwareInfo)]
		public long TotalMemory;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.HardwareInfo)]
		public int CpuCount;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.Locale)]
		public string Locale;

		[EncodeAsCamelCase]
		[JsonFieldType(Insights.CollectionTypes.HardwareInfo)]
		public string Version;

		/// <summary>
		/// Passes this object itself to TinyJson.Serialize, so the string shows the field values at
		/// the moment of the call; fill every field first.
		/// </summary>
		internal string GetRepresentation()
		{
			return TinyJson.Serialize(this);
		}
	}
}
