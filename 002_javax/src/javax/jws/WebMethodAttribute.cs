/*
 * Exposes a Java annotation for methods as a .NET attribute with three entries: two strings,
 * "operationName" and "action", and one boolean, "exclude". Each entry has a write-only property
 * that stores it under its key and an interface accessor that reads that key back, the boolean
 * through getBooleanValue and the strings by cast.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.jws
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.WebMethod" })]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class WebMethodAttribute : AnnotationAttributeBase, WebMethod
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public WebMethodAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // Public, so the attribute can be applied with no entries set.
        public WebMethodAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(WebMethod).TypeHandle))
        {
        }

        string WebMethod.operationName()
        {
            // Uses the key that bi_ writes.
            return (string)getValue("operationName");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bi_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("operationName", value);
            }
        }

        string WebMethod.action()
        {
            // Uses the key that bj_ writes.
            return (string)getValue("action");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bj_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("action", value);
            }
        }

        bool WebMethod.exclude()
        {
            // Uses the key that bk_ writes.
            return getBooleanValue("exclude");
        }

		[global::IKVM.Attributes.HideFromJava]
		public bool bk_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("exclude", value);
            }
        }
	}
}
