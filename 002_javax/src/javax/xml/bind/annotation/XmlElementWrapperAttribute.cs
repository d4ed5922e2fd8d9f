/*
 * Lets a .NET field or method carry the XmlElementWrapper annotation with name, namespace,
 * nillable and required members. Each member has an interface reader and a set-only property
 * hidden from Java, and the two write and read the same key. Renaming a key on one side alone
 * breaks that pairing.
 */
namespace javax.xml.bind.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field)]
	[global::IKVM.Attributes.Implements(new string[] {"javax.xml.bind.annotation.XmlElementWrapper"})]
	public sealed class XmlElementWrapperAttribute : global::ikvm.@internal.AnnotationAttributeBase, XmlElementWrapper
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public XmlElementWrapperAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		public XmlElementWrapperAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlElementWrapper).TypeHandle))
		{
		}

		string XmlElementWrapper.name()
		{
			return (string)getValue("name");
		}

		[global::IKVM.Attributes.HideFromJava]
		public string name
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("name", value);
			}
		}

		string XmlElementWrapper.@namespace()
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

		// Boolean members are boxed on write and read back with getBooleanValue, not with a cast.
		bool XmlElementWrapper.nillable()
		{
			return getBooleanValue("nillable");
		}

		[global::IKVM.Attributes.HideFromJava]
		public bool nillable
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("nillable", (object)value);
			}
		}

		bool XmlElementWrapper.required()
		{
			return getBooleanValue("required");
		}

		// The @ only escapes the identifier; attribute syntax still names the member required.
		[global::IKVM.Attributes.HideFromJava]
		public bool @required
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("required", (object)value);
			}
		}
	}

}
