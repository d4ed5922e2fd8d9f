/*
 * Represents the XmlAnyElement annotation as a method or field attribute with two values. The lax
 * flag is set through a write-only property and read with getBooleanValue. The type is given to
 * the constructor as a System.Type and read by value() as a java.lang.Class.
 */
namespace javax.xml.bind.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlAnyElement" })]
	public sealed class XmlAnyElementAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.xml.bind.annotation.XmlAnyElement
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public XmlAnyElementAttribute(object[] definition)
			: this()
		{
			setDefinition(definition);
		}

		public XmlAnyElementAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.xml.bind.annotation.XmlAnyElement).TypeHandle))
		{
		}

		bool global::javax.xml.bind.annotation.XmlAnyElement.lax()
		{
			// Reads the key that the lax setter writes.
			return getBooleanValue("lax");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public bool lax
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("lax", value);
			}
		}

		global::java.lang.Class global::javax.xml.bind.annotation.XmlAnyElement.value()
		{
			return (global::java.lang.Class)getValue("value");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public XmlAnyElementAttribute(global::System.Type value)
			: this()
		{
			// Chains to this() first, so the annotation class is bound before the type is stored
			// under value.
			setValue("value", value);
		}
	}
}
