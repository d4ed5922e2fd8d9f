/*
 * Wraps the Java XmlMimeType annotation as a .NET attribute for methods, fields and parameters.
 * Its one string element, value, has no settable property.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.xml.bind.annotation;

namespace javax.xml.bind.annotation
{
	[ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlMimeType" })]
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Parameter)]
	public sealed class XmlMimeTypeAttribute : AnnotationAttributeBase, global::javax.xml.bind.annotation.XmlMimeType
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XmlMimeTypeAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		private XmlMimeTypeAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.XmlMimeType).TypeHandle))
		{
		}
		
		// Stores the string under the value key, which the explicit XmlMimeType.value accessor
		// casts back to string.
		[HideFromJava]
		public XmlMimeTypeAttribute(string value)
			: this()
		{
			setValue("value", value);
		}

		string j.XmlMimeType.value()
		{
			return (string)getValue("value");
		}
	}
}
