/*
 * Sends a JMX createMBean request over CORBA, either to a remote server or straight to a servant
 * in the same process. When Util.isLocal is false, the method writes the four arguments into a
 * request, invokes it, and reads an ObjectInstance from the reply. Typed application exceptions
 * are rebuilt from their repository IDs. Otherwise it gets the local servant via
 * _servant_preinvoke and calls it with arguments passed through Util.copyObjects. Its result or
 * exception goes through copyObject, and _servant_postinvoke closes the call. A RemarshalException
 * or a null servant makes the method call itself again from the top.
 */
using System;
using ikvm.runtime;
using java.io;
namespace javax.management.remote.rmi
{
	public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, java.io.Closeable, java.rmi.Remote, javax.management.remote.rmi.RMIConnection, global::System.IDisposable
	{
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException",
			"javax.management.InstanceAlreadyExistsException",
			"javax.management.InstanceNotFoundException",
			"javax.management.MBeanException",
			"javax.management.MBeanRegistrationException",
			"javax.management.NotCompliantMBeanException",
			"javax.management.ReflectionException"})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::javax.management.ObjectInstance createMBean(string str, global::javax.management.ObjectName on1, global::javax.management.ObjectName on2, global::javax.security.auth.Subject s)
		{
			// Util.isLocal chooses between marshalling through the ORB and calling a co-located
			// servant directly.
			if (!javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					// This is declared outside the inner try so the finally can release any reply
					// stream, including one taken from an ApplicationException. It stays null if
					// _request or a write fails.
					global::org.omg.CORBA_2_3.portable.InputStream localInputStream1 = null;
					try
					{
						// The true argument asks for a reply. The operation name spells out the
						// parameter types, so the server can tell this overload apart.
						org.omg.CORBA_2_3.portable.OutputStream localOutputStream = (org.omg.CORBA_2_3.portable.OutputStream)this._request("createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject", true);
						// Arguments are written as value types, each with its declared class. The
						// write order str, on1, on2, s must match the order the receiving side
						// reads them.
						localOutputStream.write_value(java.io.Serializable.Cast(str), jx ?? (jx = kt("java.lang.String")));
						localOutputStream.write_value(java.io.Serializable.Cast(on1), km ?? (km = kt("javax.management.ObjectName")));
						localOutputStream.write_value(java.io.Serializable.Cast(on2), km ?? (km = kt("javax.management.ObjectName")));
						localOutputStream.write_value(java.io.Serializable.Cast(s), kq ?? (kq = kt("javax.security.auth.Subject")));
						// _invoke sends the request and returns the reply stream, from which the
						// ObjectInstance is read as a value.
						localInputStream1 = (org.omg.CORBA_2_3.portable.InputStream)this._invoke(localOutputStream);
						return (global::javax.management.ObjectInstance)localInputStream1.read_value(kl ?? (kl = kt("javax.management.ObjectInstance"))).ToObject();
					}
					catch (global::org.omg.CORBA.portable.ApplicationException localApplicationException1)
					{
						// A declared exception reply begins with a repository ID string. It is
						// read first to choose which exception type to unmarshal next.
						localInputStream1 = (org.omg.CORBA_2_3.portable.InputStream)localApplicationException1.getInputStream();
						string str1 = localInputStream1.read_string();
						if (global::java.lang.String.instancehelper_equals(str1, "IDL:java/io/IOEx:1.0"))
							throw (global::java.io.IOException)localInputStream1.read_value(jv ?? (jv = kt("java.io.IOException"))).ToObject();
						if (global::java.lang.String.instancehelper_equals(str1, "IDL:javax/management/InstanceAlreadyExistsEx:1.0"))
							throw (global::javax.management.InstanceAlreadyExistsException)localInputStream1.read_value(kc ?? (kc = kt("javax.management.InstanceAlreadyExistsException"))).ToObject();
						if (global::java.lang.String.instancehelper_equals(str1, "IDL:javax/management/InstanceNotFoundEx:1.0"))
							throw (global::javax.management.InstanceNotFoundException)localInputStream1.read_value(kd ?? (kd = kt("javax.management.InstanceNotFoundException"))).ToObject();
						if (global::java.lang.String.instancehelper_equals(str1, "IDL:javax/management/MBeanEx:1.0"))
							throw (global::javax.management.MBeanException)localInputStream1.read_value(kh ?? (kh = kt("javax.management.MBeanException"))).ToObject();
						if (global::java.lang.String.instancehelper_equals(str1, "IDL:javax/management/MBeanRegistrationEx:1.0"))
							throw (global::javax.management.MBeanRegistrationException)localInputStream1.read_value(kj ?? (kj = kt("javax.management.MBeanRegistrationException"))).ToObject();
						if (global::java.lang.String.instancehelper_equals(str1, "IDL:javax/management/NotCompliantMBeanEx:1.0"))
							throw (global::javax.management.NotCompliantMBeanException)localInputStream1.read_value(kk ?? (kk = kt("javax.management.NotCompliantMBeanException"))).ToObject();
						if (global::java.lang.String.instancehelper_equals(str1, "IDL:javax/management/ReflectionEx:1.0"))
							throw (global::javax.management.ReflectionException)localInputStream1.read_value(kn ?? (kn = kt("javax.management.ReflectionException"))).ToObject();
						// A repository ID not matched above ends in UnexpectedException, with the
						// ID as its message.
						string str2 = str1;
						throw new global::java.rmi.UnexpectedException(str2);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// RemarshalException means the request must be sent again, so the whole
						// method reruns, including the isLocal check.
						return this.createMBean(str, on1, on2, s);
					}
					finally
					{
						// This runs on every exit from the inner try, including with null when no
						// reply stream was obtained.
						this._releaseReply(localInputStream1);
					}
				}
				catch (global::org.omg.CORBA.SystemException localSystemException1)
				{
					// CORBA system exceptions from the remote path are turned into RMI exceptions
					// by Util.mapSystemException.
					throw javax.rmi.CORBA.Util.mapSystemException(localSystemException1);
				}
			}
			global::javax.management.remote.rmi._RMIConnection_Stub localRMIConnection_Stub1 = this;
			string str3 = "createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject";
			// The RMIConnection interface class is passed with the operation name to
			// _servant_preinvoke.
			global::java.lang.Class localClass = kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection"));
			global::org.omg.CORBA.portable.ServantObject localServantObject1 = localRMIConnection_Stub1._servant_preinvoke(str3, localClass);
			// With no servant available, the method starts over instead of failing.
			if (localServantObject1 == null)
				return this.createMBean(str, on1, on2, s);
			try
			{
				// Arguments go through Util.copyObjects with this stub's ORB and are read back by
				// index in packing order: str, on1, on2, s.
				object[] arrayOfObject1 = javax.rmi.CORBA.Util.copyObjects(new object[] { str, on1, on2, s }, this._orb());
				string str4 = (string)arrayOfObject1[0];
				global::javax.management.ObjectName localObjectName1 = (global::javax.management.ObjectName)arrayOfObject1[1];
				global::javax.management.ObjectName localObjectName2 = (global::javax.management.ObjectName)arrayOfObject1[2];
				global::javax.security.auth.Subject localSubject1 = (global::javax.security.auth.Subject)arrayOfObject1[3];
				global::javax.management.ObjectInstance localObjectInstance3 = ((global::javax.management.remote.rmi.RMIConnection)localServantObject1.servant).createMBean(str4, localObjectName1, localObjectName2, localSubject1);
				// The servant's result also goes through copyObject before being returned.
				return (global::javax.management.ObjectInstance)javax.rmi.CORBA.Util.copyObject(localObjectInstance3, this._orb());
			}
			catch (global::java.lang.Throwable localThrowable)
			{
				// The thrown exception goes through copyObject too. Each of the seven declared
				// checked types is then rethrown as it stands.
				global::java.lang.Throwable localThrowable1 = (global::java.lang.Throwable)javax.rmi.CORBA.Util.copyObject(localThrowable, this._orb());
				if (localThrowable1 is global::java.io.IOException)
					throw localThrowable1;
				if (localThrowable1 is global::javax.management.InstanceAlreadyExistsException)
					throw localThrowable1;
				if (localThrowable1 is global::javax.management.InstanceNotFoundException)
					throw localThrowable1;
				if (localThrowable1 is global::javax.management.MBeanException)
					throw localThrowable1;
				if (localThrowable1 is global::javax.management.MBeanRegistrationException)
					throw localThrowable1;
				if (localThrowable1 is global::javax.management.NotCompliantMBeanException)
					throw localThrowable1;
				if (localThrowable1 is global::javax.management.ReflectionException)
					throw localThrowable1;
				// Any other throwable is handed to Util.wrapException.
				throw javax.rmi.CORBA.Util.wrapException(localThrowable1);
			}
			finally
			{
				// This pairs with _servant_preinvoke. It is not reached when preinvoke returned
				// null, because that return comes before the try.
				this._servant_postinvoke(localServantObject1);
			}
		}
	}
}
