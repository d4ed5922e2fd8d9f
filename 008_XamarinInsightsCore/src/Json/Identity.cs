/*
 * An Envelope of kind Identity whose traits are serialized as one flat JSON object.
 */
using System.Collections.Generic;
using Xamarin;
using Xamarin.InsightsCore;
using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;
using Xamarin.InsightsCore.Json;

namespace Xamarin.InsightsCore.Json
{
	internal class Identity : Envelope
	{
		[EncodeAsCamelCase]
		public string Identifier;

		[EncodeAsCamelCase]
		public IDictionary<string, string> Traits;

		public Identity(string identifier, IDictionary<string, string> traits) : base (ResourceKind.Identity, identifier)
		{
			Traits = traits;
			Identifier = identifier;
		}

		/// <summary>
		/// Copies Traits so the caller's dictionary is left as it is, then adds the identifier
		/// under "x-xamarin-identifier", overwriting any trait with that key; a null Traits makes
		/// the copy throw.
		/// </summary>
		internal string GetRepresentation()
		{
			var intermediate = new Dictionary<string,string>(Traits);
			intermediate ["x-xamarin-identifier"] = Identifier;

			return TinyJson.Serialize(intermediate);
		}
	}
}
