/*
 * Client stub that sends RMIConnection calls to a remote object as CORBA requests, or passes them
 * straight to a servant in the same process. Each method first asks Util.isLocal which path to
 * take. The remote path writes the arguments to a request stream in a fixed order, invokes it, and
 * turns user-exception replies back into the declared Java exceptions. The local path copies the
 * arguments, calls the servant, copies any result or exception back, and always pairs
 * _servant_preinvoke with _servant_postinvoke. Class objects used as value descriptors are
 * resolved lazily through resolveClass and cached in static fields.
 */
namespace javax.management.remote.rmi
{
	#pragma warning disable 1591

	[global::IKVM.Attributes.SourceFileAttribute(null)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"javax.management.remote.rmi.RMIConnection"})]
	public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection, global::System.IDisposable
	{
		private static readonly string[] _type_ids;
		// Each Class field is filled on first use by the `field ?? (field = resolveClass(...))`
		// pattern and reused after that, so a class name is looked up only while its field is
		// still null.
		internal static global::java.lang.Class integerArrayClass;
		internal static global::java.lang.Class classCache1;
		internal static global::java.lang.Class marshalledObjectArrayClass;
		internal static global::java.lang.Class objectNameArrayClass;
		internal static global::java.lang.Class subjectArrayClass;
		internal static global::java.lang.Class ioExceptionClass;
		internal static global::java.lang.Class classCache2;
		internal static global::java.lang.Class classCache3;
		internal static global::java.lang.Class marshalledObjectClass;
		internal static global::java.lang.Class classCache4;
		internal static global::java.lang.Class classCache5;
		internal static global::java.lang.Class classCache6;
		internal static global::java.lang.Class classCache7;
		internal static global::java.lang.Class instanceNotFoundExceptionClass;
		internal static global::java.lang.Class classCache8;
		internal static global::java.lang.Class classCache9;
		internal static global::java.lang.Class classCache10;
		internal static global::java.lang.Class classCache11;
		internal static global::java.lang.Class classCache12;
		internal static global::java.lang.Class classCache13;
		internal static global::java.lang.Class classCache14;
		internal static global::java.lang.Class classCache15;
		internal static global::java.lang.Class objectNameClass;
		internal static global::java.lang.Class classCache16;
		internal static global::java.lang.Class classCache17;
		internal static global::java.lang.Class rmiConnectionClass;
		internal static global::java.lang.Class subjectClass;
		// Passed to Class.forName in resolveClass so that class names are resolved on behalf of
		// this stub.
		[global::System.Runtime.CompilerServices.SpecialName]
		private static readonly global::ikvm.@internal.CallerID callerID;

		// Has an empty body, so calling it does no work here.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void classInit()
		{
		}
		
		// Sends five arguments and expects no return value, but may throw IOException or
		// InstanceNotFoundException on either path.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException",
			"javax.management.InstanceNotFoundException"})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addNotificationListener(global::javax.management.ObjectName on1, global::javax.management.ObjectName on2, global::java.rmi.MarshalledObject mo1, global::java.rmi.MarshalledObject mo2, global::javax.security.auth.Subject s)
		{
			// When the stub is not local, the call goes over the wire; otherwise the servant is
			// called directly.
			if (!global::javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					global::org.omg.CORBA_2_3.portable.InputStream inputStream = null;
					try
					{
						// The true argument asks for a reply, which is needed so that user
						// exceptions can come back.
						global::org.omg.CORBA_2_3.portable.OutputStream outputStream = (global::org.omg.CORBA_2_3.portable.OutputStream)_request("addNotificationListener", true);
						// The arguments are written in the order on1, on2, mo1, mo2, s, and the
						// receiver must read them back in that same order.
						outputStream.write_value(global::java.io.Serializable.Cast(on1), objectNameClass ?? (objectNameClass = resolveClass("javax.management.ObjectName")));
						outputStream.write_value(global::java.io.Serializable.Cast(on2), objectNameClass ?? (objectNameClass = resolveClass("javax.management.ObjectName")));
						outputStream.write_value(global::java.io.Serializable.Cast(mo1), marshalledObjectClass ?? (marshalledObjectClass = resolveClass("java.rmi.MarshalledObject")));
						outputStream.write_value(global::java.io.Serializable.Cast(mo2), marshalledObjectClass ?? (marshalledObjectClass = resolveClass("java.rmi.MarshalledObject")));
						outputStream.write_value(global::java.io.Serializable.Cast(s), subjectClass ?? (subjectClass = resolveClass("javax.security.auth.Subject")));
						// Nothing is read from the reply here, so inputStream stays null and the
						// finally block releases a null reply.
						_invoke(outputStream);
					}
					catch (global::org.omg.CORBA.portable.ApplicationException applicationException)
					{
						// A user exception reply starts with a repository id string, and the
						// exception value follows it on the same stream.
						inputStream = (global::org.omg.CORBA_2_3.portable.InputStream)applicationException.getInputStream();
						string id = inputStream.read_string();
						// C# == on strings compares their contents, so the id is matched by value.
						if (id == "IDL:java/io/IOEx:1.0")
						{
							throw (global::java.io.IOException)inputStream.read_value(ioExceptionClass ?? (ioExceptionClass = resolveClass("java.io.IOException"))).ToObject();
						}
						if (id == "IDL:javax/management/InstanceNotFoundEx:1.0")
						{
							throw (global::javax.management.InstanceNotFoundException)inputStream.read_value(instanceNotFoundExceptionClass ?? (instanceNotFoundExceptionClass = resolveClass("javax.management.InstanceNotFoundException"))).ToObject();
						}
						// An id that matches neither declared exception is reported as
						// UnexpectedException carrying that id.
						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// A RemarshalException asks for the request to be sent again, so the
						// method calls itself with the same arguments and builds a new request.
						addNotificationListener(on1, on2, mo1, mo2, s);
					}
					finally
					{
						// Runs on every exit from the inner try, releasing whatever reply stream
						// was read, or null if none was.
						_releaseReply(inputStream);
					}
				}
				catch (global::org.omg.CORBA.SystemException systemException)
				{
					// CORBA system exceptions are converted by Util.mapSystemException and the
					// result is thrown.
					throw global::javax.rmi.CORBA.Util.mapSystemException(systemException);
				}
			}
			else
			{
				// Returns null when the servant cannot be reached directly, and in that case the
				// call falls back below.
				global::org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke("addNotificationListener", rmiConnectionClass ?? (rmiConnectionClass = resolveClass("javax.management.remote.rmi.RMIConnection")));
				if (servantObject == null)
				{
					// Retries through the whole method, which checks isLocal again before choosing
					// a path.
					addNotificationListener(on1, on2, mo1, mo2, s);
					return;
				}
				try
				{
					// All five arguments are copied in a single call, and the casts below rely on
					// the index order matching this array.
					object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[] { on1, on2, mo1, mo2, s }, _orb());
					global::javax.management.ObjectName on1Copy = (global::javax.management.ObjectName)copies[0];
					global::javax.management.ObjectName on2Copy = (global::javax.management.ObjectName)copies[1];
					global::java.rmi.MarshalledObject mo1Copy = (global::java.rmi.MarshalledObject)copies[2];
					global::java.rmi.MarshalledObject mo2Copy = (global::java.rmi.MarshalledObject)copies[3];
					global::javax.security.auth.Subject sCopy = (global::javax.security.auth.Subject)copies[4];
					((global::javax.management.remote.rmi.RMIConnection)servantObject.servant).addNotificationListener(on1Copy, on2Copy, mo1Copy, mo2Copy, sCopy);
				}
				catch (global::System.Exception exception)
				{
					// The caught exception is mapped to a Java Throwable and copied before its
					// type is tested.
					global::java.lang.Throwable exceptionCopy = (global::java.lang.Throwable)global::javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(exception), _orb());
					if (exceptionCopy is global::java.io.IOException)
					{
						throw exceptionCopy;
					}
					if (exceptionCopy is global::javax.management.InstanceNotFoundException)
					{
						throw exceptionCopy;
					}
					// Any exception outside the two declared types is handed to
					// Util.wrapException, and its result is thrown.
					throw global::javax.rmi.CORBA.Util.wrapException(exceptionCopy);
				}
				finally
				{
					// Matches the successful _servant_preinvoke above and runs whether the servant
					// call returns or throws.
					_servant_postinvoke(servantObject);
				}
			}
		}
		
		// Array form that registers listeners and returns an Integer array from the server.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException",
			"javax.management.InstanceNotFoundException"})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.lang.Integer[] addNotificationListeners(global::javax.management.ObjectName[] onarr, global::java.rmi.MarshalledObject[] moarr, global::javax.security.auth.Subject[] sarr)
		{
			if (!global::javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					global::org.omg.CORBA_2_3.portable.InputStream inputStream = null;
					try
					{
						global::org.omg.CORBA_2_3.portable.OutputStream outputStream = (global::org.omg.CORBA_2_3.portable.OutputStream)_request("addNotificationListeners", true);
						// Array descriptors use JVM array names, so "[L...;" names an array of
						// that element class.
						outputStream.write_value(cast_array(onarr), objectNameArrayClass ?? (objectNameArrayClass = resolveClass("[Ljavax.management.ObjectName;")));
						outputStream.write_value(cast_array(moarr), marshalledObjectArrayClass ?? (marshalledObjectArrayClass = resolveClass("[Ljava.rmi.MarshalledObject;")));
						outputStream.write_value(cast_array(sarr), subjectArrayClass ?? (subjectArrayClass = resolveClass("[Ljavax.security.auth.Subject;")));
						// Unlike the void method, the reply stream is kept here so that the result
						// can be read and then released in finally.
						inputStream = (global::org.omg.CORBA_2_3.portable.InputStream)_invoke(outputStream);
						// The return value is read back as an Integer array using the cached array
						// class.
						return (global::java.lang.Integer[])inputStream.read_value(integerArrayClass ?? (integerArrayClass = resolveClass("[Ljava.lang.Integer;"))).ToObject();
					}
					catch (global::org.omg.CORBA.portable.ApplicationException applicationException)
					{
						inputStream = (global::org.omg.CORBA_2_3.portable.InputStream)applicationException.getInputStream();
						string id = inputStream.read_string();
						if (id == "IDL:java/io/IOEx:1.0")
						{
							throw (global::java.io.IOException)inputStream.read_value(ioExceptionClass ?? (ioExceptionClass = resolveClass("java.io.IOException"))).ToObject();
						}
						if (id == "IDL:javax/management/InstanceNotFoundEx:1.0")
						{
							throw (global::javax.management.InstanceNotFoundException)inputStream.read_value(instanceNotFoundExceptionClass ?? (instanceNotFoundExceptionClass = resolveClass("javax.management.InstanceNotFoundException"))).ToObject();
						}
						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// The request is resent by calling the method again, and its result is
						// returned.
						return addNotificationListeners(onarr, moarr, sarr);
					}
					finally
					{
						_releaseReply(inputStream);
					}
				}
				catch (global::org.omg.CORBA.SystemException systemException)
				{
					throw global::javax.rmi.CORBA.Util.mapSystemException(systemException);
				}
			}
			
			// The remote branch above always returns or throws, so execution only reaches here on
			// the local path.
			global::org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke("addNotificationListeners", rmiConnectionClass ?? (rmiConnectionClass = resolveClass("javax.management.remote.rmi.RMIConnection")));
			if (servantObject == null)
			{
				return addNotificationListeners(onarr, moarr, sarr);
			}
			try
			{
				object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[] { onarr, moarr, sarr }, _orb());
				global::javax.management.ObjectName[] onarrCopy = (global::javax.management.ObjectName[])copies[0];
				global::java.rmi.MarshalledObject[] moarrCopy = (global::java.rmi.MarshalledObject[])copies[1];
				global::javax.security.auth.Subject[] sarrCopy = (global::javax.security.auth.Subject[])copies[2];
				global::java.lang.Integer[] result = ((global::javax.management.remote.rmi.RMIConnection)servantObject.servant).addNotificationListeners(onarrCopy, moarrCopy, sarrCopy);
				// The servant's result is copied before it is returned, just as the arguments were
				// copied on the way in.
				return (global::java.lang.Integer[])global::javax.rmi.CORBA.Util.copyObject(result, _orb());
			}
			catch (global::System.Exception exception)
			{
				global::java.lang.Throwable exceptionCopy = (global::java.lang.Throwable)global::javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(exception), _orb());
				if (exceptionCopy is global::java.io.IOException)
				{
					throw exceptionCopy;
				}
				if (exceptionCopy is global::javax.management.InstanceNotFoundException)
				{
					throw exceptionCopy;
				}
				throw global::javax.rmi.CORBA.Util.wrapException(exceptionCopy);
			}
			finally
			{
				_servant_postinvoke(servantObject);
			}
		}
		
		// Casts an array argument to Serializable so that it can be passed to write_value.
		private global::java.io.Serializable cast_array(object obj)
		{
			return global::java.io.Serializable.Cast(obj);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::java.lang.Class resolveClass(string className)
		{
			try
			{
				// A class that cannot be found is reported below as NoClassDefFoundError rather
				// than the checked ClassNotFoundException.
				return global::java.lang.Class.forName(className, callerID);
			}
			catch (global::java.lang.ClassNotFoundException exception)
			{
				// Keeps only the message of the original exception, not the exception itself.
				throw new global::java.lang.NoClassDefFoundError(exception.getMessage());
			}
		}
	}

	#pragma warning restore 1591
}
