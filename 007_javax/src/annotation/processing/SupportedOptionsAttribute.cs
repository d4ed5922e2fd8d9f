/*
 * Lets .NET code put the Java SupportedOptions annotation on types as an attribute. Its single
 * string-array element is stored in the base class under "value" and read back by the explicitly
 * implemented value(). The base class is handed the annotation's java.lang.Class, taken from the
 * interface's type handle.
 */
namespace javax.annotation.processing
{
    [global::IKVM.Attributes.InnerClassAttribute("javax.annotation.processing.$ProxySupportedOptions", (global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.annotation.processing.SupportedOptions" })]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    public sealed class SupportedOptionsAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.annotation.processing.SupportedOptions
    {
        // Receives a raw definition array for setDefinition, and is hidden from editor completion.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public SupportedOptionsAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        // Private, so C# usage has to supply the options array.
        private SupportedOptionsAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.annotation.processing.SupportedOptions).TypeHandle))
        {
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public SupportedOptionsAttribute(string[] value)
            : this()
        {
            setValue("value", value);
        }

        // Reads the key that the string[] constructor writes; the cast fails if the stored object
        // is not a string[].
        string[] global::javax.annotation.processing.SupportedOptions.value()
        {
            return (string[])getValue("value");
        }
    }
}
