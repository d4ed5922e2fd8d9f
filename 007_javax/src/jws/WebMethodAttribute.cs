namespace javax.jws
{
    /// <summary>
    /// Exposes the Java WebMethod annotation as a .NET attribute for methods, with three elements,
    /// operationName, action and exclude, kept by name in the base class. Each element has an
    /// explicitly implemented interface method for Java callers and a matching read-write property
    /// for C# named arguments, and both use the same key. The parameterless constructor is public,
    /// so every element is optional in C# usage.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.WebMethod" })]
    [global::IKVM.Attributes.InnerClassAttribute("javax.jws.$ProxyWebMethod", (global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method)]
    public sealed class WebMethodAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.jws.WebMethod
    {
        // Takes a raw definition array for setDefinition, and is hidden from editor completion.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public WebMethodAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        // Registers the WebMethod annotation's java.lang.Class with the base class and sets no
        // elements.
        public WebMethodAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.jws.WebMethod).TypeHandle))
        {
        }

        global::System.String global::javax.jws.WebMethod.operationName()
        {
            return (global::System.String)getValue("operationName");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::System.String operationName
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return (global::System.String)getValue("operationName");
            }


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("operationName", value);
            }
        }

        // Java read of action, using the key that the action property writes.
        global::System.String global::javax.jws.WebMethod.action()
        {
            return (global::System.String)getValue("action");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::System.String action
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return (global::System.String)getValue("action");
            }


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("action", value);
            }
        }

        // The boolean element goes through getBooleanValue instead of a cast from getValue.
        bool global::javax.jws.WebMethod.exclude()
        {
            return getBooleanValue("exclude");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public bool exclude
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return getBooleanValue("exclude");
            }


            // Hands the bool to setValue under "exclude", the key that getBooleanValue reads.
            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("exclude", value);
            }
        }
    }
}
