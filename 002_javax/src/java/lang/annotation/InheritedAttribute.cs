/*
 * Marker attribute for the Inherited annotation, limited to interface targets and holding no
 * values. The definition-array constructor first binds the annotation class through the
 * parameterless one, then loads the array.
 */
namespace java.lang.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "java.lang.annotation.Inherited" })]
	public sealed class InheritedAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::java.lang.annotation.Inherited
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public InheritedAttribute(object[] definition)
			: this()
		{
			setDefinition(definition);
		}

		public InheritedAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::java.lang.annotation.Inherited).TypeHandle))
		{
		}
	}
}
