/*
 * Lets a .NET type carry the XmlSeeAlso annotation, a class array stored under "value". Instances
 * come from a definition array or from an array of .NET Types, since the parameterless constructor
 * is private.
 */
namespace javax.xml.bind.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
	[global::IKVM.Attributes.Implements(new string[] {"javax.xml.bind.annotation.XmlSeeAlso"})]
	public sealed class XmlSeeAlsoAttribute : global::ikvm.@internal.AnnotationAttributeBase, XmlSeeAlso
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public XmlSeeAlsoAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		private XmlSeeAlsoAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlSeeAlso).TypeHandle))
		{
		}

		// Stores the Type array as given; value() reads the same key and casts it to
		// java.lang.Class[].
		[global::IKVM.Attributes.HideFromJava]
		public XmlSeeAlsoAttribute(global::System.Type[] @value) : this()
		{
			setValue("value", @value);
		}

		global::java.lang.Class[] XmlSeeAlso.value()
		{
			return (global::java.lang.Class[])getValue("value");
		}
	}

}
