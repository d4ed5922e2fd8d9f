using System;
using System.ComponentModel;
using ikvm.@internal;

namespace com.sun.xml.@internal.bind.annotation
{
	/// <summary>
	/// Exposes a Java annotation as a .NET attribute for fields and methods, holding one string
	/// under the key "value". The typed constructor writes that key and the interface accessor
	/// casts it back to string, so the key and the stored type must match.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.sun.xml.internal.bind.annotation.XmlIsSet" })]
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Method)]
    public sealed class XmlIsSetAttribute : AnnotationAttributeBase, XmlIsSet
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XmlIsSetAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

		// Being private, this forces C# callers to supply a string or a definition array.
		private XmlIsSetAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlIsSet).TypeHandle))
        {
        }

		[global::IKVM.Attributes.HideFromJava]
		public XmlIsSetAttribute(string value)
			: this()
		{
			this.setValue("value", value);
		}

		string XmlIsSet.value()
		{
			return (string)getValue("value");
		}	}
}
