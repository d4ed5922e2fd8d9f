/*
 * Wraps the Java MXBean annotation as a .NET attribute with one boolean element, value, which is
 * readable through the Java accessor and settable only through a constructor.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.management;

namespace javax.management
{
	[ImplementsAttribute(new string[] { "javax.management.MXBean" })]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
	public sealed class MXBeanAttribute : AnnotationAttributeBase, global::javax.management.MXBean
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MXBeanAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		public MXBeanAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.MXBean).TypeHandle))
		{
		}
		
		[HideFromJava]
		public MXBeanAttribute(bool value)
			: this()
		{
			setValue("value", value);
		}

		bool j.MXBean.value()
		{
			// Reads through getBooleanValue rather than casting getValue, so the stored entry
			// comes back as a bool.
			return getBooleanValue("value");
		}
	}
}
