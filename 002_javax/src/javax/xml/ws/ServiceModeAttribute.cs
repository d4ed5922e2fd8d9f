/*
 * Wraps the Java ServiceMode annotation as a .NET attribute whose one element, value, is a
 * Service.Mode.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.xml.ws;

namespace javax.xml.ws
{
	[ImplementsAttribute(new string[] { "javax.xml.ws.ServiceMode" })]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
	public sealed class ServiceModeAttribute : AnnotationAttributeBase, global::javax.xml.ws.ServiceMode
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ServiceModeAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		public ServiceModeAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.ServiceMode).TypeHandle))
		{
		}
		
		// Takes the .NET Service.Mode.__Enum form, while the Java accessor casts the stored entry
		// to the Java Service.Mode type; both use the value key.
		[HideFromJava]
		public ServiceModeAttribute(Service.Mode.__Enum value)
			: this()
		{
			setValue("value", value);
		}

		Service.Mode j.ServiceMode.value()
		{
			return (Service.Mode)getValue("value");
		}
	}
}
