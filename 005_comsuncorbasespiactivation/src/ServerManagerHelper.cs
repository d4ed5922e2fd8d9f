/*
 * Converts ServerManager object references to and from CORBA streams and Any values, and narrows
 * generic CORBA objects to ServerManager. The static constructor sets the repository ID used by
 * id(), type() and narrow(). type() builds the interface TypeCode on first use and caches it under
 * a lock. read() decodes a reference with _ServerManagerStub as the stub class and passes it
 * through narrow(), while insert() and extract() go through write() and read().
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using j = java;
using org.omg.CORBA;
using org.omg.CORBA.portable;

namespace com.sun.corba.se.spi.activation
{
	public abstract class ServerManagerHelper : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [System.Runtime.CompilerServices.SpecialName] protected internal static void aol()
		{
		}
		/// <summary>
		/// Cached interface TypeCode; it stays null until the first type() call fills it while
		/// holding the class monitor.
		/// </summary>
		private static global::org.omg.CORBA.TypeCode __typeCode;
		private static string _id;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [LineNumberTable(new byte[]
		{
			159, 135, 172, 138, 153
		})] [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)] public static global::org.omg.CORBA.TypeCode type()
		{
			global::java.lang.Class obj = ClassLiteral<ServerManagerHelper>.Value;
			object obj2 = obj;
			// The lock is the class object, so concurrent first calls build the TypeCode only
			// once; the finally block releases the lock even if ORB.init or create_interface_tc
			// throws.
			global::System.Threading.Monitor.Enter(obj);
			global::org.omg.CORBA.TypeCode result;
			try
			{
				if (ServerManagerHelper.__typeCode == null)
				{
					// ORB.init() with no arguments returns the singleton ORB, which is enough to
					// build a TypeCode from the repository ID and the name ServerManager.
					ServerManagerHelper.__typeCode = global::org.omg.CORBA.ORB.init().create_interface_tc(ServerManagerHelper.id(), "ServerManager");
				}
				result = ServerManagerHelper.__typeCode;
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj2);
			}
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [LineNumberTable(new byte[]
		{
			0, 103
		})] public static void write(global::org.omg.CORBA.portable.OutputStream ostream, global::com.sun.corba.se.spi.activation.ServerManager 
			value)
		{
			// Marshals value as an object reference.
			ostream.write_Object(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [LineNumberTable(45)] public static global::com.sun.corba.se.spi.activation.ServerManager read(global::org.omg.CORBA.portable.InputStream istream)
		{
			// The decoded reference goes through narrow, which returns it unchanged if it already
			// implements ServerManager.
			return ServerManagerHelper.narrow(istream.read_Object(ClassLiteral<_ServerManagerStub>.Value));
		}
		public static string id()
		{
			return ServerManagerHelper._id;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [LineNumberTable(new byte[]
		{
			5, 102, 98, 107, 103, 112, 171, 108, 
			107, 103
		})] public static global::com.sun.corba.se.spi.activation.ServerManager narrow(global::org.omg.CORBA.Object obj)
		{
			if (obj == null)
			{
				return null;
			}
			global::com.sun.corba.se.spi.activation.ServerManager servermanager = obj as global::com.sun.corba.se.spi.activation.ServerManager;
			if (servermanager != null)
			{
				return servermanager;
			}
			// Asks the object itself whether it supports the repository ID; a false answer ends in
			// BAD_PARAM.
			if (!obj._is_a(ServerManagerHelper.id()))
			{
				global::java.lang.Throwable.suppressFillInStackTrace();
				throw new global::org.omg.CORBA.BAD_PARAM();
			}
			// The cast requires obj to be an ObjectImpl; the new stub shares its delegate, so both
			// reach the same underlying object.
			global::org.omg.CORBA.portable.Delegate @delegate = ((global::org.omg.CORBA.portable.ObjectImpl)obj)._get_delegate();
			_ServerManagerStub.aom();
			_ServerManagerStub serverManagerStub = new _ServerManagerStub();
			serverManagerStub._set_delegate(@delegate);
			return serverManagerStub;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [LineNumberTable(11)] public ServerManagerHelper()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [LineNumberTable(new byte[]
		{
			159, 159, 103, 107, 103, 113
		})] public static void insert(global::org.omg.CORBA.Any a, global::com.sun.corba.se.spi.activation.ServerManager that)
		{
			global::org.omg.CORBA.portable.OutputStream outputStream = a.create_output_stream();
			// The TypeCode is set first. The reference is then written to a temporary stream and
			// read back into the Any as its value, tagged with the same TypeCode.
			a.type(ServerManagerHelper.type());
			ServerManagerHelper.write(outputStream, that);
			a.read_value(outputStream.create_input_stream(), ServerManagerHelper.type());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [LineNumberTable(25)] public static global::com.sun.corba.se.spi.activation.ServerManager extract(global::org.omg.CORBA.Any a)
		{
			// Reads from the Any's own stream without first checking that its TypeCode matches.
			return ServerManagerHelper.read(a.create_input_stream());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [LineNumberTable(new byte[]
		{
			22, 102, 98, 107, 167, 108, 107, 103
		})] public static global::com.sun.corba.se.spi.activation.ServerManager unchecked_narrow(global::org.omg.CORBA.Object obj)
		{
			if (obj == null)
			{
				return null;
			}
			global::com.sun.corba.se.spi.activation.ServerManager servermanager = obj as global::com.sun.corba.se.spi.activation.ServerManager;
			if (servermanager != null)
			{
				return servermanager;
			}
			// Follows the same path as narrow but skips the _is_a check, so no type query is sent
			// and a mismatched type is not caught here.
			global::org.omg.CORBA.portable.Delegate @delegate = ((global::org.omg.CORBA.portable.ObjectImpl)obj)._get_delegate();
			_ServerManagerStub.aom();
			_ServerManagerStub serverManagerStub = new _ServerManagerStub();
			serverManagerStub._set_delegate(@delegate);
			return serverManagerStub;
		}
		static ServerManagerHelper()
		{
			// Repository ID in CORBA form, returned by id() and used by type() and narrow().
			global::com.sun.corba.se.spi.activation.ServerManagerHelper._id = "IDL:activation/ServerManager:1.0";
			global::com.sun.corba.se.spi.activation.ServerManagerHelper.__typeCode = null;
		}
	}
}
