/*
 * Client-side RMI-IIOP stub methods that ask a JMX connection object whether an MBean name is
 * registered, and whether it is an instance of a given class, returning the boolean answer. Each
 * method first checks whether the target object lives in this ORB's process. If it does not,
 * arguments are marshalled into a request, the reply's boolean is read, and declared exceptions
 * are rebuilt from the reply by their repository id. If it does, the servant is fetched directly,
 * arguments and any thrown exception are copied through the ORB, and the servant is released
 * afterward. Fields such as np and nu are filled on first use and shared by both methods.
 */
namespace org.omg.stub.javax.management.remote.rmi
{
	public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection, global::System.IDisposable
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException", "javax.management.InstanceNotFoundException" })]
		public virtual bool isInstanceOf(global::javax.management.ObjectName on, string str, global::javax.security.auth.Subject s)
		{
			// Util.isLocal picks the path: a false result sends the call over the wire, while a
			// local object skips marshalling and is handled below.
			if (!global::javax.rmi.CORBA.Util.isLocal((global::javax.rmi.CORBA.Stub)this))
			{
				try
				{
					// Declared outside the inner try so the finally block can release whichever
					// reply stream was obtained; it stays null if the request fails before any
					// reply arrives.
					global::org.omg.CORBA_2_3.portable.InputStream input = null;
					try
					{
						// Passing true to _request asks for a reply, which is needed because the
						// boolean result must be read back.
						global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)((global::org.omg.CORBA.portable.ObjectImpl)this)._request("isInstanceOf", true);
						global::java.io.Serializable value;
						value.__n419d09ce27d40ccf8a2fb2a7 = on;
						// Arguments are written in the order of the Java signature (name, class
						// name, subject), and the server decodes them in that same order, so
						// reordering breaks the call. Each ?? fills its field on the first call
						// and reuses it afterward.
						output.write_value(value, np ?? (np = nx("javax.management.ObjectName")));
						value.__n419d09ce27d40ccf8a2fb2a7 = str;
						output.write_value(value, my ?? (my = nx("java.lang.String")));
						value.__n419d09ce27d40ccf8a2fb2a7 = s;
						output.write_value(value, nu ?? (nu = nx("javax.security.auth.Subject")));
						input = (global::org.omg.CORBA_2_3.portable.InputStream)((global::org.omg.CORBA.portable.ObjectImpl)this)._invoke(output);
						return ((global::org.omg.CORBA.portable.InputStream)input).read_boolean();
					}
					catch (global::org.omg.CORBA.portable.ApplicationException ex)
					{
						// An ApplicationException carries a user exception: its stream starts with
						// the repository id string, followed by the exception value.
						input = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						string id = ((global::org.omg.CORBA.portable.InputStream)input).read_string();
						// Repository ids shorten a trailing Exception in the Java name to Ex, so
						// this id stands for java.io.IOException.
						if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
						{
							global::java.io.Serializable received = input.read_value(mw ?? (mw = nx("java.io.IOException")));
							throw (global::java.io.IOException)received.__n419d09ce27d40ccf8a2fb2a7;
						}
						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
						{
							global::java.io.Serializable received = input.read_value(ne ?? (ne = nx("javax.management.InstanceNotFoundException")));
							throw (global::javax.management.InstanceNotFoundException)received.__n419d09ce27d40ccf8a2fb2a7;
						}
						global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
						// An id that matches neither declared exception is reported as an
						// UnexpectedException carrying that id.
						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// RemarshalException means the request must be sent again, so the whole
						// call restarts from the top, including the locality check.
						return isInstanceOf(on, str, s);
					}
					finally
					{
						((global::org.omg.CORBA.portable.ObjectImpl)this)._releaseReply(input);
					}
				}
				catch (global::org.omg.CORBA.SystemException ex)
				{
					// Util.mapSystemException turns CORBA system exceptions into the matching
					// java.rmi exception type.
					throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			// The local path asks the ORB for the servant, checked against the RMIConnection
			// interface type.
			global::org.omg.CORBA.portable.ServantObject servantObject = ((global::org.omg.CORBA.portable.ObjectImpl)this)._servant_preinvoke("isInstanceOf", nt ?? (nt = nx("javax.management.remote.rmi.RMIConnection")));
			if (servantObject == null)
			{
				// A null servant means a local call cannot be made now. Calling again re-runs the
				// isLocal check, which may then take the remote path.
				return isInstanceOf(on, str, s);
			}
			try
			{
				// Copying through the ORB keeps pass-by-value behaviour, so the servant cannot
				// alter the caller's objects. The copies come back in array order, which is why
				// fixed indexes are used below.
				object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[] { on, str, s }, ((global::org.omg.CORBA.portable.ObjectImpl)this)._orb());
				global::javax.management.ObjectName onCopy = (global::javax.management.ObjectName)copies[0];
				string strCopy = (string)copies[1];
				global::javax.security.auth.Subject sCopy = (global::javax.security.auth.Subject)copies[2];
				return ((global::javax.management.remote.rmi.RMIConnection)servantObject.servant).isInstanceOf(onCopy, strCopy, sCopy);
			}
			catch (global::System.Exception ex)
			{
				global::System.Exception mapped = global::java.lang.Throwable.__n1155f79c154aa72c957409fa(ex, true);
				// The exception is copied as well, so the caller receives a copy, as a remote call
				// would deliver, rather than the servant's own object.
				global::System.Exception copy = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(mapped, ((global::org.omg.CORBA.portable.ObjectImpl)this)._orb());
				if (copy is global::java.io.IOException)
				{
					throw (global::java.io.IOException)copy;
				}
				if (copy is global::javax.management.InstanceNotFoundException)
				{
					throw (global::javax.management.InstanceNotFoundException)copy;
				}
				// Exceptions the method does not declare are passed to Util.wrapException, and its
				// result is thrown.
				throw global::javax.rmi.CORBA.Util.wrapException(copy);
			}
			finally
			{
				((global::org.omg.CORBA.portable.ObjectImpl)this)._servant_postinvoke(servantObject);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		public virtual bool isRegistered(global::javax.management.ObjectName on, global::javax.security.auth.Subject s)
		{
			// Follows the same two paths as isInstanceOf, with two arguments and a single declared
			// exception.
			if (!global::javax.rmi.CORBA.Util.isLocal((global::javax.rmi.CORBA.Stub)this))
			{
				try
				{
					global::org.omg.CORBA_2_3.portable.InputStream input = null;
					try
					{
						global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)((global::org.omg.CORBA.portable.ObjectImpl)this)._request("isRegistered", true);
						global::java.io.Serializable value;
						value.__n419d09ce27d40ccf8a2fb2a7 = on;
						// The name is written before the subject, matching the order the server
						// decodes.
						output.write_value(value, np ?? (np = nx("javax.management.ObjectName")));
						value.__n419d09ce27d40ccf8a2fb2a7 = s;
						output.write_value(value, nu ?? (nu = nx("javax.security.auth.Subject")));
						input = (global::org.omg.CORBA_2_3.portable.InputStream)((global::org.omg.CORBA.portable.ObjectImpl)this)._invoke(output);
						return ((global::org.omg.CORBA.portable.InputStream)input).read_boolean();
					}
					catch (global::org.omg.CORBA.portable.ApplicationException ex)
					{
						input = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						string id = ((global::org.omg.CORBA.portable.InputStream)input).read_string();
						// Only IOException is declared here, so any other repository id, including
						// InstanceNotFoundException's, ends in the UnexpectedException below.
						if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
						{
							global::java.io.Serializable received = input.read_value(mw ?? (mw = nx("java.io.IOException")));
							throw (global::java.io.IOException)received.__n419d09ce27d40ccf8a2fb2a7;
						}
						global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// Restarts the whole call after a remarshal request, so the locality check
						// runs again.
						return isRegistered(on, s);
					}
					finally
					{
						((global::org.omg.CORBA.portable.ObjectImpl)this)._releaseReply(input);
					}
				}
				catch (global::org.omg.CORBA.SystemException ex)
				{
					throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			global::org.omg.CORBA.portable.ServantObject servantObject = ((global::org.omg.CORBA.portable.ObjectImpl)this)._servant_preinvoke("isRegistered", nt ?? (nt = nx("javax.management.remote.rmi.RMIConnection")));
			if (servantObject == null)
			{
				return isRegistered(on, s);
			}
			try
			{
				// The copies follow the array order, so copies[0] is the name and copies[1] is the
				// subject.
				object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[] { on, s }, ((global::org.omg.CORBA.portable.ObjectImpl)this)._orb());
				global::javax.management.ObjectName onCopy = (global::javax.management.ObjectName)copies[0];
				global::javax.security.auth.Subject sCopy = (global::javax.security.auth.Subject)copies[1];
				return ((global::javax.management.remote.rmi.RMIConnection)servantObject.servant).isRegistered(onCopy, sCopy);
			}
			catch (global::System.Exception ex)
			{
				global::System.Exception mapped = global::java.lang.Throwable.__n1155f79c154aa72c957409fa(ex, true);
				global::System.Exception copy = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(mapped, ((global::org.omg.CORBA.portable.ObjectImpl)this)._orb());
				// Only IOException is rethrown as it is; every other copied exception goes through
				// Util.wrapException.
				if (copy is global::java.io.IOException)
				{
					throw (global::java.io.IOException)copy;
				}
				throw global::javax.rmi.CORBA.Util.wrapException(copy);
			}
			finally
			{
				((global::org.omg.CORBA.portable.ObjectImpl)this)._servant_postinvoke(servantObject);
			}
		}
	}
}
