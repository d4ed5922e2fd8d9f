/*
 * Network state; WebApi checks IsActive before sending, clears it when a flush fails, and calls
 * TestCommunication first.
 */
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	internal interface INetworkAvailability
	{
		FuzzyNetworkState NetworkState { get; set; }
		bool ForceCommunication { get; set; }
		bool IsActive { get; set; }
		int LastCommunicationTime { get; set; }

		bool TestCommunication (string apiHost);
	}
}
