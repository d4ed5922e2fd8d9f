/*
 * Wraps the Java WebServiceClient annotation as a .NET attribute with three string elements: name,
 * targetNamespace and wsdlLocation. Each has an explicit Java accessor that casts getValue to
 * string. Each also has a .NET property whose getter calls that accessor and whose setter writes
 * the same key.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.xml.ws;

namespace javax.xml.ws
{
	[ImplementsAttribute(new string[] { "javax.xml.ws.WebServiceClient" })]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
	public sealed class WebServiceClientAttribute : AnnotationAttributeBase, global::javax.xml.ws.WebServiceClient
	{
		// Loads all elements from one array through setDefinition, after the parameterless
		// constructor binds the instance to the WebServiceClient annotation class.
		[EditorBrowsable(EditorBrowsableState.Never)]
		public WebServiceClientAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		public WebServiceClientAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.WebServiceClient).TypeHandle))
		{
		}
		
		string j.WebServiceClient.name()
		{
			return (string)getValue("name");
		}
		
		[HideFromJava]
		public string name
		{
			[HideFromJava]
			get
			{
				// The key in the accessor and the key in the setter must match exactly, or a value
				// set here would not be read back.
				return ((j.WebServiceClient)this).name();
			}
			[HideFromJava]
			set
			{
				setValue("name", value);
			}
		}
		
		string j.WebServiceClient.targetNamespace()
		{
			return (string)getValue("targetNamespace");
		}
		
		[HideFromJava]
		public string targetNamespace
		{
			[HideFromJava]
			get
			{
				return ((j.WebServiceClient)this).targetNamespace();
			}
			[HideFromJava]
			set
			{
				setValue("targetNamespace", value);
			}
		}
		
		string j.WebServiceClient.wsdlLocation()
		{
			return (string)getValue("wsdlLocation");
		}
		
		[HideFromJava]
		public string wsdlLocation
		{
			[HideFromJava]
			get
			{
				return ((j.WebServiceClient)this).wsdlLocation();
			}
			[HideFromJava]
			set
			{
				setValue("wsdlLocation", value);
			}
		}
	}
}
