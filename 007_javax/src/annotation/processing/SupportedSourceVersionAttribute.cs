/*
 * Lets .NET code put the Java SupportedSourceVersion annotation on types as an attribute, holding
 * one element under "value". C# usage passes the .NET __Enum form to the constructor. Java callers
 * get the element as the Java SourceVersion type through the explicitly implemented value().
 */
namespace javax.annotation.processing
{
    [global::IKVM.Attributes.InnerClassAttribute("javax.annotation.processing.$ProxySupportedSourceVersion", (global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.annotation.processing.SupportedSourceVersion" })]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    public sealed class SupportedSourceVersionAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.annotation.processing.SupportedSourceVersion
    {
        // Takes a raw definition array for setDefinition, and is hidden from editor completion.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public SupportedSourceVersionAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        // Private, so every C# usage must name a source version.
        private SupportedSourceVersionAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.annotation.processing.SupportedSourceVersion).TypeHandle))
        {
        }

        // Hands the .NET enum value to setValue under the key that value() reads.
        [global::IKVM.Attributes.HideFromJavaAttribute]
        public SupportedSourceVersionAttribute(global::javax.lang.model.SourceVersion.__Enum value)
            : this()
        {
            setValue("value", value);
        }

        // Casts the stored object to the Java SourceVersion type; an object of another type throws
        // InvalidCastException.
        global::javax.lang.model.SourceVersion global::javax.annotation.processing.SupportedSourceVersion.value()
        {
            return (global::javax.lang.model.SourceVersion)getValue("value");
        }
    }
}
