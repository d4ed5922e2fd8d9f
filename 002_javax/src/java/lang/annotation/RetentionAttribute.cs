/*
 * Represents the Retention annotation as an interface-only attribute holding one value. The
 * parameterless constructor is private, so callers build it from a definition array or a
 * RetentionPolicy.__Enum. value() returns the stored entry cast to RetentionPolicy.
 */
namespace java.lang.annotation
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "java.lang.annotation.Retention" })]
	public sealed class RetentionAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::java.lang.annotation.Retention
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public RetentionAttribute(object[] definition)
			: this()
		{
			setDefinition(definition);
		}

		private RetentionAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::java.lang.annotation.Retention).TypeHandle))
		{
		}

		global::java.lang.annotation.RetentionPolicy global::java.lang.annotation.Retention.value()
		{
			return (global::java.lang.annotation.RetentionPolicy)getValue("value");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public RetentionAttribute(RetentionPolicy.__Enum value)
			: this()
		{
			// Stored under the key value, the same key that value() reads.
			setValue("value", value);
		}
	}
}
