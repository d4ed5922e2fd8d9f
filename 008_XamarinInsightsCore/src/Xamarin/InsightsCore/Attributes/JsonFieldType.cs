/*
 * Tags a field or property with an Insights.CollectionTypes category, stored in the IgnoredType
 * field for code that reads the attribute.
 */
using System;

namespace Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes
{
	[AttributeUsage (AttributeTargets.Property | AttributeTargets.Field)]
	internal class JsonFieldType: Attribute
	{
		public JsonFieldType (Insights.CollectionTypes collectionType)
			: base ()
		{
			IgnoredType = collectionType;
		}

		public Insights.CollectionTypes IgnoredType;
	}
}
