/*
 * Lets a .NET field or method carry the XmlElementRefs annotation, an array of XmlElementRef
 * stored under "value". Its only public constructor takes a definition array, since the
 * parameterless one is private and there is no value setter.
 */
namespace javax.xml.bind.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Method | global::System.AttributeTargets.Field)]
	[global::IKVM.Attributes.Implements(new string[] {"javax.xml.bind.annotation.XmlElementRefs"})]
	public sealed class XmlElementRefsAttribute : global::ikvm.@internal.AnnotationAttributeBase, XmlElementRefs
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public XmlElementRefsAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		private XmlElementRefsAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlElementRefs).TypeHandle))
		{
		}

		global::javax.xml.bind.annotation.XmlElementRef[] XmlElementRefs.value()
		{
			return (global::javax.xml.bind.annotation.XmlElementRef[])getValue("value");
		}
	}

}
