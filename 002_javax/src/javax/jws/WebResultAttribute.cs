/*
 * Represents the WebResult annotation as a method attribute with four named values: name,
 * partName, targetNamespace and header. Each has a write-only property that stores it by key and
 * an explicit interface method that reads it back. The three strings are read with a cast and the
 * flag with getBooleanValue.
 */
namespace javax.jws
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Method)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.WebResult" })]
	public sealed class WebResultAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.jws.WebResult
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public WebResultAttribute(object[] definition)
			: this()
		{
			// Loads every value from the array after this() has bound the WebResult class.
			setDefinition(definition);
		}

		public WebResultAttribute()
			: base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.jws.WebResult).TypeHandle))
		{
		}

		string global::javax.jws.WebResult.name()
		{
			return (string)getValue("name");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public string name
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("name", value);
			}
		}

		string global::javax.jws.WebResult.partName()
		{
			return (string)getValue("partName");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public string partName
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("partName", value);
			}
		}

		string global::javax.jws.WebResult.targetNamespace()
		{
			return (string)getValue("targetNamespace");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public string targetNamespace
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("targetNamespace", value);
			}
		}

		// Reads the same "header" key that the setter below writes; the property names and key
		// strings must stay in step.
		bool global::javax.jws.WebResult.header()
		{
			return getBooleanValue("header");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public bool header
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			set
			{
				setValue("header", value);
			}
		}
	}
}
