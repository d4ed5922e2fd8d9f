/*
 * Exposes a Java annotation for class-like targets as a .NET attribute whose single entry,
 * "value", is an array of references. Because no typed constructor or setter exists and the
 * parameterless constructor is private, the definition array constructor is the only public way to
 * build it.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.xml.ws
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.ws.WebServiceRefs" })]
	[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Delegate)]
	public sealed class WebServiceRefsAttribute : AnnotationAttributeBase, WebServiceRefs
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public WebServiceRefsAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

		private WebServiceRefsAttribute() : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(WebServiceRefs).TypeHandle)) { }

		WebServiceRef[] WebServiceRefs.value()
		{
			// Casts the stored object to the reference array type.
			return (WebServiceRef[])getValue("value");
		}
	}
}
