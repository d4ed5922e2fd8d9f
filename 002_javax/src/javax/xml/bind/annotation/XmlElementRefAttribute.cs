/*
 * Lets a .NET field or method carry the XmlElementRef annotation with type, namespace and name
 * members. The public parameterless constructor allows every member to be left out. Each set-only
 * property writes the key its matching interface method reads.
 */
namespace javax.xml.bind.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field)]
	[global::IKVM.Attributes.Implements(new string[] {"javax.xml.bind.annotation.XmlElementRef"})]
	public sealed class XmlElementRefAttribute : global::ikvm.@internal.AnnotationAttributeBase, XmlElementRef
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public XmlElementRefAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		public XmlElementRefAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlElementRef).TypeHandle))
		{
		}

		global::java.lang.Class XmlElementRef.type()
		{
			return (global::java.lang.Class)getValue("type");
		}

		// Stores a .NET Type under "type", while type() casts the value read from that key to
		// java.lang.Class.
		[global::IKVM.Attributes.HideFromJava]
		public global::System.Type type
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("type", value);
			}
		}

		string XmlElementRef.@namespace()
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

		string XmlElementRef.name()
		{
			return (string)getValue("name");
		}

		// Name and namespace are plain strings, stored and read without conversion.
		[global::IKVM.Attributes.HideFromJava]
		public string name
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("name", value);
			}
		}
	}

}
