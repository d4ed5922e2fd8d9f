/*
 * Represents the XmlAccessorOrder annotation as a type-level attribute with one value. The enum
 * constructor stores an XmlAccessOrder.__Enum under value, and value() returns that entry cast to
 * XmlAccessOrder.
 */
namespace javax.xml.bind.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlAccessorOrder" })]
	public sealed class XmlAccessorOrderAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.xml.bind.annotation.XmlAccessorOrder
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public XmlAccessorOrderAttribute(object[] definition)
			: this()
		{
			// The class is bound by this() before the definition array is loaded.
			setDefinition(definition);
		}

		// Public here, unlike in the Retention and Target attributes, so this attribute can also
		// be applied without arguments.
		public XmlAccessorOrderAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.xml.bind.annotation.XmlAccessorOrder).TypeHandle))
		{
		}

		global::javax.xml.bind.annotation.XmlAccessOrder global::javax.xml.bind.annotation.XmlAccessorOrder.value()
		{
			return (global::javax.xml.bind.annotation.XmlAccessOrder)getValue("value");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public XmlAccessorOrderAttribute(XmlAccessOrder.__Enum value)
			: this()
		{
			setValue("value", value);
		}
	}
}
