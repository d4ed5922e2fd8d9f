/*
 * Represents the JAXB XmlElement annotation as a method or field attribute with six values: name,
 * namespace and defaultValue as strings, nillable and required as flags, and type. Each has a
 * write-only property that stores it by key and an explicit interface method that reads it back by
 * the same key.
 */
namespace javax.xml.bind.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlElement" })]
	public sealed class XmlElementAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.xml.bind.annotation.XmlElement
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public XmlElementAttribute(object[] definition)
			: this()
		{
			setDefinition(definition);
		}

		// Binds the base to the JAXB XmlElement class, not the txw2 class of the same simple name;
		// the namespace given in typeof decides which one.
		public XmlElementAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.xml.bind.annotation.XmlElement).TypeHandle))
		{
		}

		string global::javax.xml.bind.annotation.XmlElement.name()
		{
			return (string)getValue("name");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public string name
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("name", value);
			}
		}

		bool global::javax.xml.bind.annotation.XmlElement.nillable()
		{
			// Flags are read through getBooleanValue rather than a cast to bool.
			return getBooleanValue("nillable");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public bool nillable
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("nillable", value);
			}
		}

		bool global::javax.xml.bind.annotation.XmlElement.required()
		{
			// Reads the key required, which the setter below writes.
			return getBooleanValue("required");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public bool required
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("required", value);
			}
		}

		// The @ prefix only lets the C# keyword namespace be used as a name; the stored key is the
		// plain string namespace.
		string global::javax.xml.bind.annotation.XmlElement.@namespace()
		{
			return (string)getValue("namespace");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public string @namespace
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("namespace", value);
			}
		}

		string global::javax.xml.bind.annotation.XmlElement.defaultValue()
		{
			return (string)getValue("defaultValue");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public string defaultValue
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("defaultValue", value);
			}
		}

		global::java.lang.Class global::javax.xml.bind.annotation.XmlElement.type()
		{
			return (global::java.lang.Class)getValue("type");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public global::System.Type type
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("type", value);
			}
		}
	}
}
