/*
 * Implements createMBean on a CORBA client stub for the RMI connection interface. When the target
 * is not local, it writes the six arguments in order into a request, invokes it and reads back an
 * ObjectInstance. Server-side exceptions are matched by their repository id and rethrown as the
 * declared type, and a remarshal request repeats the whole call. When the target is local, it
 * copies the arguments through the ORB, calls the servant directly, copies the result back and
 * maps exceptions the same way. Lazily filled fields supply the second argument to write_value and
 * read_value and are shared across calls.
 */
#pragma warning disable 1591

namespace javax.management.remote.rmi
{

	public partial class _RMIConnection_Stub : javax.rmi.CORBA.Stub,
		java.io.Closeable,
		java.rmi.Remote,
		global::javax.management.remote.rmi.RMIConnection
	{
		/// <summary>
		/// The string list records the checked exceptions the method declares; each has a matching
		/// branch in both the remote and the local error handling below.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException",
			"javax.management.InstanceAlreadyExistsException",
			"javax.management.InstanceNotFoundException",
			"javax.management.MBeanException",
			"javax.management.MBeanRegistrationException",
			"javax.management.NotCompliantMBeanException",
			"javax.management.ReflectionException"})]
		public virtual global::javax.management.ObjectInstance createMBean(string str, global::javax.management.ObjectName on1, global::javax.management.ObjectName on2, global::java.rmi.MarshalledObject mo, string[] strarr, global::javax.security.auth.Subject s)
		{
			// When this is false the call goes over the ORB; when it is true control falls through
			// to the in-process servant call after this block.
			if (!global::javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					// Declared outside the inner try so the finally block can release whichever
					// reply stream was obtained, including one taken from an ApplicationException;
					// it stays null if the failure comes before any reply.
					global::org.omg.CORBA_2_3.portable.InputStream inputStream = null;
					try
					{
						// The operation name encodes the parameter types and must match the
						// receiving side exactly; passing true asks for a reply.
						org.omg.CORBA_2_3.portable.OutputStream @out = (org.omg.CORBA_2_3.portable.OutputStream)_request("createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject",
							true);
						// Each cached field is assigned only while it is null, so later calls
						// reuse it; the same pattern guards every argument and exception below.
						if (jx == null)
						{
							jx = kt("java.lang.String");
						}

						@out.write_value(global::java.io.Serializable.Cast(str), jx);
						if (km == null)
						{
							km = kt("javax.management.ObjectName");
						}

						// Both ObjectName arguments use the km field.
						@out.write_value(global::java.io.Serializable.Cast(on1), km);
						if (km == null)
						{
							km = kt("javax.management.ObjectName");
						}

						@out.write_value(global::java.io.Serializable.Cast(on2), km);
						if (jy == null)
						{
							jy = kt("java.rmi.MarshalledObject");
						}

						@out.write_value(global::java.io.Serializable.Cast(mo), jy);
						// The string array goes through cast_array rather than Serializable.Cast
						// before being written.
						global::java.io.Serializable serializable = cast_array(strarr);
						if (jr == null)
						{
							jr = kt("[Ljava.lang.String;");
						}

						// Arguments must be written in the same order the receiving side reads
						// them.
						@out.write_value(serializable, jr);
						if (kq == null)
						{
							kq = kt("javax.security.auth.Subject");
						}

						@out.write_value(global::java.io.Serializable.Cast(s), kq);
						// _invoke sends the request and returns the reply stream, from which the
						// ObjectInstance result is read.
						inputStream = (org.omg.CORBA_2_3.portable.InputStream)_invoke(@out);
						if (kl == null)
						{
							kl = kt("javax.management.ObjectInstance");
						}

						return (global::javax.management.ObjectInstance)inputStream.read_value(kl).ToObject();
					}
					catch (global::org.omg.CORBA.portable.ApplicationException applicationException)
					{
						// A declared server exception arrives as an ApplicationException whose
						// stream starts with the repository id string, followed by the exception
						// value.
						inputStream = (org.omg.CORBA_2_3.portable.InputStream)applicationException.getInputStream();
						string id = inputStream.read_string();
						// Ids are compared exactly; for example "IDL:javax/management/MBeanEx:1.0"
						// leads to reading and throwing an MBeanException.
						if (id.Equals("IDL:java/io/IOEx:1.0"))
						{
							if (jv == null)
							{
								jv = kt("java.io.IOException");
							}

							throw (global::java.io.IOException)inputStream.read_value(jv).ToObject();
						}

						if (id.Equals("IDL:javax/management/InstanceAlreadyExistsEx:1.0"))
						{
							if (kc == null)
							{
								kc = kt("javax.management.InstanceAlreadyExistsException");
							}

							throw (global::javax.management.InstanceAlreadyExistsException)inputStream.read_value(kc).ToObject();
						}

						if (id.Equals("IDL:javax/management/InstanceNotFoundEx:1.0"))
						{
							if (kd == null)
							{
								kd = kt("javax.management.InstanceNotFoundException");
							}

							throw (global::javax.management.InstanceNotFoundException)inputStream.read_value(kd).ToObject();
						}

						if (id.Equals("IDL:javax/management/MBeanEx:1.0"))
						{
							if (kh == null)
							{
								kh = kt("javax.management.MBeanException");
							}

							throw (global::javax.management.MBeanException)inputStream.read_value(kh).ToObject();
						}

						if (id.Equals("IDL:javax/management/MBeanRegistrationEx:1.0"))
						{
							if (kj == null)
							{
								kj = kt("javax.management.MBeanRegistrationException");
							}

							throw (global::javax.management.MBeanRegistrationException)inputStream.read_value(kj).ToObject();
						}

						if (id.Equals("IDL:javax/management/NotCompliantMBeanEx:1.0"))
						{
							if (kk == null)
							{
								kk = kt("javax.management.NotCompliantMBeanException");
							}

							throw (global::javax.management.NotCompliantMBeanException)inputStream.read_value(kk).ToObject();
						}

						if (id.Equals("IDL:javax/management/ReflectionEx:1.0"))
						{
							if (kn == null)
							{
								kn = kt("javax.management.ReflectionException");
							}

							throw (global::javax.management.ReflectionException)inputStream.read_value(kn).ToObject();
						}

						// Any id not in this list becomes an UnexpectedException carrying the id
						// text.
						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// A RemarshalException means the request must be sent again, so the method
						// calls itself with the same arguments and builds a fresh request.
						return createMBean(str, on1, on2, mo, strarr, s);
					}
					finally
					{
						// Runs on every exit from the inner try, and inputStream may still be null
						// here.
						_releaseReply(inputStream);
					}
				}
				catch (global::org.omg.CORBA.SystemException systemException)
				{
					// CORBA system exceptions raised on this path are converted by
					// mapSystemException before being thrown.
					throw global::javax.rmi.CORBA.Util.mapSystemException(systemException);
				}
			}

			if (kp == null)
			{
				kp = kt("javax.management.remote.rmi.RMIConnection");
			}

			// A null result means no local servant is available, and the method calls itself,
			// which repeats the isLocal check.
			global::org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke("createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject", kp);
			if (servantObject == null)
			{
				return createMBean(str, on1, on2, mo, strarr, s);
			}

			try
			{
				// Arguments are copied through the ORB so the servant works on copies; the array
				// order fixes the indexes read back below.
				object[] array = javax.rmi.CORBA.Util.copyObjects(new object[] {
					str,
					on1,
					on2,
					mo,
					strarr,
					s
				}, _orb());
				string string_3 = (string)array[0];
				global::javax.management.ObjectName objectName = (global::javax.management.ObjectName)array[1];
				global::javax.management.ObjectName objectName2 = (global::javax.management.ObjectName)array[2];
				global::java.rmi.MarshalledObject marshalledObject = (global::java.rmi.MarshalledObject)array[3];
				string[] array2 = (string[])array[4];
				global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)array[5];
				global::javax.management.ObjectInstance objectInstance = ((global::javax.management.remote.rmi.RMIConnection)servantObject.servant).createMBean(string_3, objectName, objectName2, marshalledObject, array2, subject);
				// The servant's result is copied through the ORB before it is returned.
				return (global::javax.management.ObjectInstance)javax.rmi.CORBA.Util.copyObject(objectInstance, _orb());
			}
			catch (global::System.Exception ex)
			{
				// The thrown exception is mapped by mapException, copied through the ORB, then
				// tested against each declared type in order, and the first match is rethrown.
				global::System.Exception exCopy = (global::System.Exception)javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(ex), _orb());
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

				// Anything not declared, such as a runtime exception, is passed to wrapException
				// and the result is thrown.
				throw javax.rmi.CORBA.Util.wrapException(exCopy);
			}
			finally
			{
				// Runs after every servant call, whether it returned or threw, and pairs with the
				// _servant_preinvoke call above.
				_servant_postinvoke(servantObject);
			}
		}
	}
}

#pragma warning restore 1591
