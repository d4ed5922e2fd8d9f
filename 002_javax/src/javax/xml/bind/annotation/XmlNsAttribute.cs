/*
 * Exposes a Java annotation as a .NET attribute with two string entries, "prefix" and
 * "namespaceURI". The typed constructor stores both together, and each accessor reads back its own
 * key by cast.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.xml.bind.annotation
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlNs" })]
    [AttributeUsage(0)]
    public sealed class XmlNsAttribute : AnnotationAttributeBase, XmlNs
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XmlNsAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

		// Private, so C# users must give both strings or a definition.
		private XmlNsAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlNs).TypeHandle))
        {
        }

		// The two key strings here must match the ones the accessors read.
		[global::IKVM.Attributes.HideFromJava]
		public XmlNsAttribute(string prefix, string namespaceURI)
			: this()
		{
			this.setValue("prefix", prefix);
			this.setValue("namespaceURI", namespaceURI);
		}

		string XmlNs.prefix()
		{
			return (string)getValue("prefix");
		}

		string XmlNs.namespaceURI()
		{
			return (string)getValue("namespaceURI");
		}	}
}
