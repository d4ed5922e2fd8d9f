/*
 * Exposes a Java annotation for methods as a .NET attribute with one string entry, "name". It is
 * written by the write-only property bv_ and read by the interface accessor with a cast.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.xml.ws
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.ws.WebEndpoint" })]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class WebEndpointAttribute : AnnotationAttributeBase, WebEndpoint
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public WebEndpointAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // Public, so the attribute can be applied without a name.
        public WebEndpointAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(WebEndpoint).TypeHandle))
        {
        }

        string WebEndpoint.name()
        {
            // Must use the same key bv_ writes.
            return (string)getValue("name");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bv_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("name", value);
            }
        }
	}
}
