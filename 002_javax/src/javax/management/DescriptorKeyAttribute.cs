/*
 * Wraps the Java DescriptorKey annotation as a .NET attribute that may be placed only on methods,
 * holding one string element named value.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.management;

namespace javax.management
{
	[ImplementsAttribute(new string[] { "javax.management.DescriptorKey" })]
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class DescriptorKeyAttribute : AnnotationAttributeBase, global::javax.management.DescriptorKey
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DescriptorKeyAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		// Private: outside callers must supply either the element array or the string.
		private DescriptorKeyAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.DescriptorKey).TypeHandle))
		{
		}
		
		// Stores the argument under the same value key that the Java accessor below reads back.
		[HideFromJava]
		public DescriptorKeyAttribute(string value)
			: this()
		{
			setValue("value", value);
		}

		string j.DescriptorKey.value()
		{
			return (string)getValue("value");
		}
	}
}
