/*
 * Exposes a Java annotation for class-like targets as a .NET attribute holding a string array
 * under the key "value". The typed constructor stores the array and the accessor casts it back, so
 * both sides must agree on the key and the type.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.annotation.processing
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.annotation.processing.SupportedOptions" })]
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Delegate)]
	public sealed class SupportedOptionsAttribute : AnnotationAttributeBase, SupportedOptions
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SupportedOptionsAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

		// Private, so bare C# use is not possible.
		private SupportedOptionsAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(SupportedOptions).TypeHandle))
        {
        }

		// Stores the given array under "value".
		[global::IKVM.Attributes.HideFromJava]
		public SupportedOptionsAttribute(string[] value)
			: this()
		{
			this.setValue("value", value);
		}

		string[] SupportedOptions.value()
		{
			return (string[])getValue("value");
		}	}
}
