/*
 * Exposes a Java annotation for types and methods as a .NET attribute with three enum-valued
 * entries: "style", "use" and "parameterStyle". Each entry is written by a write-only property
 * that takes the nested __Enum type and is read back by an accessor that casts the stored object.
 * The keys on both sides must match exactly.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.jws.soap
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.soap.SOAPBinding" })]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Delegate)]
    public sealed class SOAPBindingAttribute : AnnotationAttributeBase, SOAPBinding
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SOAPBindingAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // Public, so the attribute can be applied with no entries.
        public SOAPBindingAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(SOAPBinding).TypeHandle))
        {
        }

        SOAPBinding.Style SOAPBinding.style()
        {
            // Reads the key ay_ writes.
            return (SOAPBinding.Style)getValue("style");
        }

		[global::IKVM.Attributes.HideFromJava]
		public javax.jws.soap.SOAPBinding.Style.__Enum ay_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("style", value);
            }
        }

        SOAPBinding.Use SOAPBinding.use()
        {
            // Reads the key az_ writes.
            return (SOAPBinding.Use)getValue("use");
        }

		[global::IKVM.Attributes.HideFromJava]
		public javax.jws.soap.SOAPBinding.Use.__Enum az_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("use", value);
            }
        }

        SOAPBinding.ParameterStyle SOAPBinding.parameterStyle()
        {
            // Reads the key ba_ writes.
            return (SOAPBinding.ParameterStyle)getValue("parameterStyle");
        }

		[global::IKVM.Attributes.HideFromJava]
		public javax.jws.soap.SOAPBinding.ParameterStyle.__Enum ba_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("parameterStyle", value);
            }
        }
	}
}
