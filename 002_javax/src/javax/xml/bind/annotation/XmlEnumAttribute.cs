/*
 * Exposes a Java annotation for class-like targets as a .NET attribute holding one type under
 * "value". It can be built bare, from a Type, or from a definition array, and the accessor reads
 * "value" back by cast.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.xml.bind.annotation
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlEnum" })]
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Delegate)]
    public sealed class XmlEnumAttribute : AnnotationAttributeBase, XmlEnum
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XmlEnumAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // Public, unlike similar attributes here, so bare use leaves "value" unset.
        public XmlEnumAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlEnum).TypeHandle))
        {
        }

		// Stores the given Type under the key the accessor reads.
		[global::IKVM.Attributes.HideFromJava]
		public XmlEnumAttribute(Type value)
			: this()
		{
			this.setValue("value", value);
		}

		java.lang.Class XmlEnum.value()
		{
			return (java.lang.Class)getValue("value");
		}
	}
}
