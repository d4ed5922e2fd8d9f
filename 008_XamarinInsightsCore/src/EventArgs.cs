/*
 * Event argument types that carry values from the code raising an event to its handlers: an
 * unhandled exception with a DisableInsights flag, whether the app went to the background, a crash
 * report's bytes and type, a FuzzyNetworkState, and a track's uid with its table. Each holds the
 * references it is given and does not check or copy them.
 */
using System;
using System.Collections.Generic;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	internal class PortableUnhandledExceptionEventArgs : EventArgs
	{
		public Exception Exception { get; set; }
		public bool DisableInsights { get; set; }

		/// <summary>
		/// With this constructor, both properties are set afterwards.
		/// </summary>
		public PortableUnhandledExceptionEventArgs ()
		{
		}

		public PortableUnhandledExceptionEventArgs (Exception exception, bool disableInsights)
		{
			Exception = exception;
			DisableInsights = disableInsights;
		}
	}

	internal class BackgroundedChangedEventArgs : EventArgs
	{
		public readonly bool IsBackgrounded;

		public BackgroundedChangedEventArgs (bool isBackgrounded)
		{
			IsBackgrounded = isBackgrounded;
		}
	}

	internal class PortableCrashBlobEventArgs : EventArgs
	{
		public byte[] Blob { get; set; }
		public string BlobType { get; set; }
	}

	internal class FuzzyNetworkChangeEventArgs : EventArgs
	{
		public readonly FuzzyNetworkState State;

		public FuzzyNetworkChangeEventArgs (FuzzyNetworkState state)
		{
			State = state;
		}
	}

	internal class TrackHandleReadyEventArgs : EventArgs
	{
		public readonly string Uid;
		public readonly IDictionary<string, string> Table;

		public TrackHandleReadyEventArgs (string uid, IDictionary<string, string> table)
		{
			Uid = uid;
			Table = table;
		}
	}
}
