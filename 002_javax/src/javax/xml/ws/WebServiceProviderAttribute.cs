/*
 * Exposes a Java annotation for class-like targets as a .NET attribute with four string entries:
 * "wsdlLocation", "serviceName", "targetNamespace" and "portName". Each entry has a write-only
 * property that stores it under its key and an interface accessor that reads that key back by cast
 * to string. Each setter and its accessor form a pair bound only by the key text, so renaming one
 * side breaks the pair.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.xml.ws
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.ws.WebServiceProvider" })]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate)]
    public sealed class WebServiceProviderAttribute : AnnotationAttributeBase, WebServiceProvider
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public WebServiceProviderAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // Public, so the attribute can be applied with none of the four entries set.
        public WebServiceProviderAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(WebServiceProvider).TypeHandle))
        {
        }

        string WebServiceProvider.wsdlLocation()
        {
            // Uses the key bb_ writes.
            return (string)getValue("wsdlLocation");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bb_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("wsdlLocation", value);
            }
        }

        string WebServiceProvider.serviceName()
        {
            // Uses the key bc_ writes.
            return (string)getValue("serviceName");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bc_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("serviceName", value);
            }
        }

        string WebServiceProvider.targetNamespace()
        {
            // Uses the key bd_ writes.
            return (string)getValue("targetNamespace");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bd_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("targetNamespace", value);
            }
        }

        string WebServiceProvider.portName()
        {
            // Uses the key be_ writes.
            return (string)getValue("portName");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string be_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("portName", value);
            }
        }
	}
}
