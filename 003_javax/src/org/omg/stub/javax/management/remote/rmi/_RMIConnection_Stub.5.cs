/*
 * Two calls of an RMI-IIOP stub for an MBean server connection, each running on one of two paths.
 * When the target is not in this process, the method writes its arguments into a CORBA request,
 * invokes it, and reads back either the result or one of the exceptions the method declares. When
 * the target is local, it calls the servant directly, copying the arguments, the result and any
 * exception so callers keep by-value semantics. A remarshal or an unavailable servant makes the
 * method call itself again, and CORBA system failures are turned into RMI exceptions.
 */
namespace org.omg.stub.javax.management.remote.rmi {
	public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection, global::System.IDisposable {
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		public virtual global::java.lang.Integer getMBeanCount(global::javax.security.auth.Subject s) {
			// isLocal is false when the stub refers to an object in another ORB process, so the
			// request has to be marshalled over the wire.
			if (!global::javax.rmi.CORBA.Util.isLocal(this)) {
				try {
					// Declared outside the inner try so the finally block can release whichever
					// reply stream was obtained; it stays null if the call failed before any reply
					// arrived.
					global::org.omg.CORBA_2_3.portable.InputStream input = null;
					try {
						// Passing true requests a response, so _invoke waits for the server's
						// reply or exception.
						global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)_request("getMBeanCount", true);
						// The Subject travels as a serialized value, so the server works on its
						// own copy.
						output.write_value(global::java.io.Serializable.Cast(s), nu ?? (nu = nx("javax.security.auth.Subject")));
						input = (global::org.omg.CORBA_2_3.portable.InputStream)_invoke(output);
						return (global::java.lang.Integer)input.read_value(mx ?? (mx = nx("java.lang.Integer"))).ToObject();
					} catch (global::org.omg.CORBA.portable.ApplicationException ex) {
						// An ApplicationException means the server threw a checked exception; its
						// stream holds the repository ID string first, then the exception value.
						input = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						string id = input.read_string();
						if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0")) {
							throw (global::java.io.IOException)input.read_value(mw ?? (mw = nx("java.io.IOException"))).ToObject();
						}
						// A repository ID that the method does not declare cannot be rethrown as
						// its own type, so the ID is reported inside an UnexpectedException.
						throw new global::java.rmi.UnexpectedException(id);
					} catch (global::org.omg.CORBA.portable.RemarshalException) {
						// A remarshal asks for the request to be sent again; the recursive call
						// restarts from the isLocal check and sets no retry limit.
						return getMBeanCount(s);
					} finally {
						_releaseReply(input);
					}
				} catch (global::org.omg.CORBA.SystemException ex) {
					// Runtime CORBA failures such as communication errors are converted to the
					// matching RMI exception types.
					throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			// A null result means the local servant cannot be used for this call, so calling the
			// method again takes the path chosen on that attempt.
			global::org.omg.CORBA.portable.ServantObject so = _servant_preinvoke("getMBeanCount", nt ?? (nt = nx("javax.management.remote.rmi.RMIConnection")));
			if (so == null) {
				return getMBeanCount(s);
			}
			try {
				// The servant receives a copy, so it cannot change the caller's Subject, and the
				// caller likewise gets a copy of the result.
				global::javax.security.auth.Subject sCopy = (global::javax.security.auth.Subject)global::javax.rmi.CORBA.Util.copyObject(s, _orb());
				global::java.lang.Integer mBeanCount = ((global::javax.management.remote.rmi.RMIConnection)so.servant).getMBeanCount(sCopy);
				return (global::java.lang.Integer)global::javax.rmi.CORBA.Util.copyObject(mBeanCount, _orb());
			} catch (global::System.Exception ex) {
				// The .NET exception is first mapped to its Java form and then copied, so the
				// checks below see Java types; any type the method does not declare is wrapped.
				global::System.Exception exCopy = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(ex), _orb());
				if (exCopy is global::java.io.IOException) {
					throw (global::java.io.IOException)exCopy;
				}
				throw global::javax.rmi.CORBA.Util.wrapException(exCopy);
			} finally {
				// Pairs with the successful _servant_preinvoke above and runs whether the servant
				// returned or threw.
				_servant_postinvoke(so);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.IntrospectionException", "javax.management.ReflectionException" })]
		public virtual global::javax.management.MBeanInfo getMBeanInfo(global::javax.management.ObjectName on, global::javax.security.auth.Subject s) {
			if (!global::javax.rmi.CORBA.Util.isLocal(this)) {
				try {
					global::org.omg.CORBA_2_3.portable.InputStream input = null;
					try {
						global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)_request("getMBeanInfo", true);
						// The ObjectName is written before the Subject, in the order the server
						// reads the parameters.
						output.write_value(global::java.io.Serializable.Cast(on), np ?? (np = nx("javax.management.ObjectName")));
						output.write_value(global::java.io.Serializable.Cast(s), nu ?? (nu = nx("javax.security.auth.Subject")));
						input = (global::org.omg.CORBA_2_3.portable.InputStream)_invoke(output);
						return (global::javax.management.MBeanInfo)input.read_value(nk ?? (nk = nx("javax.management.MBeanInfo"))).ToObject();
					} catch (global::org.omg.CORBA.portable.ApplicationException ex) {
						input = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						string id = input.read_string();
						if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0")) {
							throw (global::java.io.IOException)input.read_value(mw ?? (mw = nx("java.io.IOException"))).ToObject();
						}
						// Each declared exception has its own repository ID, and an ID is checked
						// only after the earlier ones failed to match.
						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0")) {
							throw (global::javax.management.InstanceNotFoundException)input.read_value(ne ?? (ne = nx("javax.management.InstanceNotFoundException"))).ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/IntrospectionEx:1.0")) {
							throw (global::javax.management.IntrospectionException)input.read_value(ng ?? (ng = nx("javax.management.IntrospectionException"))).ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/ReflectionEx:1.0")) {
							throw (global::javax.management.ReflectionException)input.read_value(nq ?? (nq = nx("javax.management.ReflectionException"))).ToObject();
						}
						throw new global::java.rmi.UnexpectedException(id);
					} catch (global::org.omg.CORBA.portable.RemarshalException) {
						return getMBeanInfo(on, s);
					} finally {
						_releaseReply(input);
					}
				} catch (global::org.omg.CORBA.SystemException ex) {
					throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			global::org.omg.CORBA.portable.ServantObject so = _servant_preinvoke("getMBeanInfo", nt ?? (nt = nx("javax.management.remote.rmi.RMIConnection")));
			if (so == null) {
				return getMBeanInfo(on, s);
			}
			try {
				// Both arguments are copied in one call, so the copies keep any object sharing
				// between them.
				object[] array = global::javax.rmi.CORBA.Util.copyObjects(new object[2] {
					on,
					s
				}, _orb());
				global::javax.management.ObjectName onCopy = (global::javax.management.ObjectName)array[0];
				global::javax.security.auth.Subject sCopy = (global::javax.security.auth.Subject)array[1];
				global::javax.management.MBeanInfo mBeanInfo = ((global::javax.management.remote.rmi.RMIConnection)so.servant).getMBeanInfo(onCopy, sCopy);
				return (global::javax.management.MBeanInfo)global::javax.rmi.CORBA.Util.copyObject(mBeanInfo, _orb());
			} catch (global::System.Exception ex) {
				global::System.Exception exCopy = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(ex), _orb());
				// Declared exceptions are rethrown unchanged, and anything else, such as a runtime
				// exception, goes through wrapException.
				if (exCopy is global::java.io.IOException) {
					throw (global::java.io.IOException)exCopy;
				}
				if (exCopy is global::javax.management.InstanceNotFoundException) {
					throw (global::javax.management.InstanceNotFoundException)exCopy;
				}
				if (exCopy is global::javax.management.IntrospectionException) {
					throw (global::javax.management.IntrospectionException)exCopy;
				}
				if (exCopy is global::javax.management.ReflectionException) {
					throw (global::javax.management.ReflectionException)exCopy;
				}
				throw global::javax.rmi.CORBA.Util.wrapException(exCopy);
			} finally {
				_servant_postinvoke(so);
			}
		}
	}
}
