/*
 * Represents the Target annotation as an interface-only attribute holding an array of element
 * types. The parameterless constructor is private, so instances come from a definition array or an
 * ElementType.__Enum array, which value() reads back as ElementType[].
 */
namespace java.lang.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "java.lang.annotation.Target" })]
	public sealed class TargetAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::java.lang.annotation.Target
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public TargetAttribute(object[] definition)
			: this()
		{
			setDefinition(definition);
		}

		private TargetAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::java.lang.annotation.Target).TypeHandle))
		{
		}

		global::java.lang.annotation.ElementType[] global::java.lang.annotation.Target.value()
		{
			return (global::java.lang.annotation.ElementType[])getValue("value");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public TargetAttribute(ElementType.__Enum[] value)
			: this()
		{
			// Stored under value, the key that Target.value() casts back to an array.
			setValue("value", value);
		}
	}
}
