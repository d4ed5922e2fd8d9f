/*
 * Represents the XmlRootElement annotation as a type-level attribute with two string values,
 * namespace and name. Write-only properties store each value by key, and the explicit interface
 * methods read it back with a string cast.
 */
namespace javax.xml.bind.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlRootElement" })]
	public sealed class XmlRootElementAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.xml.bind.annotation.XmlRootElement
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public XmlRootElementAttribute(object[] definition)
			: this()
		{
			setDefinition(definition);
		}

		// Binds the base to the XmlRootElement class through its type handle; the definition-array
		// constructor chains here first.
		public XmlRootElementAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.xml.bind.annotation.XmlRootElement).TypeHandle))
		{
		}

		string global::javax.xml.bind.annotation.XmlRootElement.@namespace()
		{
			return (string)getValue("namespace");
		}

		// The @ is only the C# escape for the keyword; the stored key string has none.
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public string @namespace
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("namespace", value);
			}
		}

		string global::javax.xml.bind.annotation.XmlRootElement.name()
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
	}
}
