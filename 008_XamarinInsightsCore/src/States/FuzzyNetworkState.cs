/*
 * Coarse network quality levels, from unrestricted to no connection.
 */
namespace Xamarin.InsightsCore.States
{
	internal enum FuzzyNetworkState
	{
		Unlimited,
		Limited,
		Expensive,
		None,
	}
}
