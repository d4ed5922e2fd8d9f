/*
 * Wraps the Java XmlSchemaType annotation as a .NET attribute with three elements. name is fixed
 * through a constructor, while namespace and type also have settable .NET properties that write
 * the same keys their Java accessors read.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.xml.bind.annotation;

namespace javax.xml.bind.annotation
{
	[ImplementsAttribute(new string[] { "javax.xml.bind.annotation.XmlSchemaType" })]
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Interface)]
	public sealed class XmlSchemaTypeAttribute : AnnotationAttributeBase, global::javax.xml.bind.annotation.XmlSchemaType
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XmlSchemaTypeAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		private XmlSchemaTypeAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.XmlSchemaType).TypeHandle))
		{
		}
		
		[HideFromJava]
		public XmlSchemaTypeAttribute(string name)
			: this()
		{
			setValue("name", name);
		}

		string j.XmlSchemaType.name()
		{
			return (string)getValue("name");
		}

		string j.XmlSchemaType.@namespace()
		{
			return (string)getValue("namespace");
		}
		
		// The property is named Namespace, while the stored key and the Java accessor use
		// lowercase namespace, so any lookup by key must use the lowercase form.
		[HideFromJava]
		public string Namespace
		{
			[HideFromJava]
			get
			{
				return ((j.XmlSchemaType)this).@namespace();
			}
			[HideFromJava]
			set
			{
				setValue("namespace", value);
			}
		}
		
		java.lang.Class j.XmlSchemaType.type()
		{
			return (java.lang.Class)getValue("type");
		}
		
		[HideFromJava]
		public Type type
		{
			[HideFromJava]
			get
			{
				// Converts the stored java.lang.Class to a System.Type on every read.
				return ikvm.runtime.Util.getInstanceTypeFromClass(((j.XmlSchemaType)this).type());
			}
			[HideFromJava]
			set
			{
				setValue("type", value);
			}
		}
	}
}
