/*
 * Wraps the Java XmlEnumValue annotation as a .NET attribute allowed only on fields. Its single
 * string element, value, is set through a constructor and read through the Java accessor.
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
	[ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlEnumValue" })]
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class XmlEnumValueAttribute : AnnotationAttributeBase, global::javax.xml.bind.annotation.XmlEnumValue
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XmlEnumValueAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		// Private, so callers build the attribute from either the element array or the value
		// string.
		private XmlEnumValueAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.XmlEnumValue).TypeHandle))
		{
		}
		
		[HideFromJava]
		public XmlEnumValueAttribute(string value)
			: this()
		{
			setValue("value", value);
		}

		string j.XmlEnumValue.value()
		{
			return (string)getValue("value");
		}
	}
}
