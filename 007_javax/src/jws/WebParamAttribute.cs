namespace javax.jws
{
    /// <summary>
    /// Exposes the Java WebParam annotation as a .NET attribute for parameters. Its elements name,
    /// partName, targetNamespace, mode and header are held by key in the base class. Java code
    /// reads each element through an explicitly implemented interface method, and C# code through a
    /// read-write property of the same name that shares the key. String elements are cast back from
    /// getValue, header uses getBooleanValue, and mode is converted between the Java enum object
    /// and the .NET __Enum type.
    /// </summary>
    [global::IKVM.Attributes.InnerClassAttribute("javax.jws.$ProxyWebParam", (global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Parameter)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.WebParam" })]
    public sealed class WebParamAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.jws.WebParam
    {
        // Takes a raw definition array for the base class, and is hidden from editor completion.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public WebParamAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        // Public and parameterless, so C# usage can set any subset of the elements as named
        // arguments.
        public WebParamAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.jws.WebParam).TypeHandle))
        {
        }

        // Java view of name; a stored object that is not a string makes the cast fail.
        global::System.String global::javax.jws.WebParam.name()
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

        global::System.String global::javax.jws.WebParam.partName()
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

        global::System.String global::javax.jws.WebParam.targetNamespace()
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

        // Returns the stored object cast to the Java WebParam.Mode enum.
        global::javax.jws.WebParam.Mode global::javax.jws.WebParam.mode()
        {
            return (global::javax.jws.WebParam.Mode)getValue("mode");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::javax.jws.WebParam.Mode.__Enum mode
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // Converts through ordinal(): a stored Mode constant with ordinal 1 becomes the
                // __Enum value 1, so both enum declarations must list their constants in the same
                // order.
                return (global::javax.jws.WebParam.Mode.__Enum)((global::javax.jws.WebParam.Mode)getValue("mode")).ordinal();
            }


            // Passes the .NET enum value to setValue under the "mode" key.
            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("mode", value);
            }
        }

        // Reads header through getBooleanValue rather than by casting getValue.
        bool global::javax.jws.WebParam.header()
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


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("header", value);
            }
        }
    }
}
