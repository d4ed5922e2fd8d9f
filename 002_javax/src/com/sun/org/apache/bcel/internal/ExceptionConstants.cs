/*
 * Publishes a fixed set of Java exception and error classes as static readonly fields of an
 * interface, with five arrays that group them, and mirrors every field in a nested static class.
 * The nested __Fields class copies each interface field once, in its static constructor, so code
 * reading through __Fields gets the same references the interface holds. All the fields are
 * readonly, so that copy cannot drift from the interface after initialization.
 */
using IKVM.Attributes;

namespace com.sun.org.apache.bcel.@internal
{
	/// <summary>
	/// The interface has no instance members. Every field is static and readonly, so after type
	/// initialization no code can point any of them at another object.
	/// </summary>
	public interface ExceptionConstants
	{
		/// <summary>
		/// Each single-class field holds a java.lang.Class rather than a System.Type, so code
		/// working with .NET types needs a conversion before comparing against these.
		/// </summary>
		public static readonly global::java.lang.Class THROWABLE;
		public static readonly global::java.lang.Class RUNTIME_EXCEPTION;
		public static readonly global::java.lang.Class LINKING_EXCEPTION;
		public static readonly global::java.lang.Class CLASS_CIRCULARITY_ERROR;
		public static readonly global::java.lang.Class CLASS_FORMAT_ERROR;
		public static readonly global::java.lang.Class EXCEPTION_IN_INITIALIZER_ERROR;
		public static readonly global::java.lang.Class INCOMPATIBLE_CLASS_CHANGE_ERROR;
		public static readonly global::java.lang.Class ABSTRACT_METHOD_ERROR;
		public static readonly global::java.lang.Class ILLEGAL_ACCESS_ERROR;
		public static readonly global::java.lang.Class INSTANTIATION_ERROR;
		public static readonly global::java.lang.Class NO_SUCH_FIELD_ERROR;
		public static readonly global::java.lang.Class NO_SUCH_METHOD_ERROR;
		public static readonly global::java.lang.Class NO_CLASS_DEF_FOUND_ERROR;
		public static readonly global::java.lang.Class UNSATISFIED_LINK_ERROR;
		public static readonly global::java.lang.Class VERIFY_ERROR;
		public static readonly global::java.lang.Class NULL_POINTER_EXCEPTION;
		public static readonly global::java.lang.Class ARRAY_INDEX_OUT_OF_BOUNDS_EXCEPTION;
		public static readonly global::java.lang.Class ARITHMETIC_EXCEPTION;
		public static readonly global::java.lang.Class NEGATIVE_ARRAY_SIZE_EXCEPTION;
		public static readonly global::java.lang.Class CLASS_CAST_EXCEPTION;
		public static readonly global::java.lang.Class ILLEGAL_MONITOR_STATE;
		/// <summary>
		/// These five fields are arrays of classes rather than single classes. Readonly fixes only
		/// the array reference, so any code that reaches an array can still replace one of its
		/// elements.
		/// </summary>
		public static readonly global::java.lang.Class[] EXCS_CLASS_AND_INTERFACE_RESOLUTION;
		public static readonly global::java.lang.Class[] EXCS_FIELD_AND_METHOD_RESOLUTION;
		public static readonly global::java.lang.Class[] EXCS_INTERFACE_METHOD_RESOLUTION;
		public static readonly global::java.lang.Class[] EXCS_STRING_RESOLUTION;
		public static readonly global::java.lang.Class[] EXCS_ARRAY_EXCEPTION;
		
		/// <summary>
		/// HideFromJava keeps this mirror class out of the Java view of the type. Each of its 26
		/// fields matches one interface field by name and type, one for one.
		/// </summary>
		[HideFromJava]
		public static class __Fields
		{
			public static readonly global::java.lang.Class THROWABLE;
			public static readonly global::java.lang.Class RUNTIME_EXCEPTION;
			public static readonly global::java.lang.Class LINKING_EXCEPTION;
			public static readonly global::java.lang.Class CLASS_CIRCULARITY_ERROR;
			public static readonly global::java.lang.Class CLASS_FORMAT_ERROR;
			public static readonly global::java.lang.Class EXCEPTION_IN_INITIALIZER_ERROR;
			public static readonly global::java.lang.Class INCOMPATIBLE_CLASS_CHANGE_ERROR;
			public static readonly global::java.lang.Class ABSTRACT_METHOD_ERROR;
			public static readonly global::java.lang.Class ILLEGAL_ACCESS_ERROR;
			public static readonly global::java.lang.Class INSTANTIATION_ERROR;
			public static readonly global::java.lang.Class NO_SUCH_FIELD_ERROR;
			public static readonly global::java.lang.Class NO_SUCH_METHOD_ERROR;
			public static readonly global::java.lang.Class NO_CLASS_DEF_FOUND_ERROR;
			public static readonly global::java.lang.Class UNSATISFIED_LINK_ERROR;
			public static readonly global::java.lang.Class VERIFY_ERROR;
			public static readonly global::java.lang.Class NULL_POINTER_EXCEPTION;
			public static readonly global::java.lang.Class ARRAY_INDEX_OUT_OF_BOUNDS_EXCEPTION;
			public static readonly global::java.lang.Class ARITHMETIC_EXCEPTION;
			public static readonly global::java.lang.Class NEGATIVE_ARRAY_SIZE_EXCEPTION;
			public static readonly global::java.lang.Class CLASS_CAST_EXCEPTION;
			public static readonly global::java.lang.Class ILLEGAL_MONITOR_STATE;
			public static readonly global::java.lang.Class[] EXCS_CLASS_AND_INTERFACE_RESOLUTION;
			public static readonly global::java.lang.Class[] EXCS_FIELD_AND_METHOD_RESOLUTION;
			public static readonly global::java.lang.Class[] EXCS_INTERFACE_METHOD_RESOLUTION;
			public static readonly global::java.lang.Class[] EXCS_STRING_RESOLUTION;
			public static readonly global::java.lang.Class[] EXCS_ARRAY_EXCEPTION;
			
