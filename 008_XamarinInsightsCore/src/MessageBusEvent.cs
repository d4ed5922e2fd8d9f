/*
 * Kinds of internal message bus events; a device-info send is the one kind.
 */
namespace Xamarin.InsightsCore
{
	internal enum MessageBusEvent
	{
		SendDeviceInfo,
	}
}
