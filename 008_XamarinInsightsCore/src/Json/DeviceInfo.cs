using System;
using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;

namespace Xamarin.InsightsCore.Json
{
	/// <summary>
	/// The device info entry: the device's data, linked to an identity.
	/// </summary>
	internal class DeviceInfo : Envelope
	{
		[EncodeAsCamelCase]
		public readonly DeviceInfoData Data;

		public DeviceInfo (string linkedIdentity, DeviceInfoData data)
			: base (ResourceKind.DeviceInfo, linkedIdentity)
		{
			Data = data;
		}
	}

	/// <summary>
	/// A native crash report of the given type, sent as base64.
	/// </summary>
	internal class CrashBlob : Envelope
	{
		[EncodeAsCamelCase]
		public readonly string Blob;
		[EncodeAsCamelCase]
		public readonly string Type;

		public CrashBlob (string linkedIdentity, byte[] blob, string type)
			: base (ResourceKind.CrashBlob, linkedIdentity)
		{
			Blob = Convert.ToBase64String (blob);
			Type = type;
		}
	}
}
