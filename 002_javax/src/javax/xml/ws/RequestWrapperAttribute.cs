/*
 * Exposes a Java annotation for methods as a .NET attribute with three string entries:
 * "localName", "targetNamespace" and "className". Each entry has a write-only property that stores
 * it under its key and an interface accessor that casts the same key back to string. Renaming a
 * key on only one side would leave a setter's value unread.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.xml.ws
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.ws.RequestWrapper" })]
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RequestWrapperAttribute : AnnotationAttributeBase, RequestWrapper
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public RequestWrapperAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

		// Public, so the attribute can be applied with none of the three entries set.
		public RequestWrapperAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(RequestWrapper).TypeHandle))
		{
		}

        string RequestWrapper.localName()
        {
            // Uses the key bf_ writes.
            return (string)getValue("localName");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bf_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("localName", value);
            }
        }

        string RequestWrapper.targetNamespace()
        {
            // Uses the key bg_ writes.
            return (string)getValue("targetNamespace");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bg_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("targetNamespace", value);
            }
        }

        string RequestWrapper.className()
        {
            // Uses the key bh_ writes.
            return (string)getValue("className");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bh_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("className", value);
            }
        }
	}
}
