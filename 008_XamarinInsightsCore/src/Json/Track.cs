/*
 * An Envelope of kind Track holding a track name and a property map; the map is kept by reference,
 * so later changes the caller makes show up in this object.
 */
using System.Collections.Generic;
using Xamarin.InsightsCore;
using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;

namespace Xamarin.InsightsCore.Json
{
	internal class Track : Envelope
	{
		[EncodeAsCamelCase]
		public IDictionary<string, string> Properties;

		[EncodeAsCamelCase]
		public string TrackId;


		public Track (string linkedIdentity, string trackId, IDictionary<string, string> properties)
			: base (ResourceKind.Track, linkedIdentity)
		{
			Properties = properties;
			TrackId = trackId;
		}
	}
}
