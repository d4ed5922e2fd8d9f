/*
 * Exposes the Java SOAPMessageHandlers annotation as a .NET attribute for types. It carries one
 * element, an array of SOAPMessageHandler, stored in the base class under "value". C# usage must
 * pass that array to the constructor, and Java callers read it back through the explicitly
 * implemented value().
 */
namespace javax.jws.soap
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.soap.SOAPMessageHandlers" })]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    [global::IKVM.Attributes.InnerClassAttribute("javax.jws.soap.$ProxySOAPMessageHandlers", (global::IKVM.Attributes.Modifiers)16)]
    public sealed class SOAPMessageHandlersAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.jws.soap.SOAPMessageHandlers
    {
        // Takes a raw definition array for setDefinition, and is hidden from editor completion.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public SOAPMessageHandlersAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        // Private, so no C# usage can leave out the handler array.
        private SOAPMessageHandlersAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.jws.soap.SOAPMessageHandlers).TypeHandle))
        {
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public SOAPMessageHandlersAttribute(global::javax.jws.soap.SOAPMessageHandler[] value)
            : this()
        {
            setValue("value", value);
        }

        // Casts the stored object back to SOAPMessageHandler[]; any other type makes the cast
        // fail.
        global::javax.jws.soap.SOAPMessageHandler[] global::javax.jws.soap.SOAPMessageHandlers.value()
        {
            return (global::javax.jws.soap.SOAPMessageHandler[])getValue("value");
        }
    }
}
