namespace javax.jws
{
    /// <summary>
    /// Exposes the Java WebService annotation as a .NET attribute for types, with six string
    /// elements: name, targetNamespace, serviceName, portName, wsdlLocation and endpointInterface.
    /// Each element is held in the base class under its own name and can be reached two ways. Java
    /// callers use an explicitly implemented interface method, and C# attribute syntax can set a
    /// read-write property as a named argument. One constructor only registers the annotation's
    /// java.lang.Class; the other also passes a raw definition array to setDefinition.
    /// </summary>
    [global::IKVM.Attributes.InnerClassAttribute("javax.jws.$ProxyWebService", (global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.WebService" })]
    public sealed class WebServiceAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.jws.WebService
    {
        // Called with a raw definition array; hidden from editor completion, so C# users see only
        // the parameterless form.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public WebServiceAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        // Public and parameterless, so every element is optional. The base class receives the
        // java.lang.Class of WebService, taken from the interface's type handle.
        public WebServiceAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.jws.WebService).TypeHandle))
        {
        }

        // Each interface method casts getValue to string, so a stored object that is not a string
        // throws InvalidCastException.
        global::System.String global::javax.jws.WebService.name()
        {
            return (global::System.String)getValue("name");
        }

        // Getter and setter share the "name" key with name(), so a C# named argument set here is
        // what Java code reads.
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

        // Reads targetNamespace under the same key as the property.
        global::System.String global::javax.jws.WebService.targetNamespace()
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

        // Java read of serviceName, using the same key as the serviceName property.
        global::System.String global::javax.jws.WebService.serviceName()
        {
            return (global::System.String)getValue("serviceName");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::System.String serviceName
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return (global::System.String)getValue("serviceName");
            }


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("serviceName", value);
            }
        }

        // Reads portName under the same key as the property below.
        global::System.String global::javax.jws.WebService.portName()
        {
            return (global::System.String)getValue("portName");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::System.String portName
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return (global::System.String)getValue("portName");
            }


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("portName", value);
            }
        }

        // Reads wsdlLocation under the key that the wsdlLocation setter writes.
        global::System.String global::javax.jws.WebService.wsdlLocation()
        {
            return (global::System.String)getValue("wsdlLocation");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::System.String wsdlLocation
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return (global::System.String)getValue("wsdlLocation");
            }


            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("wsdlLocation", value);
            }
        }

        // Java read of endpointInterface; the key string must match the property's key.
        global::System.String global::javax.jws.WebService.endpointInterface()
        {
            return (global::System.String)getValue("endpointInterface");
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public global::System.String endpointInterface
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return (global::System.String)getValue("endpointInterface");
            }


            // Writes endpointInterface under the key that endpointInterface() reads.
            [global::IKVM.Attributes.HideFromJavaAttribute]
            set
            {
                setValue("endpointInterface", value);
            }
        }
    }
}
