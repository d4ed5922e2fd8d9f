/*
 * Exposes a Java annotation for methods as a .NET attribute with entries "input", "output" and
 * "fault". Both string entries have a write-only property and an accessor on the same key. "fault"
 * has only an accessor, so of the constructors and properties shown, just the definition array can
 * supply it.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace javax.xml.ws
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.xml.ws.Action" })]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ActionAttribute : AnnotationAttributeBase, Action
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ActionAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // Public, so the attribute can be applied with no entries.
        public ActionAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(@Action).TypeHandle))
        {
        }

        string Action.input()
        {
            // Uses the key bs_ writes.
            return (string)getValue("input");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bs_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("input", value);
            }
        }

        string Action.output()
        {
            // Uses the key bt_ writes.
            return (string)getValue("output");
        }

		[global::IKVM.Attributes.HideFromJava]
		public string bt_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("output", value);
            }
        }

        FaultAction[] Action.fault()
        {
            // Casts the stored object to an array of fault entries; nothing in this class writes
            // this key.
            return (FaultAction[])getValue("fault");
        }
	}
}
