/*
 * Maps each MessageBusEvent to a static set of listener delegates and calls them synchronously on
 * FireEvent.
 */
using System.Collections.Generic;

namespace Xamarin.InsightsCore
{
	internal static class MessageBus
	{
		public delegate void Listener(MessageBusEvent eventName, object extraData);

		static Dictionary<MessageBusEvent, HashSet<Listener>> eventStorage;

		/// <summary>
		/// Creates the storage on first use; the HashSet ignores a delegate equal to one already
		/// added.
		/// </summary>
		public static void AddListener(MessageBusEvent eventName, Listener listener)
		{
			if (eventStorage == null)
			{
				eventStorage = new Dictionary<MessageBusEvent, HashSet<Listener>>();
			}

			if (!eventStorage.ContainsKey(eventName))
			{
				eventStorage[eventName] = new HashSet<Listener>();
			}

			eventStorage[eventName].Add(listener);
		}

		public static void FireEvent(MessageBusEvent eventName , object extraData)
		{
			if (eventStorage == null || !eventStorage.ContainsKey(eventName))
				return;

			// HashSet does not promise the order in which listeners were added; adding a listener
			// to the same event while it fires throws, since the set is being enumerated.
			foreach (var listener in eventStorage[eventName])
			{
				listener(eventName, extraData);
			}
		}

		public static void FireEvent(MessageBusEvent eventName)
		{
			FireEvent(eventName, null);
		}
	}
}
