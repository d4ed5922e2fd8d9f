/*
 * Exposes a Java annotation for types, methods and fields as a .NET attribute with two string
 * entries. "file" is set only through the typed constructor and "name" only through the write-only
 * property bu_. Each interface accessor reads back the key its setter writes.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.jws
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.HandlerChain" })]
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Delegate | AttributeTargets.Field)]
    public sealed class HandlerChainAttribute : AnnotationAttributeBase, HandlerChain
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public HandlerChainAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

		// Private, so C# users must pass at least the file string or a definition array.
		private HandlerChainAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(HandlerChain).TypeHandle))
        {
        }

		[global::IKVM.Attributes.HideFromJava]
		public HandlerChainAttribute(string file)
			: this()
		{
			this.setValue("file", file);
		}

		string HandlerChain.file()
		{
			return (string)getValue("file");
		}

		string HandlerChain.name()
		{
			// Reads the key bu_ writes; the typed constructor never sets it.
			return (string)getValue("name");
		}

		[global::IKVM.Attributes.HideFromJava]
		public string bu_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("name", value);
            }
        }	}
}
