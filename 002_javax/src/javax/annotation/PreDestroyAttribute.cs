/*
 * Exposes a Java marker annotation for methods as a .NET attribute that stores no values. The
 * public parameterless constructor lets C# apply it bare.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.annotation
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.annotation.PreDestroy" })]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PreDestroyAttribute : AnnotationAttributeBase, PreDestroy
    {
		[EditorBrowsable(EditorBrowsableState.Never)]
		public PreDestroyAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // The array constructor runs this first, so the base always knows the annotation
        // interface.
        public PreDestroyAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(PreDestroy).TypeHandle))
        {
        }
    }
}
