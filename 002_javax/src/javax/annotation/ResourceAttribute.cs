/*
 * Exposes the Java Resource annotation as a .NET attribute. Each Java accessor reads a named entry
 * through the base class's getValue. Each matching .NET property reads through that accessor and
 * writes with setValue under the same key, so both views share one store.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using j = global::javax.annotation;

namespace javax.annotation
{
	[ImplementsAttribute(new string[] { "javax.annotation.Resource" })]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Delegate)]
	public sealed class ResourceAttribute : AnnotationAttributeBase, global::javax.annotation.Resource
	{
		// Hidden from the editor. It passes a whole element array to setDefinition after the
		// parameterless constructor has tied the instance to the Resource annotation class.
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ResourceAttribute(object[] a)
			: this()
		{
			setDefinition(a);
		}
		
		public ResourceAttribute()
			: base(ByteCodeHelper.GetClassFromTypeHandle(typeof(j.Resource).TypeHandle))
		{
		}
		
		java.lang.Class j.Resource.type()
		{
			return (java.lang.Class)getValue("type");
		}
		
		[HideFromJava]
		public Type type
		{
			[HideFromJava]
			get
			{
				// The stored entry is a java.lang.Class, so the getter converts it to a
				// System.Type with getInstanceTypeFromClass before returning it.
				return ikvm.runtime.Util.getInstanceTypeFromClass(((j.Resource)this).type());
			}
			[HideFromJava]
			set
			{
				setValue("type", value);
			}
		}
		
		j.Resource.AuthenticationType j.Resource.authenticationType()
		{
			return (j.Resource.AuthenticationType)getValue("authenticationType");
		}
		
		[HideFromJava]
		public j.Resource.AuthenticationType.__Enum authenticationType
		{
			[HideFromJava]
			get
			{
				// Maps the Java enum to the .NET enum by ordinal. An entry whose ordinal is 1
				// comes back as the __Enum member whose numeric value is 1, so the two enums must
				// list their members in the same order.
				return (j.Resource.AuthenticationType.__Enum)((j.Resource)this).authenticationType().ordinal();
			}
			[HideFromJava]
			set
			{
				setValue("authenticationType", value);
			}
		}
		
		string j.Resource.name()
		{
			return (string)getValue("name");
		}
		
		[HideFromJava]
		public string name
		{
			[HideFromJava]
			get
			{
				return ((j.Resource)this).name();
			}
			[HideFromJava]
			set
			{
				setValue("name", value);
			}
		}
		
		bool j.Resource.shareable()
		{
			return getBooleanValue("shareable");
		}
		
		[HideFromJava]
		public bool shareable
		{
			[HideFromJava]
			get
			{
				return ((j.Resource)this).shareable();
			}
			[HideFromJava]
			set
			{
				setValue("shareable", value);
			}
		}
		
		string j.Resource.mappedName()
		{
			return (string)getValue("mappedName");
		}
		
		[HideFromJava]
		public string mappedName
		{
			[HideFromJava]
			get
			{
				return ((j.Resource)this).mappedName();
			}
			[HideFromJava]
			set
			{
				setValue("mappedName", value);
			}
		}
		
		string j.Resource.description()
		{
			return (string)getValue("description");
		}
		
		[HideFromJava]
		public string description
		{
			[HideFromJava]
			get
			{
				return ((j.Resource)this).description();
			}
			[HideFromJava]
			set
			{
				setValue("description", value);
			}
		}
	}
}
