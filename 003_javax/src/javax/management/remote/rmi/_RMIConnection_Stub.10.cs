/*
 * Client-side stub code for two overloads of removeNotificationListener on an RMIConnection. Each
 * call goes either over CORBA to a remote object or straight to a servant in the same ORB, and
 * each overload first asks Util.isLocal which path to take. The remote path writes the arguments
 * into a request stream, invokes it, and turns error replies back into the declared exception
 * types. The local path copies the arguments, calls the servant directly and copies any thrown
 * exception back. Both paths retry by calling the same overload again when the ORB asks for it,
 * and the type descriptor fields are set on first use and then reused.
 */
using System;
using java.io;

namespace javax.management.remote.rmi
{
	public partial class _RMIConnection_Stub: global::javax.rmi.CORBA.Stub, java.io.Closeable, java.rmi.Remote, javax.management.remote.rmi.RMIConnection, global::System.IDisposable
	{
		/// <summary>
		/// Sends name, listener, filter, handback and subject to the target's five-argument
		/// removeNotificationListener. IOException, InstanceNotFoundException and
		/// ListenerNotFoundException reach the caller as themselves; other failures come back
		/// mapped or wrapped.
		/// </summary>
		public virtual void removeNotificationListener(javax.management.ObjectName arg0, javax.management.ObjectName arg1, java.rmi.MarshalledObject arg2, java.rmi.MarshalledObject arg3, global::javax.security.auth.Subject arg4)
		{
			// A target that is not local to this ORB is reached by a marshalled request; otherwise
			// the else branch calls the servant in-process.
			if ((!global::javax.rmi.CORBA.Util.isLocal((global::javax.rmi.CORBA.Stub)this)))
			{
				try
				{
					// Stays null unless an error reply arrives, so the finally hands _releaseReply
					// either null or the reply stream that was read.
					global::org.omg.CORBA_2_3.portable.InputStream input = null;
					try
					{
						// The operation name spells out the parameter types so each overload maps
						// to its own operation; true requests a reply.
						global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)((global::org.omg.CORBA.portable.ObjectImpl)this)._request("removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__java_rmi_MarshalledObject__javax_security_auth_Subject", true);
						// The arguments must be written in the order the receiving side reads
						// them; reordering these lines would give the server the wrong values.
						// Both ObjectName arguments use the same descriptor field.
						output.write_value(global::java.io.Serializable.Cast(arg0), km ?? (km = kt("javax.management.ObjectName")));
						output.write_value(global::java.io.Serializable.Cast(arg1), km ?? (km = kt("javax.management.ObjectName")));
						output.write_value(global::java.io.Serializable.Cast(arg2), jy ?? (jy = kt("java.rmi.MarshalledObject")));
						output.write_value(global::java.io.Serializable.Cast(arg3), jy ?? (jy = kt("java.rmi.MarshalledObject")));
						output.write_value(global::java.io.Serializable.Cast(arg4), kq ?? (kq = kt("javax.security.auth.Subject")));
						((global::org.omg.CORBA.portable.ObjectImpl)this)._invoke((global::org.omg.CORBA.portable.OutputStream)output);
					}
					catch (global::org.omg.CORBA.portable.ApplicationException ex)
					{
						input = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						// An application error reply starts with the exception's repository id,
						// followed by the exception value. The id chooses which type to read and
						// throw.
						string id = ((global::org.omg.CORBA.portable.InputStream)input).read_string();
						if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
						{
							throw (java.io.IOException)input.read_value(jv ?? (jv = kt("java.io.IOException"))).ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
						{
							throw (javax.management.InstanceNotFoundException)input.read_value(kd ?? (kd = kt("javax.management.InstanceNotFoundException"))).ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/ListenerNotFoundEx:1.0"))
						{
							throw (javax.management.ListenerNotFoundException)input.read_value(kg ?? (kg = kt("javax.management.ListenerNotFoundException"))).ToObject();
						}
						// An id outside the three declared exceptions can't be thrown as a checked
						// type, so it is reported as UnexpectedException carrying the id.
						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// RemarshalException means the ORB wants the request sent again. The whole
						// method restarts, including the isLocal check.
						this.removeNotificationListener(arg0, arg1, arg2, arg3, arg4);
					}
					finally
					{
						((global::org.omg.CORBA.portable.ObjectImpl)this)._releaseReply((global::org.omg.CORBA.portable.InputStream)input);
					}
				}
				catch (global::org.omg.CORBA.SystemException ex)
				{
					// CORBA system exceptions are converted by mapSystemException into the RMI
					// exception the caller expects.
					throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			else
			{
				// _servant_preinvoke names the operation and the type the servant must have. A
				// null result means no usable local servant, so the call restarts and may then go
				// remote.
				global::org.omg.CORBA.portable.ServantObject servantObject = ((global::org.omg.CORBA.portable.ObjectImpl)this)._servant_preinvoke("removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__java_rmi_MarshalledObject__javax_security_auth_Subject", kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection")));
				if ((servantObject == null))
				{
					this.removeNotificationListener(arg0, arg1, arg2, arg3, arg4);
					return;
				}
				try
				{
					// Copying keeps pass-by-value behaviour, so the servant can't change the
					// caller's objects. Copying all arguments in one call keeps two arguments that
					// refer to the same object sharing one copy.
					object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[]{arg0, arg1, arg2, arg3, arg4}, ((global::org.omg.CORBA.portable.ObjectImpl)this)._orb());
					javax.management.ObjectName name = (javax.management.ObjectName)copies[0];
					javax.management.ObjectName listener = (javax.management.ObjectName)copies[1];
					java.rmi.MarshalledObject filter = (java.rmi.MarshalledObject)copies[2];
					java.rmi.MarshalledObject handback = (java.rmi.MarshalledObject)copies[3];
					javax.security.auth.Subject subject = (javax.security.auth.Subject)copies[4];
					((global::javax.management.remote.rmi.RMIConnection)servantObject.servant).removeNotificationListener(name, listener, filter, handback, subject);
				}
				catch (global::System.Exception ex)
				{
					// The exception is first mapped to its Java form and then copied, so the
					// caller gets its own instance rather than the servant's.
					global::System.Exception exCopy = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(ex), ((global::org.omg.CORBA.portable.ObjectImpl)this)._orb());
					// The three declared types are rethrown unchanged. Anything else goes through
					// wrapException, as the remote path does with unknown ids.
					if (exCopy is java.io.IOException)
						throw (java.io.IOException)exCopy;
					else if (exCopy is javax.management.InstanceNotFoundException)
						throw (javax.management.InstanceNotFoundException)exCopy;
					else if (exCopy is javax.management.ListenerNotFoundException)
						throw (javax.management.ListenerNotFoundException)exCopy;
					else
						throw global::javax.rmi.CORBA.Util.wrapException(exCopy);
				}
				finally
				{
					((global::org.omg.CORBA.portable.ObjectImpl)this)._servant_postinvoke(servantObject);
				}
			}
		}
		/// <summary>
		/// Three-argument overload that removes by name and listener for the subject, with no
		/// filter or handback. Apart from that it works just like the five-argument form.
		/// </summary>
		public virtual void removeNotificationListener(javax.management.ObjectName arg0, javax.management.ObjectName arg1, global::javax.security.auth.Subject arg2)
		{
			if ((!global::javax.rmi.CORBA.Util.isLocal((global::javax.rmi.CORBA.Stub)this)))
			{
				try
				{
					global::org.omg.CORBA_2_3.portable.InputStream input = null;
					try
					{
						// This operation name lists only three parameter types, which keeps it
						// distinct from the five-argument operation.
						global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)((global::org.omg.CORBA.portable.ObjectImpl)this)._request("removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject", true);
						output.write_value(global::java.io.Serializable.Cast(arg0), km ?? (km = kt("javax.management.ObjectName")));
						output.write_value(global::java.io.Serializable.Cast(arg1), km ?? (km = kt("javax.management.ObjectName")));
						// Only three values are written, in the same order as the parameters.
						output.write_value(global::java.io.Serializable.Cast(arg2), kq ?? (kq = kt("javax.security.auth.Subject")));
						((global::org.omg.CORBA.portable.ObjectImpl)this)._invoke((global::org.omg.CORBA.portable.OutputStream)output);
					}
					catch (global::org.omg.CORBA.portable.ApplicationException ex)
					{
						input = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						string id = ((global::org.omg.CORBA.portable.InputStream)input).read_string();
						if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
						{
							throw (java.io.IOException)input.read_value(jv ?? (jv = kt("java.io.IOException"))).ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
						{
							throw (javax.management.InstanceNotFoundException)input.read_value(kd ?? (kd = kt("javax.management.InstanceNotFoundException"))).ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/ListenerNotFoundEx:1.0"))
						{
							throw (javax.management.ListenerNotFoundException)input.read_value(kg ?? (kg = kt("javax.management.ListenerNotFoundException"))).ToObject();
						}
						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// Resends through this same three-argument overload, never the
						// five-argument one.
						this.removeNotificationListener(arg0, arg1, arg2);
					}
					finally
					{
						((global::org.omg.CORBA.portable.ObjectImpl)this)._releaseReply((global::org.omg.CORBA.portable.InputStream)input);
					}
				}
				catch (global::org.omg.CORBA.SystemException ex)
				{
					throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			else
			{
				global::org.omg.CORBA.portable.ServantObject servantObject = ((global::org.omg.CORBA.portable.ObjectImpl)this)._servant_preinvoke("removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject", kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection")));
				if ((servantObject == null))
				{
					// Restarts this overload when no local servant was returned.
					this.removeNotificationListener(arg0, arg1, arg2);
					return;
				}
				try
				{
					// The copies array is indexed to match the parameter order: name, listener,
					// subject.
					object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[]{arg0, arg1, arg2}, ((global::org.omg.CORBA.portable.ObjectImpl)this)._orb());
					javax.management.ObjectName name = (javax.management.ObjectName)copies[0];
					javax.management.ObjectName listener = (javax.management.ObjectName)copies[1];
					javax.security.auth.Subject subject = (javax.security.auth.Subject)copies[2];
					((global::javax.management.remote.rmi.RMIConnection)servantObject.servant).removeNotificationListener(name, listener, subject);
				}
				catch (global::System.Exception ex)
				{
					global::System.Exception exCopy = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(ex), ((global::org.omg.CORBA.portable.ObjectImpl)this)._orb());
					if (exCopy is java.io.IOException)
						throw (java.io.IOException)exCopy;
					else if (exCopy is javax.management.InstanceNotFoundException)
						throw (javax.management.InstanceNotFoundException)exCopy;
					else if (exCopy is javax.management.ListenerNotFoundException)
						throw (javax.management.ListenerNotFoundException)exCopy;
					else
						throw global::javax.rmi.CORBA.Util.wrapException(exCopy);
				}
				finally
				{
					((global::org.omg.CORBA.portable.ObjectImpl)this)._servant_postinvoke(servantObject);
				}
			}
		}
	}
}
