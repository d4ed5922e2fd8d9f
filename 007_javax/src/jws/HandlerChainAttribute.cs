/*
 * Maps the Java HandlerChain annotation onto a .NET attribute usable on types, methods and fields.
 * Its elements file and name are kept in the base class under those keys. The file element can
 * only be given through the constructor, while name is also a read-write property, so C# code can
 * pass it as a named argument. Java callers read both through the explicitly implemented file()
 * and name() methods.
 */
namespace javax.jws
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.HandlerChain" })]
    [global::IKVM.Attributes.InnerClassAttribute("javax.jws.$ProxyHandlerChain", (global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Method | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    public sealed class HandlerChainAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.jws.HandlerChain
    {
        // Takes a raw definition array for setDefinition, and is hidden from editor completion.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public HandlerChainAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        // Private, so C# usage must supply file.
        private HandlerChainAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.jws.HandlerChain).TypeHandle))
        {
        }

        // Stores file under the same key that file() reads.
        [global::IKVM.Attributes.HideFromJavaAttribute]
        public HandlerChainAttribute(global::System.String file)
            : this()
        {
            setValue("file", file);
        }

        global::System.String global::javax.jws.HandlerChain.file()
        {
            return (global::System.String)getValue("file");
        }

        global::System.String global::javax.jws.HandlerChain.name()
        {
            return (global::System.String)getValue("name");
        }

        // Get and set use the same "name" key that name() reads, so a named argument set here is
        // what Java code sees.
        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::System.String name
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return (global::System.String)getValue("name");
            }


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("name", value);
            }
        }
    }
}
