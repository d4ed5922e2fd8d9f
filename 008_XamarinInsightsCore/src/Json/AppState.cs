using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;

namespace Xamarin.InsightsCore.Json
{
	/// <summary>
	/// The state of the app at a moment in time, attached to each raw exception report.
	/// </summary>
	internal class AppState
	{
		[EncodeAsCamelCase]
		public bool Backgrounded;
		[EncodeAsCamelCase]
		public long MemoryUse;
		[EncodeAsCamelCase]
		public string Orientation;
	}

	internal class DeviceResolution
	{
		[EncodeAsCamelCase]
		public int Width;
		[EncodeAsCamelCase]
		public int Height;
	}
}
