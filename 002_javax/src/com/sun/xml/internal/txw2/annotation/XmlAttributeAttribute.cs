/*
 * Represents the txw2 XmlAttribute annotation as a .NET attribute on methods. Its values are kept
 * by key in the AnnotationAttributeBase store: the constructors and the ns setter write them, and
 * the explicit interface methods read them back by the same key names.
 */
namespace com.sun.xml.@internal.txw2.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Method)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.sun.xml.internal.txw2.annotation.XmlAttribute" })]
	public sealed class XmlAttributeAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::com.sun.xml.@internal.txw2.annotation.XmlAttribute
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public XmlAttributeAttribute(object[] definition)
			: this()
		{
			setDefinition(definition);
		}

		// Binds the base to the annotation's java.lang.Class, taken from its type handle; both
		// other constructors chain here before they store values.
		public XmlAttributeAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::com.sun.xml.@internal.txw2.annotation.XmlAttribute).TypeHandle))
		{
		}

		string global::com.sun.xml.@internal.txw2.annotation.XmlAttribute.value()
		{
			return (string)getValue("value");
		}

		string global::com.sun.xml.@internal.txw2.annotation.XmlAttribute.ns()
		{
			return (string)getValue("ns");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public string ns
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("ns", value);
			}
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public XmlAttributeAttribute(string value)
			: this()
		{
			setValue("value", value);
		}
	}
}
