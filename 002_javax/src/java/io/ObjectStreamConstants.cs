/*
 * Defines the Java object-serialization stream constants: a magic number and version, one-byte
 * type codes, class-descriptor flag bits, protocol versions and two SerializablePermission
 * objects. __Fields repeats every constant literally and copies the two permission references in
 * its static constructor.
 */
namespace java.io
{
	public interface ObjectStreamConstants
	{
		public static readonly global::java.io.SerializablePermission SUBSTITUTION_PERMISSION;
		public static readonly global::java.io.SerializablePermission SUBCLASS_IMPLEMENTATION_PERMISSION;
		/// <summary>
		/// 0xACED (44269) is outside short's range, so the unchecked cast wraps it to -21267; its
		/// 16-bit pattern stays 0xACED.
		/// </summary>
		public const short STREAM_MAGIC = unchecked((short)0xACED);
		public const short STREAM_VERSION = 5;
		/// <summary>
		/// Type codes fill 0x70 through 0x7E without gaps. TC_BASE equals TC_NULL and TC_MAX equals
		/// TC_ENUM, so the range TC_BASE &lt;= b &lt;= TC_MAX covers all fifteen codes.
		/// </summary>
		public const byte TC_BASE = unchecked((byte)0x70);
		public const byte TC_NULL = unchecked((byte)0x70);
		public const byte TC_REFERENCE = unchecked((byte)0x71);
		public const byte TC_CLASSDESC = unchecked((byte)0x72);
		public const byte TC_OBJECT = unchecked((byte)0x73);
		public const byte TC_STRING = unchecked((byte)0x74);
		public const byte TC_ARRAY = unchecked((byte)0x75);
		public const byte TC_CLASS = unchecked((byte)0x76);
		public const byte TC_BLOCKDATA = unchecked((byte)0x77);
		public const byte TC_ENDBLOCKDATA = unchecked((byte)0x78);
		public const byte TC_RESET = unchecked((byte)0x79);
		public const byte TC_BLOCKDATALONG = unchecked((byte)0x7A);
		public const byte TC_EXCEPTION = unchecked((byte)0x7B);
		public const byte TC_LONGSTRING = unchecked((byte)0x7C);
		public const byte TC_PROXYCLASSDESC = unchecked((byte)0x7D);
		public const byte TC_ENUM = unchecked((byte)0x7E);
		public const byte TC_MAX = unchecked((byte)0x7E);
		/// <summary>
		/// 8257536 is 0x7E0000, that is, 0x7E shifted left by 16 bits.
		/// </summary>
		public const int baseWireHandle = 8257536;
		/// <summary>
		/// Each SC_ flag is a distinct single bit (0x01, 0x02, 0x04, 0x08, 0x10), so several can
		/// share one byte. For example, SC_SERIALIZABLE | SC_BLOCK_DATA gives 0x0A, and each flag
		/// can be tested with a bitwise AND.
		/// </summary>
		public const byte SC_WRITE_METHOD = 0x01;
		public const byte SC_BLOCK_DATA = 0x08;
		public const byte SC_SERIALIZABLE = 0x02;
		public const byte SC_EXTERNALIZABLE = 0x04;
		public const byte SC_ENUM = 0x10;
		public const int PROTOCOL_VERSION_1 = 1;
		public const int PROTOCOL_VERSION_2 = 2;

		/// <summary>
		/// Consts are copied into callers at compile time, so any changed literal here must match
		/// the interface, and callers need rebuilding.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public static class __Fields
		{
			public readonly static global::java.io.SerializablePermission SUBSTITUTION_PERMISSION;
			public readonly static global::java.io.SerializablePermission SUBCLASS_IMPLEMENTATION_PERMISSION;
			public const short STREAM_MAGIC = unchecked((short)0xACED);
			public const short STREAM_VERSION = 5;
			public const byte TC_BASE = unchecked((byte)0x70);
			public const byte TC_NULL = unchecked((byte)0x70);
			public const byte TC_REFERENCE = unchecked((byte)0x71);
			public const byte TC_CLASSDESC = unchecked((byte)0x72);
			public const byte TC_OBJECT = unchecked((byte)0x73);
			public const byte TC_STRING = unchecked((byte)0x74);
			public const byte TC_ARRAY = unchecked((byte)0x75);
			public const byte TC_CLASS = unchecked((byte)0x76);
			public const byte TC_BLOCKDATA = unchecked((byte)0x77);
			public const byte TC_ENDBLOCKDATA = unchecked((byte)0x78);
			public const byte TC_RESET = unchecked((byte)0x79);
			public const byte TC_BLOCKDATALONG = unchecked((byte)0x7A);
			public const byte TC_EXCEPTION = unchecked((byte)0x7B);
			public const byte TC_LONGSTRING = unchecked((byte)0x7C);
			public const byte TC_PROXYCLASSDESC = unchecked((byte)0x7D);
			public const byte TC_ENUM = unchecked((byte)0x7E);
			public const byte TC_MAX = unchecked((byte)0x7E);
			public const int baseWireHandle = 8257536;
			public const byte SC_WRITE_METHOD = 0x01;
			public const byte SC_BLOCK_DATA = 0x08;
			public const byte SC_SERIALIZABLE = 0x02;
			public const byte SC_EXTERNALIZABLE = 0x04;
			public const byte SC_ENUM = 0x10;
			public const int PROTOCOL_VERSION_1 = 1;
			public const int PROTOCOL_VERSION_2 = 2;

			/// <summary>
			/// Copies the two permission references, which point at the interface's objects.
			/// </summary>
			static __Fields()
			{
				SUBSTITUTION_PERMISSION = global::java.io.ObjectStreamConstants.SUBSTITUTION_PERMISSION;
				SUBCLASS_IMPLEMENTATION_PERMISSION = global::java.io.ObjectStreamConstants.SUBCLASS_IMPLEMENTATION_PERMISSION;
			}
		}
	}
}
