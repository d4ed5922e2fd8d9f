/*
 * Converts the CORBA exception ORBAlreadyRegistered between object form and stream form, and
 * builds its TypeCode once for reuse. write emits the repository id and then orbId, and read
 * consumes them in the same order. insert and extract carry the value through an Any by way of
 * write and read. type() builds the TypeCode lazily under locks, and insert calls it to label the
 * Any.
 */
namespace com.sun.corba.se.PortableActivationIDL
{
    
    
    /// <summary>
    ///
    ///            This class provides operations for ORBAlreadyRegistered.
    /// </summary>
    public abstract class ORBAlreadyRegisteredHelper : global::java.lang.Object
    {
        
        /// <summary>
        /// Cached exception TypeCode; it stays null until the first complete call to type() and is
        /// reused after that.
        /// </summary>
        private static global::org.omg.CORBA.TypeCode __typeCode;
        
        /// <summary>
        /// Set only while type() is building the TypeCode, so a re-entrant call on the same thread
        /// gets a recursive placeholder instead of starting a second build.
        /// </summary>
        private static bool __active;
        
        /// <summary>
        /// Repository id that write puts on the wire and that names the exception TypeCode.
        /// </summary>
        private static string _id;
        
        /// <summary>
        /// Holds this class's class object, which type() uses as its outer lock.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private static object npn;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(11)]
        public ORBAlreadyRegisteredHelper()
        {
        }
        /// <summary>
        /// Sets the repository id and clears the TypeCode cache and re-entrancy flag before any
        /// helper method runs.
        /// </summary>
        static ORBAlreadyRegisteredHelper()
        {
            for (;;)
            {
                _id = "IDL:PortableActivationIDL/ORBAlreadyRegistered:1.0";
                __typeCode = null;
                __active = false;
                return ;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        protected static internal void npo()
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {16, 134, 103, 108})]
        public static com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegistered read(global::org.omg.CORBA.portable.InputStream istream)
        {
            com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegistered orbalreadyregistered1 = new com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegistered();
            // Reads and discards the leading repository id string that write emits, so the next
            // read lines up with orbId.
            istream.read_string();
            orbalreadyregistered1.orbId = istream.read_string();
            return orbalreadyregistered1;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {26, 107, 108})]
        public static void write(global::org.omg.CORBA.portable.OutputStream ostream, com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegistered value)
        {
            // The id must be written first, because read skips exactly one string before it reads
            // orbId.
            ostream.write_string(id());
            ostream.write_string(value.orbId);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 134, 95, 3, 138, 145, 138, 138, 159, 43, 
            102, 104, 98, 109, 120, 209, 123, 153, 159, 17})]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synchronized)]
        public static global::org.omg.CORBA.TypeCode type()
        {
            // The class object is fetched once and kept so that every later call locks the same
            // object.
            if (com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.npn == null)
            {
                com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.npn = global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper).TypeHandle);
            }
            lock (com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.npn)
            {
                // The check is repeated inside the TypeCode class lock, so two threads that both
                // pass the first check do not each build a TypeCode.
                if (com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.__typeCode == null)
                {
                    lock (global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::org.omg.CORBA.TypeCode).TypeHandle))
                    {
                        if (com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.__typeCode == null)
                        {
                            // Monitor locks are re-entrant, so a nested type() call on the
                            // building thread reaches this point with the flag set and gets a
                            // recursive TypeCode that refers to _id.
                            if (com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.__active)
                            {
                                return global::org.omg.CORBA.ORB.init().create_recursive_tc(com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper._id);
                            }
                            com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.__active = true;
                            global::org.omg.CORBA.StructMember[] value = new global::org.omg.CORBA.StructMember[1];
                            // A bound of 0 makes an unbounded string TypeCode, which is then
                            // wrapped as the ORBId alias, the type of the single member orbId.
                            global::org.omg.CORBA.TypeCode typeCode = global::org.omg.CORBA.ORB.init().create_string_tc(0);
                            typeCode = global::org.omg.CORBA.ORB.init().create_alias_tc(global::org.omg.PortableInterceptor.ORBIdHelper.id(), "ORBId", typeCode);
                            value[0] = new global::org.omg.CORBA.StructMember("orbId", typeCode, null);
                            com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.__typeCode = global::org.omg.CORBA.ORB.init().create_exception_tc(com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.id(), "ORBAlreadyRegistered", value);
                            // The flag is cleared only after the cache is filled, so later calls
                            // take the cached path.
                            com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.__active = false;
                        }
                    }
                }
                return com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.__typeCode;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 159, 103, 107, 103, 113})]
        public static void insert(global::org.omg.CORBA.Any a, com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegistered that)
        {
            // The stream is created before the Any's type is set. The encoded value is then read
            // back from it, so the Any ends up holding both the TypeCode and the marshalled bytes.
            global::org.omg.CORBA.portable.OutputStream outputStream = a.create_output_stream();
            a.type(com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.type());
            com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.write(outputStream, that);
            // The second type() call returns the cached TypeCode built by the call above.
            a.read_value(outputStream.create_input_stream(), com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.type());
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(25)]
        public static com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegistered extract(global::org.omg.CORBA.Any a)
        {
            // Decodes the Any's contents with read, which expects the repository id first and then
            // orbId.
            return com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper.read(a.create_input_stream());
        }
        
        public static string id()
        {
            // Returns the constant set in the static constructor.
            return com.sun.corba.se.PortableActivationIDL.ORBAlreadyRegisteredHelper._id;
        }
    }
}
