/*
 * Exposes a Java annotation for method parameters as a .NET attribute with five entries: "name",
 * "partName", "targetNamespace", "mode" and "header". Each entry has a write-only property storing
 * under its key and an interface accessor reading the same key. Strings and the mode are read back
 * by cast and the boolean through getBooleanValue, so a stored value of another type makes a cast
 * fail.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.jws
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.WebParam" })]
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class WebParamAttribute : AnnotationAttributeBase, WebParam
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public WebParamAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // Public, so the attribute can be applied without any entries.
        public WebParamAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(WebParam).TypeHandle))
        {
        }

        string WebParam.name()
        {
            // Uses the key bn_ writes.
            return (string)getValue("name");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bn_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("name", value);
            }
        }

        string WebParam.partName()
        {
            // Uses the key bo_ writes.
            return (string)getValue("partName");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bo_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("partName", value);
            }
        }

        string WebParam.targetNamespace()
        {
            // Uses the key bp_ writes.
            return (string)getValue("targetNamespace");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bp_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("targetNamespace", value);
            }
        }

        WebParam.Mode WebParam.mode()
        {
            // Reads the key bq_ writes and casts the stored object to the mode type.
            return (WebParam.Mode)getValue("mode");
        }

		[global::IKVM.Attributes.HideFromJava]
		public javax.jws.WebParam.Mode.__Enum bq_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("mode", value);
            }
        }

        bool WebParam.header()
        {
            // Uses the key br_ writes.
            return getBooleanValue("header");
        }

		[global::IKVM.Attributes.HideFromJava]
		public bool br_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("header", value);
            }
        }
	}
}
