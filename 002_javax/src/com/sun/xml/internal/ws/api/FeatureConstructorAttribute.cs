/*
 * Lets a .NET constructor carry the FeatureConstructor annotation. Every constructor first binds
 * the base to the FeatureConstructor class. It then either loads a whole definition array or
 * stores a string array under "value", which the interface's value method reads back and casts to
 * string[].
 */
namespace com.sun.xml.@internal.ws.api
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Constructor)]
	[global::IKVM.Attributes.Implements(new string[] {"com.sun.xml.internal.ws.api.FeatureConstructor"})]
	public sealed class FeatureConstructorAttribute : global::ikvm.@internal.AnnotationAttributeBase, FeatureConstructor
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public FeatureConstructorAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		// Public and parameterless, so the attribute can also be applied in C# with no arguments.
		public FeatureConstructorAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(FeatureConstructor).TypeHandle))
		{
		}

		[global::IKVM.Attributes.HideFromJava]
		public FeatureConstructorAttribute(string[] @value) : this()
		{
			setValue("value", @value);
		}

		string[] FeatureConstructor.value()
		{
			return (string[])getValue("value");
		}
	}

}
