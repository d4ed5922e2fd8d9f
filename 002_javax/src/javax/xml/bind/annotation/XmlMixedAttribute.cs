/*
 * Marks a field or method with the memberless XmlMixed annotation. Both constructors bind the base
 * to XmlMixed, and the object[] one also loads a definition array.
 */
namespace javax.xml.bind.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field)]
	[global::IKVM.Attributes.Implements(new string[] {"javax.xml.bind.annotation.XmlMixed"})]
	public sealed class XmlMixedAttribute : global::ikvm.@internal.AnnotationAttributeBase, XmlMixed
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public XmlMixedAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		public XmlMixedAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlMixed).TypeHandle))
		{
		}
	}

}
