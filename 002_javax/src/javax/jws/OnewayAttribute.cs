/*
 * Exposes a Java marker annotation for methods as a .NET attribute with no values. The public
 * parameterless constructor allows bare C# use.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.jws
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.Oneway" })]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OnewayAttribute : AnnotationAttributeBase, Oneway
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public OnewayAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        public OnewayAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(Oneway).TypeHandle))
        {
        }
    }
}
