/*
 * A data-free marker for fields and properties; its effect lies in the code that reads it.
 */
using System;

namespace Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes
{
	[AttributeUsage (AttributeTargets.Property | AttributeTargets.Field)]
	internal class EncodeAsCamelCase : Attribute
	{
		public EncodeAsCamelCase ()
			: base ()
		{
		}
	}
}
