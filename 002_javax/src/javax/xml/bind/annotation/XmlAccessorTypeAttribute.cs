/*
 * Lets a .NET type carry the XmlAccessorType annotation, whose single member is stored under the
 * key "value". After the base is bound to XmlAccessorType, a definition array or a __Enum argument
 * fills that key, and value() reads it back.
 */
namespace javax.xml.bind.annotation
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
	[global::IKVM.Attributes.Implements(new string[] {"javax.xml.bind.annotation.XmlAccessorType"})]
	public sealed class XmlAccessorTypeAttribute : global::ikvm.@internal.AnnotationAttributeBase, XmlAccessorType
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public XmlAccessorTypeAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		public XmlAccessorTypeAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(XmlAccessorType).TypeHandle))
		{
		}

		// Takes the .NET __Enum form and boxes it. value() reads the same key but casts to the
		// XmlAccessType class, not to __Enum.
		[global::IKVM.Attributes.HideFromJava]
		public XmlAccessorTypeAttribute(global::javax.xml.bind.annotation.XmlAccessType.__Enum @value) : this()
		{
			setValue("value", (object)@value);
		}

		global::javax.xml.bind.annotation.XmlAccessType XmlAccessorType.value()
		{
			return (global::javax.xml.bind.annotation.XmlAccessType)getValue("value");
		}
	}

}
