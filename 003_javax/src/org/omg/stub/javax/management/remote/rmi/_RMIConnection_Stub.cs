/*
 * Client-side stub for an RMIConnection that runs close and createMBean either over CORBA or
 * against a servant in the same process, depending on Util.isLocal. On the remote path, the stub
 * writes the operation name and arguments to a request and invokes it. For an
 * ApplicationException, it reads a repository id and turns it back into the matching declared
 * exception. A RemarshalException or a null colocated servant leads to a recursive call of the
 * same method. On the local path, arguments, results and exceptions are copied through the ORB,
 * and each _servant_preinvoke is paired with _servant_postinvoke in a finally block.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.omg.stub.javax.management.remote.rmi
{
	public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public virtual void close()
		{
			if (!global::javax.rmi.CORBA.Util.isLocal((global::javax.rmi.CORBA.Stub)this))
			{
				// _in stays null unless an application exception supplies a reply stream, so
				// _releaseReply in the finally block is often given null.
				global::org.omg.CORBA_2_3.portable.InputStream _in = null;
				try
				{
					try
					{
						// The true argument asks for a reply, so _invoke waits and a server-side
						// failure arrives as ApplicationException.
						global::org.omg.CORBA.portable.OutputStream _out = _request("close", true);
						_invoke(_out);
						return;
					}
					catch (global::org.omg.CORBA.portable.ApplicationException ex)
					{
						// The reply stream starts with a repository id string, and the exception's
						// value follows only when the id is recognised.
						_in = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						string text = _in.read_string();
						if (global::java.lang.String.instancehelper_equals(text, "IDL:java/io/IOEx:1.0"))
						{
							global::java.io.IOException result = (global::java.io.IOException)_in.read_value(mw ?? (mw = nx("java.io.IOException"))).ToObject();
							throw result;
						}
						// Any id other than the IOException one is not declared by close, so it
						// becomes an UnexpectedException whose message is the id.
						throw new global::java.rmi.UnexpectedException(text);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// The whole call is retried from the start, so isLocal is evaluated again
						// and the retry may take the local path.
						close();
						return;
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				catch (global::org.omg.CORBA.SystemException ex)
				{
					// Only CORBA SystemExceptions reach here; the IOException and
					// UnexpectedException thrown above pass through unchanged.
					throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			// Colocated path: the servant is fetched for this operation name and the RMIConnection
			// interface.
			string text3 = "close";
			global::java.lang.Class @class = nt ?? (nt = nx("javax.management.remote.rmi.RMIConnection"));
			global::org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke(text3, @class);
			if (servantObject == null)
			{
				// With no servant available, the method calls itself again, which re-checks
				// isLocal before choosing a path.
				close();
				return;
			}
			try
			{
				try
				{
					((global::javax.management.remote.rmi.RMIConnection)servantObject.servant).close();
				}
				catch (Exception ex)
				{
					// The exception is copied through the ORB so the caller gets its own instance;
					// an IOException is rethrown as declared, and anything else goes through
					// Util.wrapException.
					Exception copy = (Exception)global::javax.rmi.CORBA.Util.copyObject(ex, _orb());
					if (copy is global::java.io.IOException)
					{
						throw (global::java.io.IOException)copy;
					}
					throw global::javax.rmi.CORBA.Util.wrapException(copy);
				}
			}
			finally
			{
				// Runs on return and on throw alike, keeping every successful preinvoke matched by
				// a postinvoke.
				_servant_postinvoke(servantObject);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.io.IOException", 
			"javax.management.InstanceAlreadyExistsException", 
			"javax.management.MBeanException", 
			"javax.management.MBeanRegistrationException", 
			"javax.management.NotCompliantMBeanException", 
			"javax.management.ReflectionException"
		})]
		public virtual global::javax.management.ObjectInstance createMBean(string str, global::javax.management.ObjectName objectName, global::java.rmi.MarshalledObject marshalledObject, string[] strs, global::javax.security.auth.Subject subject)
		{
			if (!global::javax.rmi.CORBA.Util.isLocal((global::javax.rmi.CORBA.Stub)this))
			{
				global::org.omg.CORBA_2_3.portable.InputStream inputStream = null;
				try
				{
					try
					{
						// The operation name spells out each parameter type, so it selects this
						// five-argument form of createMBean.
						global::org.omg.CORBA_2_3.portable.OutputStream outputStream = (global::org.omg.CORBA_2_3.portable.OutputStream)_request("createMBean__CORBA_WStringValue__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject", true);
						// Arguments are written in parameter order, and each is tagged with its
						// Java class so the receiver can read them back in the same sequence.
						outputStream.write_value(global::java.io.Serializable.Cast(str), my ?? (my = nx("java.lang.String")));
						outputStream.write_value(global::java.io.Serializable.Cast(objectName), np ?? (np = nx("javax.management.ObjectName")));
						outputStream.write_value(global::java.io.Serializable.Cast(marshalledObject), mz ?? (mz = nx("java.rmi.MarshalledObject")));
						// The string array goes through cast_array before being written as a value
						// of type String[].
						outputStream.write_value(cast_array(strs), ms ?? (ms = nx("[Ljava.lang.String;")));
						outputStream.write_value(global::java.io.Serializable.Cast(subject), nu ?? (nu = nx("javax.security.auth.Subject")));
						// The reply stream is kept in inputStream so that the finally block
						// releases it after the result is read.
						inputStream = (global::org.omg.CORBA_2_3.portable.InputStream)_invoke(outputStream);
						global::java.io.Serializable @object = inputStream.read_value(no ?? (no = nx("javax.management.ObjectInstance")));
						return (global::javax.management.ObjectInstance)@object.ToObject();
					}
					catch (global::org.omg.CORBA.portable.ApplicationException ex)
					{
						inputStream = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						// The id is compared against the six declared exception types in turn; the
						// first match reads the value as that class and throws it.
						string text = inputStream.read_string();
						if (global::java.lang.String.instancehelper_equals(text, "IDL:java/io/IOEx:1.0"))
						{
							global::java.io.Serializable @object = inputStream.read_value(mw ?? (mw = nx("java.io.IOException")));
							throw (global::java.io.IOException)@object.ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(text, "IDL:javax/management/InstanceAlreadyExistsEx:1.0"))
						{
							global::java.io.Serializable object2 = inputStream.read_value(nd ?? (nd = nx("javax.management.InstanceAlreadyExistsException")));
							throw (global::javax.management.InstanceAlreadyExistsException)object2.ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(text, "IDL:javax/management/MBeanEx:1.0"))
						{
							global::java.io.Serializable object3 = inputStream.read_value(nj ?? (nj = nx("javax.management.MBeanException")));
							throw (global::javax.management.MBeanException)object3.ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(text, "IDL:javax/management/MBeanRegistrationEx:1.0"))
						{
							global::java.io.Serializable object4 = inputStream.read_value(nm ?? (nm = nx("javax.management.MBeanRegistrationException")));
							throw (global::javax.management.MBeanRegistrationException)object4.ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(text, "IDL:javax/management/NotCompliantMBeanEx:1.0"))
						{
							global::java.io.Serializable object5 = inputStream.read_value(nn ?? (nn = nx("javax.management.NotCompliantMBeanException")));
							throw (global::javax.management.NotCompliantMBeanException)object5.ToObject();
						}
						if (global::java.lang.String.instancehelper_equals(text, "IDL:javax/management/ReflectionEx:1.0"))
						{
							global::java.io.Serializable object6 = inputStream.read_value(nq ?? (nq = nx("javax.management.ReflectionException")));
							throw (global::javax.management.ReflectionException)object6.ToObject();
						}
						// An id outside the declared list becomes an UnexpectedException carrying
						// the id text.
						throw new global::java.rmi.UnexpectedException(text);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// The retry passes the same five arguments unchanged.
						return createMBean(str, objectName, marshalledObject, strs, subject);
					}
					finally
					{
						_releaseReply(inputStream);
					}
				}
				catch (global::org.omg.CORBA.SystemException ex)
				{
					throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			// Uses the same operation name as the remote request so the servant lookup refers to
			// this overload.
			string text3 = "createMBean__CORBA_WStringValue__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject";
			global::java.lang.Class @class = nt ?? (nt = nx("javax.management.remote.rmi.RMIConnection"));
			global::org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke(text3, @class);
			if (servantObject == null)
			{
				return createMBean(str, objectName, marshalledObject, strs, subject);
			}
			try
			{
				try
				{
					// All five arguments are copied in a single call, and the copies come back in
					// input order: index 0 is str, through to index 4, which is subject.
					object[] array = global::javax.rmi.CORBA.Util.copyObjects(new object[]
					{
						str,
						objectName,
						marshalledObject,
						strs,
						subject
					}, _orb());
					string str2 = (string)array[0];
					global::javax.management.ObjectName objectName2 = (global::javax.management.ObjectName)array[1];
					global::java.rmi.MarshalledObject marshalledObject2 = (global::java.rmi.MarshalledObject)array[2];
					string[] strs2 = (string[])array[3];
					global::javax.security.auth.Subject subject2 = (global::javax.security.auth.Subject)array[4];
					// The servant receives only the copies, so changes it makes to its arguments
					// are not visible to the caller's objects.
					global::javax.management.ObjectInstance objectInstance = ((global::javax.management.remote.rmi.RMIConnection)servantObject.servant).createMBean(str2, objectName2, marshalledObject2, strs2, subject2);
					// The returned ObjectInstance is copied too before it reaches the caller.
					return (global::javax.management.ObjectInstance)global::javax.rmi.CORBA.Util.copyObject(objectInstance, _orb());
				}
				catch (Exception ex)
				{
					// The copied exception is checked against the declared types in the same order
					// as the remote branch and rethrown with its own type when one matches.
					Exception copy = (Exception)global::javax.rmi.CORBA.Util.copyObject(ex, _orb());
					if (copy is global::java.io.IOException)
					{
						throw (global::java.io.IOException)copy;
					}
					if (copy is global::javax.management.InstanceAlreadyExistsException)
					{
						throw (global::javax.management.InstanceAlreadyExistsException)copy;
					}
					if (copy is global::javax.management.MBeanException)
					{
						throw (global::javax.management.MBeanException)copy;
					}
					if (copy is global::javax.management.MBeanRegistrationException)
					{
						throw (global::javax.management.MBeanRegistrationException)copy;
					}
					if (copy is global::javax.management.NotCompliantMBeanException)
					{
						throw (global::javax.management.NotCompliantMBeanException)copy;
					}
					if (copy is global::javax.management.ReflectionException)
					{
						throw (global::javax.management.ReflectionException)copy;
					}
					// An exception of none of the declared types is wrapped rather than thrown
					// directly.
					throw global::javax.rmi.CORBA.Util.wrapException(copy);
				}
			}
			finally
			{
				// Releases the servant obtained above, even when the call or a copy step throws.
				_servant_postinvoke(servantObject);
			}
		}
	}
}
