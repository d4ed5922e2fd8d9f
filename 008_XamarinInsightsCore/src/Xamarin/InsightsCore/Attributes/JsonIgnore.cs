/*
 * A data-free marker attribute allowed on fields and properties.
 */
using System;

namespace Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes
{
	[AttributeUsage (AttributeTargets.Property | AttributeTargets.Field)]
	internal class JsonIgnore : Attribute
	{
		public JsonIgnore ()
			: base ()
		{
		}
	}
}
