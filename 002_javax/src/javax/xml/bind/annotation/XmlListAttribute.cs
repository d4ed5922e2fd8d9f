/*
 * Marks a field, method or parameter with the memberless XmlList annotation. Both constructors
 * bind the base to XmlList, and the object[] one also loads a definition array.
 */
namespace javax.xml.bind.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field | global::System.AttributeTargets.Parameter)]
	[global::IKVM.Attributes.Implements(new string[] {"javax.xml.bind.annotation.XmlList"})]
	public sealed class XmlListAttribute : global::ikvm.@internal.AnnotationAttributeBase, XmlList
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public XmlListAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		public XmlListAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlList).TypeHandle))
		{
		}
	}

}
