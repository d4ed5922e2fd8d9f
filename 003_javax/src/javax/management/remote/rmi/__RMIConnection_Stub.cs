/*
 * Client stub for two RMIConnection attribute reads over RMI-IIOP. Each method either marshals its
 * arguments into a CORBA request and unmarshals the reply, or, when the servant is in the same
 * ORB, calls it directly on copied arguments. Both methods have the same shape. The remote branch
 * maps application exceptions by repository id and system exceptions through
 * Util.mapSystemException. The local branch is bracketed by _servant_preinvoke and
 * _servant_postinvoke. Type descriptors are held in fields filled on first use, and both methods
 * share them.
 */
namespace javax.management.remote.rmi
{
	public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, RMIConnection, global::System.IDisposable
	{
		/// <summary>
		/// The checked exceptions listed here are the same ones both branches rethrow by their own
		/// type; any other failure reaches the caller as UnexpectedException or through
		/// Util.wrapException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException",
			"javax.management.AttributeNotFoundException",
			"javax.management.InstanceNotFoundException",
			"javax.management.MBeanException",
			"javax.management.ReflectionException"})]
		public virtual object getAttribute(global::javax.management.ObjectName on, string str, global::javax.security.auth.Subject s)
		{
			// The remote path is taken whenever the servant is not co-located; otherwise control
			// falls through to the direct servant call below.
			if(!global::javax.rmi.CORBA.Util.isLocal(this))
			{
				// Declared outside the try so the finally block can hand whichever reply stream
				// was obtained, normal or exception, to _releaseReply.
				global::org.omg.CORBA_2_3.portable.InputStream inputStream = null;
				try
				{
					try
					{
						// Passing true requests a reply. Arguments must be written in parameter
						// order because the receiver reads them back in that order.
						global::org.omg.CORBA_2_3.portable.OutputStream outputStream = (global::org.omg.CORBA_2_3.portable.OutputStream)_request("getAttribute", true);
						// Each null-coalescing assignment fills its field on the first call and
						// reuses it on later calls.
						outputStream.write_value(global::java.io.Serializable.Cast(on), km ?? (km = kt("javax.management.ObjectName")));
						outputStream.write_value(global::java.io.Serializable.Cast(str), jx ?? (jx = kt("java.lang.String")));
						outputStream.write_value(global::java.io.Serializable.Cast(s), kq ?? (kq = kt("javax.security.auth.Subject")));
						inputStream = (global::org.omg.CORBA_2_3.portable.InputStream)_invoke(outputStream);
						// The result is declared as object, so it is read as a CORBA any rather
						// than as a typed value.
						return global::javax.rmi.CORBA.Util.readAny(inputStream);
					}
					catch(global::org.omg.CORBA.portable.ApplicationException _exception)
					{
						inputStream = (global::org.omg.CORBA_2_3.portable.InputStream)_exception.getInputStream();
						// The exception reply begins with a repository id that picks the branch
						// below. For example, IDL:javax/management/MBeanEx:1.0 makes the rest of
						// the stream be read as an MBeanException, which is then rethrown.
						string _id = inputStream.read_string();
						if(_id == "IDL:java/io/IOEx:1.0")
						{
							throw (global::java.io.IOException)inputStream.read_value(jv ?? (jv = kt("java.io.IOException"))).ToObject();
						}
						if(_id == "IDL:javax/management/AttributeNotFoundEx:1.0")
						{
							throw (global::javax.management.AttributeNotFoundException)inputStream.read_value(kb ?? (kb = kt("javax.management.AttributeNotFoundException"))).ToObject();
						}
						if(_id == "IDL:javax/management/InstanceNotFoundEx:1.0")
						{
							throw (global::javax.management.InstanceNotFoundException)inputStream.read_value(kd ?? (kd = kt("javax.management.InstanceNotFoundException"))).ToObject();
						}
						if(_id == "IDL:javax/management/MBeanEx:1.0")
						{
							throw (global::javax.management.MBeanException)inputStream.read_value(kh ?? (kh = kt("javax.management.MBeanException"))).ToObject();
						}
						if(_id == "IDL:javax/management/ReflectionEx:1.0")
						{
							throw (global::javax.management.ReflectionException)inputStream.read_value(kn ?? (kn = kt("javax.management.ReflectionException"))).ToObject();
						}
						// Any id not matched above reaches the caller as UnexpectedException
						// carrying that id.
						throw new global::java.rmi.UnexpectedException(_id);
					}
					catch(global::org.omg.CORBA.portable.RemarshalException)
					{
						// A RemarshalException asks for the request to be sent again, so the whole
						// call restarts, including the locality check.
						return getAttribute(on, str, s);
					}
					finally
					{
						_releaseReply(inputStream);
					}
				}
				catch(global::org.omg.CORBA.SystemException ex_dispatch)
				{
					// CORBA system failures are translated into RMI exceptions before they leave
					// the stub.
					throw global::javax.rmi.CORBA.Util.mapSystemException(ex_dispatch);
				}
			}
			// Co-located path: the ORB is asked for the servant of this operation, with
			// RMIConnection as the expected type.
			global::org.omg.CORBA.portable.ServantObject _so = _servant_preinvoke("getAttribute", kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection")));
			if(_so == null)
			{
				// A null servant object means the direct call cannot be made, so the method
				// restarts and the locality check decides again.
				return getAttribute(on, str, s);
			}
			try
			{
				// Arguments, and later the result, are copied through the ORB so caller and
				// servant do not share mutable objects. This gives the same by-value behaviour as
				// the remote branch.
				object[] _args = global::javax.rmi.CORBA.Util.copyObjects(new object[] { on, str, s }, _orb());
				global::javax.management.ObjectName onCopy = (global::javax.management.ObjectName)_args[0];
				string strCopy = (string)_args[1];
				global::javax.security.auth.Subject sCopy = (global::javax.security.auth.Subject)_args[2];
				object ___object = ((global::javax.management.remote.rmi.RMIConnection)_so.servant).getAttribute(onCopy, strCopy, sCopy);
				return global::javax.rmi.CORBA.Util.copyObject(___object, _orb());
			}
			catch(global::System.Exception ex)
			{
				// The thrown exception is copied as well, then rethrown as whichever declared type
				// it matches; anything else goes through Util.wrapException.
				global::System.Exception __sex = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(ex, _orb());
				if(__sex is global::java.io.IOException)
					throw (global::java.io.IOException)__sex;
				else if(__sex is global::javax.management.AttributeNotFoundException)
					throw (global::javax.management.AttributeNotFoundException)__sex;
				else if(__sex is global::javax.management.InstanceNotFoundException)
					throw (global::javax.management.InstanceNotFoundException)__sex;
				else if(__sex is global::javax.management.MBeanException)
					throw (global::javax.management.MBeanException)__sex;
				else if(__sex is global::javax.management.ReflectionException)
					throw (global::javax.management.ReflectionException)__sex;
				else
					throw global::javax.rmi.CORBA.Util.wrapException(__sex);
			}
			finally
			{
				// Runs on every exit from the direct call, so each servant obtained by
				// _servant_preinvoke is handed back.
				_servant_postinvoke(_so);
			}
		}

		/// <summary>
		/// Same two-branch shape as getAttribute, but with an array of names, a typed AttributeList
		/// result and only three declared exceptions.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException",
			"javax.management.InstanceNotFoundException",
			"javax.management.ReflectionException"})]
		public virtual global::javax.management.AttributeList getAttributes(global::javax.management.ObjectName on, string[] strarr, global::javax.security.auth.Subject s)
		{
			if(!global::javax.rmi.CORBA.Util.isLocal(this))
			{
				global::org.omg.CORBA_2_3.portable.InputStream inputStream = null;
				try
				{
					try
					{
						global::org.omg.CORBA_2_3.portable.OutputStream outputStream = (global::org.omg.CORBA_2_3.portable.OutputStream)_request("getAttributes", true);
						outputStream.write_value(global::java.io.Serializable.Cast(on), km ?? (km = kt("javax.management.ObjectName")));
						// The name array goes through cast_array and is written with the
						// String-array descriptor, so it travels as a single value.
						outputStream.write_value(cast_array(strarr), jr ?? (jr = kt("[Ljava.lang.String;")));
						outputStream.write_value(global::java.io.Serializable.Cast(s), kq ?? (kq = kt("javax.security.auth.Subject")));
						inputStream = (global::org.omg.CORBA_2_3.portable.InputStream)_invoke(outputStream);
						// Unlike getAttribute, the reply is read as a typed value and cast to
						// AttributeList.
						return (global::javax.management.AttributeList)inputStream.read_value(ka ?? (ka = kt("javax.management.AttributeList"))).ToObject();
					}
					catch(global::org.omg.CORBA.portable.ApplicationException _exception)
					{
						inputStream = (global::org.omg.CORBA_2_3.portable.InputStream)_exception.getInputStream();
						string _id = inputStream.read_string();
						if(_id == "IDL:java/io/IOEx:1.0")
						{
							throw (global::java.io.IOException)inputStream.read_value(jv ?? (jv = kt("java.io.IOException"))).ToObject();
						}
						if(_id == "IDL:javax/management/InstanceNotFoundEx:1.0")
						{
							throw (global::javax.management.InstanceNotFoundException)inputStream.read_value(kd ?? (kd = kt("javax.management.InstanceNotFoundException"))).ToObject();
						}
						if(_id == "IDL:javax/management/ReflectionEx:1.0")
						{
							throw (global::javax.management.ReflectionException)inputStream.read_value(kn ?? (kn = kt("javax.management.ReflectionException"))).ToObject();
						}
						// Ids that only getAttribute recognises, such as the AttributeNotFound or
						// MBean ones, are not listed here, so they also surface as
						// UnexpectedException.
						throw new global::java.rmi.UnexpectedException(_id);
					}
					catch(global::org.omg.CORBA.portable.RemarshalException)
					{
						// Resends by restarting the whole call, as in getAttribute.
						return getAttributes(on, strarr, s);
					}
					finally
					{
						_releaseReply(inputStream);
					}
				}
				catch(global::org.omg.CORBA.SystemException ex_dispatch)
				{
					throw global::javax.rmi.CORBA.Util.mapSystemException(ex_dispatch);
				}
			}
			global::org.omg.CORBA.portable.ServantObject _so = _servant_preinvoke("getAttributes", kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection")));
			if(_so == null)
			{
				// With no servant available, the call restarts and the locality check is made
				// again.
				return getAttributes(on, strarr, s);
			}
			try
			{
				// The array is copied along with the other arguments, so the servant works on its
				// own array and cannot change the caller's.
				object[] _args = global::javax.rmi.CORBA.Util.copyObjects(new object[] { on, strarr, s }, _orb());
				global::javax.management.ObjectName onCopy = (global::javax.management.ObjectName)_args[0];
				string[] strarrCopy = (string[])_args[1];
				global::javax.security.auth.Subject sCopy = (global::javax.security.auth.Subject)_args[2];
				global::javax.management.AttributeList __return = ((global::javax.management.remote.rmi.RMIConnection)_so.servant).getAttributes(onCopy, strarrCopy, sCopy);
				return (global::javax.management.AttributeList)global::javax.rmi.CORBA.Util.copyObject(__return, _orb());
			}
			catch(global::System.Exception ex)
			{
				// Only IOException, InstanceNotFoundException and ReflectionException are rethrown
				// as themselves; every other type is wrapped.
				global::System.Exception __sexx = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(ex, _orb());
				if(__sexx is global::java.io.IOException)
					throw (global::java.io.IOException)__sexx;
				else if(__sexx is global::javax.management.InstanceNotFoundException)
					throw (global::javax.management.InstanceNotFoundException)__sexx;
				else if(__sexx is global::javax.management.ReflectionException)
					throw (global::javax.management.ReflectionException)__sexx;
				else
					throw global::javax.rmi.CORBA.Util.wrapException(__sexx);
			}
			finally
			{
				// Hands the servant back on every exit from the direct call.
				_servant_postinvoke(_so);
			}
		}
	}
}
