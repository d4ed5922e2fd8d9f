namespace javax.jws.soap
{
    /// <summary>
    /// Exposes the Java SOAPBinding annotation as a .NET attribute for types and methods. It has
    /// three enum elements, style, use and parameterStyle, held by key in the base class. Java
    /// callers get the Java enum objects through explicitly implemented interface methods. The C#
    /// properties present the same elements as .NET __Enum values and convert on read through the
    /// Java constant's ordinal.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.soap.SOAPBinding" })]
    [global::IKVM.Attributes.InnerClassAttribute("javax.jws.soap.$ProxySOAPBinding", (global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Method | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    public sealed class SOAPBindingAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.jws.soap.SOAPBinding
    {
        // Raw definition constructor for setDefinition, hidden from editor completion.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public SOAPBindingAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        // Public and parameterless, so each element can be left out or given as a named argument.
        public SOAPBindingAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.jws.soap.SOAPBinding).TypeHandle))
        {
        }

        // Casts the stored object to the Java Style enum; an object of another type throws
        // InvalidCastException.
        global::javax.jws.soap.SOAPBinding.Style global::javax.jws.soap.SOAPBinding.style()
        {
            return (global::javax.jws.soap.SOAPBinding.Style)getValue("style");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::javax.jws.soap.SOAPBinding.Style.__Enum style
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // Maps by position: a stored Style constant with ordinal 0 becomes the __Enum
                // member with value 0, so both enum forms must keep their constants in the same
                // order.
                return (global::javax.jws.soap.SOAPBinding.Style.__Enum)((global::javax.jws.soap.SOAPBinding.Style)getValue("style")).ordinal();
            }


            // Passes the .NET enum value to setValue under "style".
            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("style", value);
            }
        }

        // Java read of use, with the same key as the use property.
        global::javax.jws.soap.SOAPBinding.Use global::javax.jws.soap.SOAPBinding.use()
        {
            return (global::javax.jws.soap.SOAPBinding.Use)getValue("use");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::javax.jws.soap.SOAPBinding.Use.__Enum use
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // The same ordinal mapping as style, applied to Use.
                return (global::javax.jws.soap.SOAPBinding.Use.__Enum)((global::javax.jws.soap.SOAPBinding.Use)getValue("use")).ordinal();
            }


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("use", value);
            }
        }

        global::javax.jws.soap.SOAPBinding.ParameterStyle global::javax.jws.soap.SOAPBinding.parameterStyle()
        {
            return (global::javax.jws.soap.SOAPBinding.ParameterStyle)getValue("parameterStyle");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::javax.jws.soap.SOAPBinding.ParameterStyle.__Enum parameterStyle
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // The same ordinal mapping, applied to ParameterStyle.
                return (global::javax.jws.soap.SOAPBinding.ParameterStyle.__Enum)((global::javax.jws.soap.SOAPBinding.ParameterStyle)getValue("parameterStyle")).ordinal();
            }


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("parameterStyle", value);
            }
        }
    }
}
