/*
 * Wraps the Java RespectBinding annotation as a .NET attribute with one boolean element, enabled,
 * reachable both through the Java accessor and through a settable .NET property.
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
	[ImplementsAttribute(new string[] { "javax.xml.ws.RespectBinding" })]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
	public sealed class RespectBindingAttribute : AnnotationAttributeBase, global::javax.xml.ws.RespectBinding
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public RespectBindingAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		public RespectBindingAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.RespectBinding).TypeHandle))
		{
		}

		bool j.RespectBinding.enabled()
		{
			// getBooleanValue returns the element as a bool, so no cast is needed here, unlike the
			// string and class elements of the other wrappers.
			return getBooleanValue("enabled");
		}

		[HideFromJava]
		public bool enabled
		{
			[HideFromJava]
			get
			{
				return ((j.RespectBinding)this).enabled();
			}
			[HideFromJava]
			set
			{
				setValue("enabled", value);
			}
		}
	}
}
