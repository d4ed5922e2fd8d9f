/*
 * Exposes a Java marker annotation for methods as a .NET attribute with no values of its own. The
 * public parameterless constructor lets C# apply it bare, and the hidden array constructor takes a
 * packed definition.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace com.sun.xml.@internal.txw2.annotation
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.sun.xml.internal.txw2.annotation.XmlValue" })]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class XmlValueAttribute : AnnotationAttributeBase, XmlValue
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XmlValueAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // Passes the annotation interface's Java class to the base, and the array constructor also
        // runs this first.
        public XmlValueAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlValue).TypeHandle))
        {
        }
    }
}
