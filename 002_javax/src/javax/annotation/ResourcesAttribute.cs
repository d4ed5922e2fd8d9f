/*
 * Wraps the Java Resources annotation as a .NET attribute whose only element, value, is an array
 * of Resource annotations read back through getValue.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.annotation;

namespace javax.annotation
{
	[ImplementsAttribute(new string[] { "javax.annotation.Resources" })]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
	public sealed class ResourcesAttribute : AnnotationAttributeBase, global::javax.annotation.Resources
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ResourcesAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		// Private, so outside code can build this attribute only through the element-array
		// constructor; value also has no .NET setter.
		private ResourcesAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.Resources).TypeHandle))
		{
		}

		global::javax.annotation.Resource[] j.Resources.value()
		{
			return (global::javax.annotation.Resource[])getValue("value");
		}
	}
}
