namespace javax.jws
{
    /// <summary>
    /// Exposes the Java WebResult annotation as a .NET attribute for methods. It has the string
    /// elements name, partName and targetNamespace and the boolean header, each held by key in the
    /// base class. Every element appears twice: as an explicitly implemented interface method for
    /// Java callers and as a read-write property for C# named arguments. Both use the same key
    /// string, so renaming a key in one place but not the other breaks the round trip.
    /// </summary>
    [global::IKVM.Attributes.InnerClassAttribute("javax.jws.$ProxyWebResult", (global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.WebResult" })]
    public sealed class WebResultAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.jws.WebResult
    {
        // Raw definition constructor: the array goes to setDefinition, and the constructor is
        // hidden from editor completion.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public WebResultAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        // Public, so a bare WebResult with no arguments is allowed and sets no element.
        public WebResultAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.jws.WebResult).TypeHandle))
        {
        }

        // Java read of name; the cast fails if the stored object is not a string.
        global::System.String global::javax.jws.WebResult.name()
        {
            return (global::System.String)getValue("name");
        }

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

        global::System.String global::javax.jws.WebResult.partName()
        {
            return (global::System.String)getValue("partName");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::System.String partName
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return (global::System.String)getValue("partName");
            }


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("partName", value);
            }
        }

        // Reads targetNamespace under the key that the property setter below writes.
        global::System.String global::javax.jws.WebResult.targetNamespace()
        {
            return (global::System.String)getValue("targetNamespace");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::System.String targetNamespace
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return (global::System.String)getValue("targetNamespace");
            }


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("targetNamespace", value);
            }
        }

        // The boolean read goes through getBooleanValue, not through a cast.
        bool global::javax.jws.WebResult.header()
        {
            return getBooleanValue("header");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public bool header
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return getBooleanValue("header");
            }


            // Stores the bool under "header", the key that both header readers use.
            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("header", value);
            }
        }
    }
}
