/*
 * Presents the Java WebService annotation as a .NET attribute with six string elements. Each
 * element has an explicit Java accessor that casts the base class's getValue result to string.
 * Each also has a .NET property whose getter calls that accessor and whose setter writes the same
 * key with setValue.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.jws;

namespace javax.jws
{
	[ImplementsAttribute(new string[] { "javax.jws.WebService" })]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
	public sealed class WebServiceAttribute : AnnotationAttributeBase, global::javax.jws.WebService
	{
		// Fills all elements at once from an array via setDefinition, after the public
		// parameterless constructor has bound the instance to the WebService annotation class.
		[EditorBrowsable(EditorBrowsableState.Never)]
		public WebServiceAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		public WebServiceAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.WebService).TypeHandle))
		{
		}
		
		string j.WebService.name()
		{
			// The cast requires the stored entry to be a string or null; an entry of any other
			// type makes it throw InvalidCastException.
			return (string)getValue("name");
		}
		
		[HideFromJava]
		public string name
		{
			[HideFromJava]
			get
			{
				// Reading through the interface cast, rather than calling getValue directly, keeps
				// one read path per element, so changing the accessor also changes the property.
				return ((j.WebService)this).name();
			}
			[HideFromJava]
			set
			{
				setValue("name", value);
			}
		}
		
		string j.WebService.targetNamespace()
		{
			return (string)getValue("targetNamespace");
		}
		
		[HideFromJava]
		public string targetNamespace
		{
			[HideFromJava]
			get
			{
				return ((j.WebService)this).targetNamespace();
			}
			[HideFromJava]
			set
			{
				setValue("targetNamespace", value);
			}
		}
		
		string j.WebService.serviceName()
		{
			return (string)getValue("serviceName");
		}
		
		[HideFromJava]
		public string serviceName
		{
			[HideFromJava]
			get
			{
				return ((j.WebService)this).serviceName();
			}
			[HideFromJava]
			set
			{
				setValue("serviceName", value);
			}
		}
		
		string j.WebService.portName()
		{
			return (string)getValue("portName");
		}
		
		[HideFromJava]
		public string portName
		{
			[HideFromJava]
			get
			{
				return ((j.WebService)this).portName();
			}
			[HideFromJava]
			set
			{
				setValue("portName", value);
			}
		}
		
		string j.WebService.wsdlLocation()
		{
			return (string)getValue("wsdlLocation");
		}
		
		[HideFromJava]
		public string wsdlLocation
		{
			[HideFromJava]
			get
			{
				return ((j.WebService)this).wsdlLocation();
			}
			[HideFromJava]
			set
			{
				setValue("wsdlLocation", value);
			}
		}
		
		string j.WebService.endpointInterface()
		{
			return (string)getValue("endpointInterface");
		}
		
		[HideFromJava]
		public string endpointInterface
		{
			[HideFromJava]
			get
			{
				return ((j.WebService)this).endpointInterface();
			}
			[HideFromJava]
			set
			{
				setValue("endpointInterface", value);
			}
		}
	}
}
