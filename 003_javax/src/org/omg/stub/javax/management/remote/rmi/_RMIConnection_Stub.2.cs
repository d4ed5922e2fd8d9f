/*
 * Stub method for the remote createMBean call, with one path for a remote object and one for a
 * servant in the same process. For a remote object, the six arguments are marshalled into a
 * request, the reply is read back as the result, and a user exception's repository id picks which
 * declared exception to rethrow. For a local servant, the arguments are copied and the servant is
 * called directly, then the result or exception is copied back. Both paths release what they
 * acquire in finally blocks.
 */
namespace org.omg.stub.javax.management.remote.rmi
{
	public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection, global::System.IDisposable
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"java.io.IOException", "javax.management.InstanceAlreadyExistsException", "javax.management.InstanceNotFoundException", "javax.management.MBeanException", "javax.management.MBeanRegistrationException", "javax.management.NotCompliantMBeanException", "javax.management.ReflectionException"})]
		public virtual global::javax.management.ObjectInstance createMBean(string str, global::javax.management.ObjectName on1, global::javax.management.ObjectName on2, global::java.rmi.MarshalledObject mo, string[] strarr, global::javax.security.auth.Subject s)
		{
			// The remote branch always returns or throws, so execution only reaches the
			// local-servant code below when Util.isLocal reports a local target.
			if (!global::javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					// Starts as null so the finally block can release the reply even when the call
					// fails before any reply stream exists.
					global::org.omg.CORBA_2_3.portable.InputStream input = null;
					try
					{
						try
						{
							// The operation name encodes the full parameter signature and must
							// match the server's name exactly; true asks for a reply.
							global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)this._request("createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject", true);
							// Arguments are written in declaration order, which is the order the
							// receiving side reads them.
							output.write_value(global::java.io.Serializable.Cast(str), my ?? (my = nx("java.lang.String")));
							output.write_value(global::java.io.Serializable.Cast(on1), np ?? (np = nx("javax.management.ObjectName")));
							output.write_value(global::java.io.Serializable.Cast(on2), np ?? (np = nx("javax.management.ObjectName")));
							output.write_value(global::java.io.Serializable.Cast(mo), mz ?? (mz = nx("java.rmi.MarshalledObject")));
							output.write_value(cast_array(strarr), ms ?? (ms = nx("[Ljava.lang.String;")));
							output.write_value(global::java.io.Serializable.Cast(s), nu ?? (nu = nx("javax.security.auth.Subject")));
							// A normal reply yields a stream holding the return value; a declared
							// user exception arrives as an ApplicationException instead.
							input = (global::org.omg.CORBA_2_3.portable.InputStream)this._invoke(output);
							return (global::javax.management.ObjectInstance)input.read_value(no ?? (no = nx("javax.management.ObjectInstance"))).ToObject();
						}
						catch (global::org.omg.CORBA.portable.ApplicationException appEx)
						{
							// The exception reply stream begins with the repository id string,
							// followed by the marshalled exception value.
							input = (global::org.omg.CORBA_2_3.portable.InputStream)appEx.getInputStream();
							string id = input.read_string();
							// Each repository id is matched to one declared exception type, which
							// is then read from the stream with its own class.
							if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
							{
								throw (global::java.io.IOException)input.read_value(mw ?? (mw = nx("java.io.IOException"))).ToObject();
							}
							if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceAlreadyExistsEx:1.0"))
							{
								throw (global::javax.management.InstanceAlreadyExistsException)input.read_value(nd ?? (nd = nx("javax.management.InstanceAlreadyExistsException"))).ToObject();
							}
							if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
							{
								throw (global::javax.management.InstanceNotFoundException)input.read_value(ne ?? (ne = nx("javax.management.InstanceNotFoundException"))).ToObject();
							}
							if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/MBeanEx:1.0"))
							{
								throw (global::javax.management.MBeanException)input.read_value(nj ?? (nj = nx("javax.management.MBeanException"))).ToObject();
							}
							if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/MBeanRegistrationEx:1.0"))
							{
								throw (global::javax.management.MBeanRegistrationException)input.read_value(nm ?? (nm = nx("javax.management.MBeanRegistrationException"))).ToObject();
							}
							if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/NotCompliantMBeanEx:1.0"))
							{
								throw (global::javax.management.NotCompliantMBeanException)input.read_value(nn ?? (nn = nx("javax.management.NotCompliantMBeanException"))).ToObject();
							}
							if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/ReflectionEx:1.0"))
							{
								throw (global::javax.management.ReflectionException)input.read_value(nq ?? (nq = nx("javax.management.ReflectionException"))).ToObject();
							}
							// An id that matches none of the declared exceptions becomes an
							// UnexpectedException carrying that id.
							throw new global::java.rmi.UnexpectedException(id);
						}
						catch (global::org.omg.CORBA.portable.RemarshalException)
						{
							// A RemarshalException means the request must be sent again, so the
							// whole call is repeated with the original arguments.
							return createMBean(str, on1, on2, mo, strarr, s);
						}
					}
					finally
					{
						// Runs on every exit from the remote path, including retries and thrown
						// exceptions, so each reply stream is handed back.
						this._releaseReply(input);
					}
				}
				catch (global::org.omg.CORBA.SystemException sysEx)
				{
					// CORBA system exceptions are translated through Util.mapSystemException, and
					// its result is thrown to the caller.
					throw global::javax.rmi.CORBA.Util.mapSystemException(sysEx);
				}
			}
			// Asks the ORB for a servant in the same process that supports the RMIConnection
			// interface.
			global::org.omg.CORBA.portable.ServantObject so = this._servant_preinvoke("createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject", nt ?? (nt = nx("javax.management.remote.rmi.RMIConnection")));
			if (so == null)
			{
				// A null servant means the local shortcut is unavailable, so the call starts over
				// and the isLocal check runs again.
				return createMBean(str, on1, on2, mo, strarr, s);
			}
			try
			{
				try
				{
					// All six arguments are copied in one call, so the servant never receives the
					// caller's own objects.
					object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[] {str, on1, on2, mo, strarr, s}, this._orb());
					string str_0 = (string)copies[0];
					global::javax.management.ObjectName on1_0 = (global::javax.management.ObjectName)copies[1];
					global::javax.management.ObjectName on2_0 = (global::javax.management.ObjectName)copies[2];
					global::java.rmi.MarshalledObject mo_0 = (global::java.rmi.MarshalledObject)copies[3];
					string[] strarr_0 = (string[])copies[4];
					global::javax.security.auth.Subject s_0 = (global::javax.security.auth.Subject)copies[5];
					global::javax.management.ObjectInstance result = ((global::javax.management.remote.rmi.RMIConnection)so.servant).createMBean(str_0, on1_0, on2_0, mo_0, strarr_0, s_0);
					// The result is also copied before returning, so the caller does not share the
					// servant's object.
					return (global::javax.management.ObjectInstance)global::javax.rmi.CORBA.Util.copyObject(result, this._orb());
				}
				catch (global::System.Exception ex)
				{
					// The thrown exception is copied as well, then checked against each declared
					// type so it keeps its checked type when rethrown.
					global::System.Exception exCopy = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(ex, this._orb());
					if (exCopy is global::java.io.IOException)
					{
						throw (global::java.io.IOException)exCopy;
					}
					if (exCopy is global::javax.management.InstanceAlreadyExistsException)
					{
						throw (global::javax.management.InstanceAlreadyExistsException)exCopy;
					}
					if (exCopy is global::javax.management.InstanceNotFoundException)
					{
						throw (global::javax.management.InstanceNotFoundException)exCopy;
					}
					if (exCopy is global::javax.management.MBeanException)
					{
						throw (global::javax.management.MBeanException)exCopy;
					}
					if (exCopy is global::javax.management.MBeanRegistrationException)
					{
						throw (global::javax.management.MBeanRegistrationException)exCopy;
					}
					if (exCopy is global::javax.management.NotCompliantMBeanException)
					{
						throw (global::javax.management.NotCompliantMBeanException)exCopy;
					}
					if (exCopy is global::javax.management.ReflectionException)
					{
						throw (global::javax.management.ReflectionException)exCopy;
					}
					// Any exception outside the declared list is passed to Util.wrapException, and
					// its result is thrown.
					throw global::javax.rmi.CORBA.Util.wrapException(exCopy);
				}
			}
			finally
			{
				// Pairs every successful _servant_preinvoke with a postinvoke, whether the servant
				// call returned or threw.
				this._servant_postinvoke(so);
			}
		}
	}
}
