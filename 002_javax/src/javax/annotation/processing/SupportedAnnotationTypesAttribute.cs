/*
 * Exposes a Java annotation for class-like targets as a .NET attribute holding a string array
 * under the key "value". The typed constructor writes that key and the accessor casts it back to
 * string[], so the key and the stored type must match.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.annotation.processing
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.annotation.processing.SupportedAnnotationTypes" })]
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Delegate)]
	public sealed class SupportedAnnotationTypesAttribute : AnnotationAttributeBase, SupportedAnnotationTypes
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SupportedAnnotationTypesAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

		// Private, so C# users must supply the array or a definition.
		private SupportedAnnotationTypesAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(SupportedAnnotationTypes).TypeHandle))
        {
        }

		[global::IKVM.Attributes.HideFromJava]
		public SupportedAnnotationTypesAttribute(string[] value)
			: this()
		{
			this.setValue("value", value);
		}

		// Reads the same array stored by the typed constructor; any other stored type fails the
		// cast.
		string[] SupportedAnnotationTypes.value()
		{
			return (string[])getValue("value");
		}	}
}
