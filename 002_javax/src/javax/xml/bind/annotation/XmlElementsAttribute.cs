/*
 * Lets a .NET field or method carry the XmlElements annotation, an XmlElement array stored under
 * "value". With a private parameterless constructor and no setter, the definition array is the
 * only way to supply that array.
 */
namespace javax.xml.bind.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field)]
	[global::IKVM.Attributes.Implements(new string[] {"javax.xml.bind.annotation.XmlElements"})]
	public sealed class XmlElementsAttribute : global::ikvm.@internal.AnnotationAttributeBase, XmlElements
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public XmlElementsAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		private XmlElementsAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlElements).TypeHandle))
		{
		}

		global::javax.xml.bind.annotation.XmlElement[] XmlElements.value()
		{
			return (global::javax.xml.bind.annotation.XmlElement[])getValue("value");
		}
	}

}
