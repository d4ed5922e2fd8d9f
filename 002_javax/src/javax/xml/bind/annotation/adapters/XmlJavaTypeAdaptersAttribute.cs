/*
 * Wraps the Java XmlJavaTypeAdapters annotation as a .NET attribute whose AttributeUsage allows
 * only interfaces. Its one element, value, is an array of XmlJavaTypeAdapter annotations.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.xml.bind.annotation.adapters;

namespace javax.xml.bind.annotation.adapters
{
	[ImplementsAttribute(new string[] { "javax.xml.bind.annotation.adapters.XmlJavaTypeAdapters" })]
	[AttributeUsage(AttributeTargets.Interface)]
	public sealed class XmlJavaTypeAdaptersAttribute : AnnotationAttributeBase, global::javax.xml.bind.annotation.adapters.XmlJavaTypeAdapters
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XmlJavaTypeAdaptersAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		// Private, so instances come only from the element-array constructor, and value has no
		// .NET setter.
		private XmlJavaTypeAdaptersAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.XmlJavaTypeAdapters).TypeHandle))
		{
		}

		global::javax.xml.bind.annotation.adapters.XmlJavaTypeAdapter[] j.XmlJavaTypeAdapters.value()
		{
			// The cast requires the stored entry to be an XmlJavaTypeAdapter array or null.
			return (global::javax.xml.bind.annotation.adapters.XmlJavaTypeAdapter[])getValue("value");
		}
	}
}
