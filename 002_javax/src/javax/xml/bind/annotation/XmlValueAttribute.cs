/*
 * Marker attribute for the XmlValue annotation on methods and fields, holding no values. The
 * definition-array constructor chains to the parameterless one, which binds the XmlValue class,
 * before it loads the array.
 */
namespace javax.xml.bind.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlValue" })]
	public sealed class XmlValueAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.xml.bind.annotation.XmlValue
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public XmlValueAttribute(object[] definition)
			: this()
		{
			setDefinition(definition);
		}

		public XmlValueAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.xml.bind.annotation.XmlValue).TypeHandle))
		{
		}
	}
}
