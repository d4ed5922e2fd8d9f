/*
 * Exposes a Java annotation for class-like targets as a .NET attribute with two boolean entries,
 * "enabled" and "required". Each entry has a write-only property that stores it under its key and
 * an interface accessor that reads the same key through getBooleanValue. A mismatch between the
 * key strings would make a setter's value unreachable.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;

namespace com.sun.xml.@internal.ws.developer
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.sun.xml.internal.ws.developer.MemberSubmissionAddressing" })]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate)]
    public sealed class MemberSubmissionAddressingAttribute : AnnotationAttributeBase, MemberSubmissionAddressing
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MemberSubmissionAddressingAttribute(object[] a)
			: this()
		{
			this.setDefinition(a);
		}

        // This is public, so the attribute can be built without supplying either boolean.
        public MemberSubmissionAddressingAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(MemberSubmissionAddressing).TypeHandle))
        {
        }

        bool MemberSubmissionAddressing.enabled()
        {
            // Must use the same key that bl_ writes.
            return getBooleanValue("enabled");
        }

		[global::IKVM.Attributes.HideFromJava]
		public bool bl_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("enabled", value);
            }
        }

        bool MemberSubmissionAddressing.required()
        {
            // Must use the same key that bm_ writes.
            return getBooleanValue("required");
        }

		[global::IKVM.Attributes.HideFromJava]
		public bool bm_
        {
            [global::IKVM.Attributes.HideFromJava]
            set
            {
                setValue("required", value);
            }
        }
	}
}
