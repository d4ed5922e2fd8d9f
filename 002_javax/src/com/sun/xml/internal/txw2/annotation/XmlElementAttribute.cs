/*
 * Represents the txw2 XmlElement annotation as a .NET attribute usable on types, interfaces,
 * delegates and methods. Values live in the AnnotationAttributeBase store under the keys value and
 * ns; the constructors and the ns setter write them, and the explicit interface methods read them
 * back with a string cast.
 */
namespace com.sun.xml.@internal.txw2.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Method | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.sun.xml.internal.txw2.annotation.XmlElement" })]
	public sealed class XmlElementAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::com.sun.xml.@internal.txw2.annotation.XmlElement
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public XmlElementAttribute(object[] definition)
			: this()
		{
			// Runs after this() has bound the annotation class, then loads all values from the
			// definition array at once.
			setDefinition(definition);
		}

		public XmlElementAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::com.sun.xml.@internal.txw2.annotation.XmlElement).TypeHandle))
		{
		}

		string global::com.sun.xml.@internal.txw2.annotation.XmlElement.value()
		{
			return (string)getValue("value");
		}

		string global::com.sun.xml.@internal.txw2.annotation.XmlElement.ns()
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
		public XmlElementAttribute(string value)
			: this()
		{
			setValue("value", value);
		}
	}
}
