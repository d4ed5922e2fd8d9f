/*
 * Marks an interface with the memberless Documented annotation. Both constructors bind the base to
 * the Documented class, and the object[] form also loads a definition array.
 */
namespace java.lang.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Interface)]
	[global::IKVM.Attributes.Implements(new string[] {"java.lang.annotation.Documented"})]
	public sealed class DocumentedAttribute : global::ikvm.@internal.AnnotationAttributeBase, Documented
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public DocumentedAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		public DocumentedAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(Documented).TypeHandle))
		{
		}
	}

}
