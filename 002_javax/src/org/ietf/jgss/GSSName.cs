/*
 * Declares the Java GSSName interface for .NET, with six Oid name-type constants and methods whose
 * Throws attributes tell Java callers they may raise GSSException. The nested __Fields class
 * copies each Oid once in its static constructor, so .NET code can read the constants through it.
 */
using IKVM.Attributes;
using j = global::org.ietf.jgss;

namespace org.ietf.jgss
{
	public interface GSSName
	{
		public static readonly Oid NT_USER_NAME;
		public static readonly Oid NT_HOSTBASED_SERVICE;
		public static readonly Oid NT_EXPORT_NAME;
		public static readonly Oid NT_ANONYMOUS;
		public static readonly Oid NT_MACHINE_UID_NAME;
		public static readonly Oid NT_STRING_UID_NAME;
		
		/// <summary>
		/// Only this equals overload declares GSSException; the overload taking object declares
		/// nothing.
		/// </summary>
		[Throws(new string[] { "org.ietf.jgss.GSSException" })]
		bool equals(GSSName gssn);
		
		bool equals(object obj);
		
		int hashCode();
		
		[Throws(new string[] { "org.ietf.jgss.GSSException" })]
		GSSName canonicalize(Oid o);
		
		[Throws(new string[] { "org.ietf.jgss.GSSException" })]
		byte[] export();
		
		string toString();
		
		[Throws(new string[] { "org.ietf.jgss.GSSException" })]
		Oid getStringNameType();
		
		bool isAnonymous();
		
		bool isMN();
		
		[HideFromJava]
		public static class __Fields
		{
			public static readonly Oid NT_HOSTBASED_SERVICE;
			public static readonly Oid NT_USER_NAME;
			public static readonly Oid NT_MACHINE_UID_NAME;
			public static readonly Oid NT_STRING_UID_NAME;
			public static readonly Oid NT_ANONYMOUS;
			public static readonly Oid NT_EXPORT_NAME;
			
			/// <summary>
			/// The assignments run in a different order from the declarations, which does not
			/// matter because each line reads only its own interface field.
			/// </summary>
			static __Fields()
			{
				NT_HOSTBASED_SERVICE = j.GSSName.NT_HOSTBASED_SERVICE;
				NT_USER_NAME = j.GSSName.NT_USER_NAME;
				NT_MACHINE_UID_NAME = j.GSSName.NT_MACHINE_UID_NAME;
				NT_STRING_UID_NAME = j.GSSName.NT_STRING_UID_NAME;
				NT_ANONYMOUS = j.GSSName.NT_ANONYMOUS;
				NT_EXPORT_NAME = j.GSSName.NT_EXPORT_NAME;
			}
		}
	}
}
