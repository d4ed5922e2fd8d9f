/*
 * Lets a .NET constructor carry the ConstructorProperties annotation, storing a string array under
 * the key "value" that the interface's value method reads back as string[]. Instances come only
 * from the public constructors. Each binds the base to ConstructorProperties and then loads either
 * a definition array or the strings.
 */
namespace java.beans
{

	[global::System.AttributeUsage(global::System.AttributeTargets.Constructor)]
	[global::IKVM.Attributes.Implements(new string[] {"java.beans.ConstructorProperties"})]
	public sealed class ConstructorPropertiesAttribute : global::ikvm.@internal.AnnotationAttributeBase, ConstructorProperties
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.CLSCompliant(false)]
		public ConstructorPropertiesAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		private ConstructorPropertiesAttribute() : base((global::java.lang.Class)(object)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(ConstructorProperties).TypeHandle))
		{
		}

		[global::IKVM.Attributes.HideFromJava]
		public ConstructorPropertiesAttribute(string[] @value) : this()
		{
			setValue("value", @value);
		}

		string[] ConstructorProperties.value()
		{
			return (string[])getValue("value");
		}
	}

}
