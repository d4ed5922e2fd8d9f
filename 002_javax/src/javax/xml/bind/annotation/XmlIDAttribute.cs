/*
 * Exposes a Java marker annotation for methods and fields as a .NET attribute with no values. The
 * public parameterless constructor allows bare C# use.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.xml.bind.annotation
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlID" })]
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Field)]
	public sealed class XmlIDAttribute : AnnotationAttributeBase, XmlID
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XmlIDAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // The array constructor runs this first, so the base always receives the annotation
        // interface's class.
        public XmlIDAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlID).TypeHandle))
        {
        }
	}
}
