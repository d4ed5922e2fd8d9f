/*
 * Exposes the Java annotation named in ImplementsAttribute as a .NET attribute for class-like
 * targets, holding its one value in the base class's keyed store. The public constructors write
 * under the key "value", and the interface accessor reads that same key back, so the two strings
 * must stay identical.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace com.sun.xml.@internal.bind
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.sun.xml.internal.bind.XmlAccessorFactory" })]
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Delegate)]
	public sealed class XmlAccessorFactoryAttribute : AnnotationAttributeBase, XmlAccessorFactory
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XmlAccessorFactoryAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

		// Both public constructors chain here, so the base gets the annotation interface's Java
		// class before any value is stored. Because this constructor is private, C# code must pass
		// either a Type or a definition array.
		private XmlAccessorFactoryAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlAccessorFactory).TypeHandle))
        {
        }

		[global::IKVM.Attributes.HideFromJava]
		public XmlAccessorFactoryAttribute(Type value)
			: this()
		{
			this.setValue("value", value);
		}

		global::java.lang.Class XmlAccessorFactory.value()
		{
			return (global::java.lang.Class)getValue("value");
		}	}
}
