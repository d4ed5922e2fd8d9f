/*
 * Exposes a Java annotation for methods as a .NET attribute with the string entries "localName",
 * "targetNamespace" and "className". Each is written by a write-only property and read by an
 * interface accessor on the same key, so key strings must be kept identical on both sides.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.xml.ws
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.ws.ResponseWrapper" })]
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ResponseWrapperAttribute : AnnotationAttributeBase, ResponseWrapper
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ResponseWrapperAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

		// Public, so bare use leaves all three entries unset.
		public ResponseWrapperAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(ResponseWrapper).TypeHandle)) { }

		string ResponseWrapper.localName()
		{
			// Uses the key av_ writes.
			return (string)getValue("localName");
		}

		[global::IKVM.Attributes.HideFromJava]
		public string av_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("localName", value);
            }
        }

		string ResponseWrapper.targetNamespace()
		{
			// Uses the key aw_ writes.
			return (string)getValue("targetNamespace");
		}

		[global::IKVM.Attributes.HideFromJava]
		public string aw_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("targetNamespace", value);
            }
        }

		string ResponseWrapper.className()
		{
			// Uses the key ax_ writes.
			return (string)getValue("className");
		}

		[global::IKVM.Attributes.HideFromJava]
		public string ax_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("className", value);
            }
        }
	}
}
