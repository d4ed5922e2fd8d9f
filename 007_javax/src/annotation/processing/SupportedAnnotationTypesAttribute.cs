/*
 * Lets .NET code put the Java SupportedAnnotationTypes annotation on types as an attribute. The
 * string array is kept in the base class under the key "value". The base class receives the
 * annotation's java.lang.Class, and Java callers read the array through the explicitly implemented
 * value() method.
 */
namespace javax.annotation.processing
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.annotation.processing.SupportedAnnotationTypes" })]
    [global::IKVM.Attributes.InnerClassAttribute("javax.annotation.processing.$ProxySupportedAnnotationTypes", (global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    public sealed class SupportedAnnotationTypesAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.annotation.processing.SupportedAnnotationTypes
    {
        // Takes a raw definition array for the base class's setDefinition, and is hidden from
        // editor completion.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public SupportedAnnotationTypesAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        // Private, so C# attribute usage has to go through a constructor that takes an argument.
        private SupportedAnnotationTypesAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.annotation.processing.SupportedAnnotationTypes).TypeHandle))
        {
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public SupportedAnnotationTypesAttribute(string[] value)
            : this()
        {
            setValue("value", value);
        }

        // Casts the stored object back to string[]; an object of another type throws
        // InvalidCastException.
        string[] global::javax.annotation.processing.SupportedAnnotationTypes.value()
        {
            return (string[])getValue("value");
        }
    }
}
