/*
 * Carries out two remote-management operations, creating an MBean and fetching notifications, on a
 * stub that picks a route on each call. If the target is not in this process, the arguments are
 * written into a CORBA request in a fixed order and the reply value is read back. A failure reply
 * is turned back into one of the method's declared Java exceptions by its repository id. If the
 * target is in this process, the servant is called directly between a paired `_servant_preinvoke`
 * and `_servant_postinvoke`. On that path, objects crossing the call are copied through the ORB.
 */
namespace javax.management.remote.rmi
{
	public partial class _RMIConnection_Stub : javax.rmi.CORBA.Stub, java.io.Closeable, java.rmi.Remote, RMIConnection, System.IDisposable
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{
            "java.io.IOException", 
            "javax.management.InstanceAlreadyExistsException", 
            "javax.management.MBeanException", 
            "javax.management.MBeanRegistrationException", 
            "javax.management.NotCompliantMBeanException", 
            "javax.management.ReflectionException"})]
		public virtual javax.management.ObjectInstance createMBean(string str, javax.management.ObjectName on, javax.security.auth.Subject s)
		{
			// `isLocal` is false when the target lives outside this process, so only then does the
			// call go over the wire.
			if (!javax.rmi.CORBA.Util.isLocal(this))
			{
				// Declared outside the inner try so the `finally` can release whichever reply
				// stream was obtained, or null if none was.
				org.omg.CORBA_2_3.portable.InputStream input = null;
				try
				{
					try
					{
						// The server dispatches on this exact operation string, which includes the
						// parameter types, so it must match the server's name; `true` asks for a
						// reply.
						org.omg.CORBA_2_3.portable.OutputStream output = (org.omg.CORBA_2_3.portable.OutputStream)_request("createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_security_auth_Subject", true);
						// Arguments are written in declaration order (String, ObjectName,
						// Subject), and the server reads them back in that same order.
						output.write_value(java.io.Serializable.Cast(str), jx ?? (jx = kt("java.lang.String")));
						output.write_value(java.io.Serializable.Cast(on), km ?? (km = kt("javax.management.ObjectName")));
						output.write_value(java.io.Serializable.Cast(s), kq ?? (kq = kt("javax.security.auth.Subject")));
						input = (org.omg.CORBA_2_3.portable.InputStream)_invoke(output);
						// The reply holds a single value, which is converted with `ToObject` and
						// cast to the declared return type.
						return (javax.management.ObjectInstance)input.read_value(kl ?? (kl = kt("javax.management.ObjectInstance"))).ToObject();
					}
					catch (org.omg.CORBA.portable.ApplicationException ex)
					{
						// The stream of a failure reply starts with the repository id string of
						// the thrown exception, followed by the exception value itself.
						input = (org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						string id = input.read_string();
						if (id == "IDL:java/io/IOEx:1.0")
						{
							throw (java.io.IOException)input.read_value(jv ?? (jv = kt("java.io.IOException"))).ToObject();
						}
						if (id == "IDL:javax/management/InstanceAlreadyExistsEx:1.0")
						{
							throw (javax.management.InstanceAlreadyExistsException)input.read_value(kc ?? (kc = kt("javax.management.InstanceAlreadyExistsException"))).ToObject();
						}
						if (id == "IDL:javax/management/MBeanEx:1.0")
						{
							throw (javax.management.MBeanException)input.read_value(kh ?? (kh = kt("javax.management.MBeanException"))).ToObject();
						}
						if (id == "IDL:javax/management/MBeanRegistrationEx:1.0")
						{
							throw (javax.management.MBeanRegistrationException)input.read_value(kj ?? (kj = kt("javax.management.MBeanRegistrationException"))).ToObject();
						}
						if (id == "IDL:javax/management/NotCompliantMBeanEx:1.0")
						{
							throw (javax.management.NotCompliantMBeanException)input.read_value(kk ?? (kk = kt("javax.management.NotCompliantMBeanException"))).ToObject();
						}
						if (id == "IDL:javax/management/ReflectionEx:1.0")
						{
							throw (javax.management.ReflectionException)input.read_value(kn ?? (kn = kt("javax.management.ReflectionException"))).ToObject();
						}
						// Any id that matches none of the declared exceptions is reported as
						// `UnexpectedException` carrying that id.
						throw new java.rmi.UnexpectedException(id);
					}
					catch (org.omg.CORBA.portable.RemarshalException)
					{
						// A remarshal signal means the request must be built and sent again, so
						// the whole method is re-entered from the top.
						return createMBean(str, on, s);
					}
					finally
					{
						// Runs on every exit, so the reply stream is released whether the call
						// returned, threw or is being retried.
						_releaseReply(input);
					}
				}
				catch (org.omg.CORBA.SystemException ex)
				{
					// Wrapping both inner blocks, this converts any CORBA system error into the
					// exception returned by `mapSystemException`, including errors raised while
					// reading a reply.
					throw javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			// Returns the colocated servant to call directly, or null when it cannot be used.
			org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke("createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_security_auth_Subject", kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection")));
			if (servantObject == null)
			{
				// With no usable servant, the method is re-entered and `isLocal` is checked again.
				return createMBean(str, on, s);
			}
			try
			{
				// The arguments are copied in a single call before the servant sees them, so the
				// servant does not act on the caller's own objects.
				object[] copies = javax.rmi.CORBA.Util.copyObjects(new object[] { str, on, s }, _orb());
				javax.management.ObjectInstance result = ((RMIConnection)servantObject.servant).createMBean((string)copies[0], (javax.management.ObjectName)copies[1], (javax.security.auth.Subject)copies[2]);
				return (javax.management.ObjectInstance)javax.rmi.CORBA.Util.copyObject(result, _orb());
			}
			catch (global::System.Exception ex)
			{
				// The exception is copied as well. Declared types are rethrown as they are, and
				// anything else goes through `wrapException`.
				global::System.Exception copy = (global::System.Exception)javax.rmi.CORBA.Util.copyObject(ex, _orb());
				if (copy is java.io.IOException
					|| copy is javax.management.InstanceAlreadyExistsException
					|| copy is javax.management.MBeanException
					|| copy is javax.management.MBeanRegistrationException
					|| copy is javax.management.NotCompliantMBeanException
					|| copy is javax.management.ReflectionException)
				{
					throw copy;
				}
				throw javax.rmi.CORBA.Util.wrapException(copy);
			}
			finally
			{
				// Pairs with `_servant_preinvoke` on every exit path.
				_servant_postinvoke(servantObject);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{
            "java.io.IOException"})]
		public virtual javax.management.remote.NotificationResult fetchNotifications(long l1, int i, long l2)
		{
			if (!javax.rmi.CORBA.Util.isLocal(this))
			{
				org.omg.CORBA_2_3.portable.InputStream input = null;
				try
				{
					try
					{
						// A plain output stream is enough here, since only primitives are written:
						// long long, long, long long for `l1`, `i`, `l2`.
						org.omg.CORBA.portable.OutputStream output = _request("fetchNotifications", true);
						output.write_longlong(l1);
						output.write_long(i);
						output.write_longlong(l2);
						input = (org.omg.CORBA_2_3.portable.InputStream)_invoke(output);
						return (javax.management.remote.NotificationResult)input.read_value(ko ?? (ko = kt("javax.management.remote.NotificationResult"))).ToObject();
					}
					catch (org.omg.CORBA.portable.ApplicationException ex)
					{
						input = (org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						string id = input.read_string();
						if (id == "IDL:java/io/IOEx:1.0")
						{
							throw (java.io.IOException)input.read_value(jv ?? (jv = kt("java.io.IOException"))).ToObject();
						}
						throw new java.rmi.UnexpectedException(id);
					}
					catch (org.omg.CORBA.portable.RemarshalException)
					{
						return fetchNotifications(l1, i, l2);
					}
					finally
					{
						_releaseReply(input);
					}
				}
				catch (org.omg.CORBA.SystemException ex)
				{
					throw javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke("fetchNotifications", kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection")));
			if (servantObject == null)
			{
				return fetchNotifications(l1, i, l2);
			}
			try
			{
				// The arguments are primitives passed by value, so only the result needs copying.
				javax.management.remote.NotificationResult result = ((RMIConnection)servantObject.servant).fetchNotifications(l1, i, l2);
				return (javax.management.remote.NotificationResult)javax.rmi.CORBA.Util.copyObject(result, _orb());
			}
			catch (global::System.Exception ex)
			{
				global::System.Exception copy = (global::System.Exception)javax.rmi.CORBA.Util.copyObject(ex, _orb());
				if (copy is java.io.IOException)
				{
					throw copy;
				}
				throw javax.rmi.CORBA.Util.wrapException(copy);
			}
			finally
			{
				_servant_postinvoke(servantObject);
			}
		}
	}
}
