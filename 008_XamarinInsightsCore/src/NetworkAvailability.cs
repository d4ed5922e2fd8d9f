/*
 * Decides whether the client may contact the server, using an override flag, a force flag, the
 * network state and a last communication time kept in a CachedString.
 */
using System;
using System.Globalization;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	class NetworkAvailability : INetworkAvailability
	{
		private readonly IWebPoster clientPoster;

		int lastCommunicationTime;
		readonly CachedString lastCommunicationTimeCache;
		bool isActiveOverride;

		public FuzzyNetworkState NetworkState { get; set; }

		public bool ForceCommunication { get; set; }

		public int LastCommunicationTime
		{
			get
			{
				return lastCommunicationTime;
			}
			set
			{
				lastCommunicationTime = value;

				// Writes each value to the cache, so the cache must be created before the first
				// assignment.
				lastCommunicationTimeCache.Update(value.ToString(CultureInfo.InvariantCulture), false);
			}
		}

		public NetworkAvailability (IWebPoster clientPoster)
		{
			ForceCommunication = false;
			this.clientPoster = clientPoster;
			IsActive = true;
			NetworkState = FuzzyNetworkState.Unlimited;
			lastCommunicationTimeCache = new CachedString("xamInsightsLastCommunicationTime.cache", true);

			if (String.IsNullOrEmpty(lastCommunicationTimeCache.ToString()))
			{
				LastCommunicationTime = 0;
			} 
			else
			{
				try
				{
					LastCommunicationTime = Convert.ToInt32(lastCommunicationTimeCache.ToString());
				} 
				catch
				{
					LastCommunicationTime = 0;
				}
			}
		}

		public bool IsActive
		{
			get
			{
				if (isActiveOverride)
					return false;
				if (ForceCommunication)
					return true;

				// Limited allows traffic only when LastCommunicationTime + 86400 is below
				// Utilities.GetUnixTimestamp(): with last 1000, now 87401 gives true and now 87400
				// gives false.
				switch (NetworkState)
				{
				case FuzzyNetworkState.Unlimited:
					return true;
				case FuzzyNetworkState.Limited:
					return ((LastCommunicationTime + 86400) < Utilities.GetUnixTimestamp ());
				default:
					return false;
				}
			}

			set
			{
				// Assigning false blocks IsActive; assigning true only lifts that block.
				isActiveOverride = !value;
			}
		}

		public bool TestCommunication(string apiHost)
		{
			var response = clientPoster.TestPing (apiHost);

			// A missing X-Pong blocks IsActive; a present one can still return false under Limited
			// with recent contact.
			IsActive = response.ContainsKey ("X-Pong");

			if (response.ContainsKey ("X-Request-DeviceInfo"))
				MessageBus.FireEvent (MessageBusEvent.SendDeviceInfo);

			return IsActive;
		}
	}
}
