/*
 * Lets a .NET field or method carry the XmlAttribute annotation with name, required and namespace
 * members. Each member pairs a Java-side reader with a write-only property hidden from Java, and
 * both sides use the same string key in the base's value store.
 */
namespace javax.xml.bind.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field)]
	[global::IKVM.Attributes.Implements(new string[] {"javax.xml.bind.annotation.XmlAttribute"})]
	public sealed class XmlAttributeAttribute : global::ikvm.@internal.AnnotationAttributeBase, XmlAttribute
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public XmlAttributeAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		public XmlAttributeAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlAttribute).TypeHandle))
		{
		}

		string XmlAttribute.name()
		{
			return (string)getValue("name");
		}

		// Set-only so C# attribute syntax can assign it as a named argument. It has no getter, so
		// reading goes through XmlAttribute.name().
		[global::IKVM.Attributes.HideFromJava]
		public string name
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("name", value);
			}
		}

		bool XmlAttribute.required()
		{
			// Booleans are boxed on write and read back with getBooleanValue instead of a cast.
			return getBooleanValue("required");
		}

		[global::IKVM.Attributes.HideFromJava]
		public bool @required
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("required", (object)value);
			}
		}

		string XmlAttribute.@namespace()
		{
			return (string)getValue("namespace");
		}

		[global::IKVM.Attributes.HideFromJava]
		public string @namespace
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("namespace", value);
			}
		}
	}

}
