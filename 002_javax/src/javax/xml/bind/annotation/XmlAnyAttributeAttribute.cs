/*
 * Marker attribute for the XmlAnyAttribute annotation on methods and fields, holding no values.
 * Its constructors only bind the annotation class and, in the definition-array form, load the
 * array after that binding.
 */
namespace javax.xml.bind.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlAnyAttribute" })]
	public sealed class XmlAnyAttributeAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.xml.bind.annotation.XmlAnyAttribute
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public XmlAnyAttributeAttribute(object[] definition)
			: this()
		{
			setDefinition(definition);
		}

		public XmlAnyAttributeAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.xml.bind.annotation.XmlAnyAttribute).TypeHandle))
		{
		}
	}
}
