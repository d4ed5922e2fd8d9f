/*
 * Lets a .NET method carry the XmlElementDecl annotation, keeping its name, scope, namespace,
 * substitutionHeadNamespace, substitutionHeadName and defaultValue members by string key in the
 * base's value store. Instances come from a definition array or from a name, since the
 * parameterless constructor is private. Optional members are assigned through set-only properties
 * hidden from Java, and the interface methods read the same keys back.
 */
namespace javax.xml.bind.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Method)]
	[global::IKVM.Attributes.Implements(new string[] {"javax.xml.bind.annotation.XmlElementDecl"})]
	public sealed class XmlElementDeclAttribute : global::ikvm.@internal.AnnotationAttributeBase, XmlElementDecl
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public XmlElementDeclAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		private XmlElementDeclAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlElementDecl).TypeHandle))
		{
		}

		// The name is passed here because it has no property setter of its own.
		[global::IKVM.Attributes.HideFromJava]
		public XmlElementDeclAttribute(string name) : this()
		{
			setValue("name", name);
		}

		global::java.lang.Class XmlElementDecl.scope()
		{
			return (global::java.lang.Class)getValue("scope");
		}

		// Stores a .NET Type under "scope"; scope() reads that key and casts it to
		// java.lang.Class.
		[global::IKVM.Attributes.HideFromJava]
		public global::System.Type scope
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("scope", value);
			}
		}

		string XmlElementDecl.@namespace()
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

		// Filled only by the name constructor or by a definition array.
		string XmlElementDecl.name()
		{
			return (string)getValue("name");
		}

		string XmlElementDecl.substitutionHeadNamespace()
		{
			return (string)getValue("substitutionHeadNamespace");
		}

		[global::IKVM.Attributes.HideFromJava]
		public string substitutionHeadNamespace
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("substitutionHeadNamespace", value);
			}
		}

		string XmlElementDecl.substitutionHeadName()
		{
			return (string)getValue("substitutionHeadName");
		}

		[global::IKVM.Attributes.HideFromJava]
		public string substitutionHeadName
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("substitutionHeadName", value);
			}
		}

		string XmlElementDecl.defaultValue()
		{
			return (string)getValue("defaultValue");
		}

		[global::IKVM.Attributes.HideFromJava]
		public string defaultValue
		{
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("defaultValue", value);
			}
		}
	}

}