			/// <summary>
			/// Runs once, before any __Fields member is first read. The runtime completes any
			/// static initialization of ExceptionConstants before the first of these reads returns,
			/// so the copies hold whatever the interface fields contain at that point.
			/// </summary>
			static __Fields()
			{
				THROWABLE = ExceptionConstants.THROWABLE;
				RUNTIME_EXCEPTION = ExceptionConstants.RUNTIME_EXCEPTION;
				LINKING_EXCEPTION = ExceptionConstants.LINKING_EXCEPTION;
				CLASS_CIRCULARITY_ERROR = ExceptionConstants.CLASS_CIRCULARITY_ERROR;
				CLASS_FORMAT_ERROR = ExceptionConstants.CLASS_FORMAT_ERROR;
				EXCEPTION_IN_INITIALIZER_ERROR = ExceptionConstants.EXCEPTION_IN_INITIALIZER_ERROR;
				INCOMPATIBLE_CLASS_CHANGE_ERROR = ExceptionConstants.INCOMPATIBLE_CLASS_CHANGE_ERROR;
				ABSTRACT_METHOD_ERROR = ExceptionConstants.ABSTRACT_METHOD_ERROR;
				ILLEGAL_ACCESS_ERROR = ExceptionConstants.ILLEGAL_ACCESS_ERROR;
				INSTANTIATION_ERROR = ExceptionConstants.INSTANTIATION_ERROR;
				NO_SUCH_FIELD_ERROR = ExceptionConstants.NO_SUCH_FIELD_ERROR;
				NO_SUCH_METHOD_ERROR = ExceptionConstants.NO_SUCH_METHOD_ERROR;
				NO_CLASS_DEF_FOUND_ERROR = ExceptionConstants.NO_CLASS_DEF_FOUND_ERROR;
				UNSATISFIED_LINK_ERROR = ExceptionConstants.UNSATISFIED_LINK_ERROR;
				VERIFY_ERROR = ExceptionConstants.VERIFY_ERROR;
				NULL_POINTER_EXCEPTION = ExceptionConstants.NULL_POINTER_EXCEPTION;
				ARRAY_INDEX_OUT_OF_BOUNDS_EXCEPTION = ExceptionConstants.ARRAY_INDEX_OUT_OF_BOUNDS_EXCEPTION;
				ARITHMETIC_EXCEPTION = ExceptionConstants.ARITHMETIC_EXCEPTION;
				NEGATIVE_ARRAY_SIZE_EXCEPTION = ExceptionConstants.NEGATIVE_ARRAY_SIZE_EXCEPTION;
				CLASS_CAST_EXCEPTION = ExceptionConstants.CLASS_CAST_EXCEPTION;
				ILLEGAL_MONITOR_STATE = ExceptionConstants.ILLEGAL_MONITOR_STATE;
				// From here on the assignments copy array references, not contents. An element
				// replaced through ExceptionConstants.EXCS_STRING_RESOLUTION is therefore also
				// seen through __Fields.EXCS_STRING_RESOLUTION.
				EXCS_CLASS_AND_INTERFACE_RESOLUTION = ExceptionConstants.EXCS_CLASS_AND_INTERFACE_RESOLUTION;
				EXCS_FIELD_AND_METHOD_RESOLUTION = ExceptionConstants.EXCS_FIELD_AND_METHOD_RESOLUTION;
				EXCS_INTERFACE_METHOD_RESOLUTION = ExceptionConstants.EXCS_INTERFACE_METHOD_RESOLUTION;
				EXCS_STRING_RESOLUTION = ExceptionConstants.EXCS_STRING_RESOLUTION;
				EXCS_ARRAY_EXCEPTION = ExceptionConstants.EXCS_ARRAY_EXCEPTION;
			}
		}
	}
}
