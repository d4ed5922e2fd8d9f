/*
 * Represents the XmlType annotation as a type-level attribute with five values: name, propOrder,
 * namespace, factoryClass and factoryMethod. Each has a write-only property that stores it by key
 * and an explicit interface method that reads it back by the same key, casting to the declared
 * return type.
 */
namespace javax.xml.bind.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlType" })]
	public sealed class XmlTypeAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.xml.bind.annotation.XmlType
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public XmlTypeAttribute(object[] definition)
			: this()
		{
			setDefinition(definition);
		}

		// Binds the annotation class before any value is stored; the definition-array constructor
		// relies on this by chaining here.
		public XmlTypeAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.xml.bind.annotation.XmlType).TypeHandle))
		{
		}

		string global::javax.xml.bind.annotation.XmlType.name()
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

		string[] global::javax.xml.bind.annotation.XmlType.propOrder()
		{
			// Casts the entry stored under propOrder to string[].
			return (string[])getValue("propOrder");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public string[] propOrder
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("propOrder", value);
			}
		}

		string global::javax.xml.bind.annotation.XmlType.@namespace()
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

		global::java.lang.Class global::javax.xml.bind.annotation.XmlType.factoryClass()
		{
			// The setter below accepts a System.Type, while this read casts the entry to
			// java.lang.Class.
			return (global::java.lang.Class)getValue("factoryClass");
		}

		// There is no getter, so from C# the value is reachable only through the XmlType
		// interface.
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public global::System.Type factoryClass
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("factoryClass", value);
			}
		}

		string global::javax.xml.bind.annotation.XmlType.factoryMethod()
		{
			// Paired with factoryClass only by name; this code stores and reads the two values
			// independently.
			return (string)getValue("factoryMethod");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public string factoryMethod
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("factoryMethod", value);
			}
		}
	}
}
