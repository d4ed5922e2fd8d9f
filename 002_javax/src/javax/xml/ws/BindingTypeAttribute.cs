/*
 * Wraps the Java BindingType annotation as a .NET attribute with one string element, value, which
 * can be set by constructor and read through the Java accessor.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.xml.ws;

namespace javax.xml.ws
{
	[ImplementsAttribute(new string[] { "javax.xml.ws.BindingType" })]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
	public sealed class BindingTypeAttribute : AnnotationAttributeBase, global::javax.xml.ws.BindingType
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public BindingTypeAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		// Public, so the attribute can also be applied with no value supplied.
		public BindingTypeAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.BindingType).TypeHandle))
		{
		}
		
		[HideFromJava]
		public BindingTypeAttribute(string value)
			: this()
		{
			setValue("value", value);
		}

		string j.BindingType.value()
		{
			return (string)getValue("value");
		}
	}
}
