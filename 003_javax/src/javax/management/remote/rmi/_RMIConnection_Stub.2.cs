/*
 * Calls an RMIConnection through RMI-IIOP, choosing at each call between a remote request and a
 * direct call on a servant in the same process. When Util.isLocal is false, the arguments are
 * written to a CORBA request, the request is invoked, and the reply is read. Application
 * exceptions sent back by the server are rebuilt into their Java types by the repository ID at the
 * head of the reply. When it is true, _servant_preinvoke supplies the servant, which is called
 * with arguments passed through the ORB's copy helpers, and _servant_postinvoke always closes that
 * call. On the remote path, CORBA system exceptions are translated by Util.mapSystemException.
 */
namespace javax.management.remote.rmi
{
	using System.Runtime.CompilerServices;

	public partial class _RMIConnection_Stub : javax.rmi.CORBA.Stub, java.io.Closeable, java.rmi.Remote, RMIConnection, System.IDisposable
	{
		/// <summary>
		/// close returns nothing, so the stream from _invoke is not kept; istream is set only when
		/// the server answers with an application exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		public virtual void close()
		{
			System.Exception exception_0;
			if (!javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					org.omg.CORBA_2_3.portable.InputStream istream = null;
					try
					{
						// The true argument requests a reply, which lets server-side failures come
						// back as an ApplicationException.
						org.omg.CORBA.portable.OutputStream _output = _request("close", true);
						this._invoke(_output);
					}
					catch (org.omg.CORBA.portable.ApplicationException _ax)
					{
						istream = (org.omg.CORBA_2_3.portable.InputStream)_ax.getInputStream();
						// The reply starts with the exception's repository ID. close declares only
						// IOException, so any other ID becomes an UnexpectedException that carries
						// the ID text.
						string _exId = istream.read_string();
						if (_exId.Equals("IDL:java/io/IOEx:1.0"))
						{
							throw (java.io.IOException)istream.read_value(jv ?? (jv = kt("java.io.IOException"))).ToObject();
						}
						else
						{
							throw new java.rmi.UnexpectedException(_exId);
						}
					}
					catch (org.omg.CORBA.portable.RemarshalException)
					{
						// A RemarshalException means the request must be sent again, so the whole
						// call restarts, including the isLocal check.
						close();
					}
					finally
					{
						// This runs on every exit to hand the reply back to the ORB; istream is
						// still null unless an application exception was read.
						this._releaseReply(istream);
					}
				}
				catch (org.omg.CORBA.SystemException ex)
				{
					// Only CORBA system exceptions reach this point, and they are rethrown as the
					// Java remote exception that mapSystemException returns.
					throw javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			else
			{
				var _servant_preinvoke_result = this._servant_preinvoke("close", kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection")));
				// A null result means the servant cannot be used here, so the call starts over and
				// goes through isLocal again.
				if (_servant_preinvoke_result == null)
				{
					this.close();
					return;
				}
				try
				{
					((javax.management.remote.rmi.RMIConnection) _servant_preinvoke_result.servant).close();
				}
				catch (System.Exception thr)
				{
					// The thrown exception is copied through the ORB first. A declared IOException
					// is then rethrown as is, and anything else is wrapped by Util.wrapException.
					exception_0 = (System.Exception)javax.rmi.CORBA.Util.copyObject(thr, this._orb());
					if ((exception_0) is java.io.IOException)
					{
						throw exception_0;
					}
					else
					{
						throw javax.rmi.CORBA.Util.wrapException(exception_0);
					}
				}
				finally
				{
					// This must pair with every non-null _servant_preinvoke result, including when
					// the servant throws.
					this._servant_postinvoke(_servant_preinvoke_result);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "javax.management.InstanceAlreadyExistsException", "javax.management.MBeanException", "javax.management.MBeanRegistrationException", "javax.management.NotCompliantMBeanException", "javax.management.ReflectionException" })]
		public virtual ObjectInstance createMBean(string @str, ObjectName @on, java.rmi.MarshalledObject mo, string[] strarr, javax.security.auth.Subject s)
		{
			System.Exception exception_0;
			if (!javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					org.omg.CORBA_2_3.portable.InputStream istream = null;
					try
					{
						// The operation name carries the parameter types, which keeps this request
						// distinct from any other createMBean signature.
						org.omg.CORBA_2_3.portable.OutputStream _output = ((org.omg.CORBA_2_3.portable.OutputStream)_request("createMBean__CORBA_WStringValue__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject", true));
						// The five values are written in parameter order, and the receiving side
						// reads them in that same order, so reordering these writes breaks the
						// call.
						_output.write_value(java.io.Serializable.Cast(@str), jx ?? (jx = kt("java.lang.String")));
						_output.write_value(java.io.Serializable.Cast(@on), km ?? (km = kt("javax.management.ObjectName")));
						_output.write_value(java.io.Serializable.Cast(mo), jy ?? (jy = kt("java.rmi.MarshalledObject")));
						_output.write_value(cast_array(strarr), jr ?? (jr = kt("[Ljava.lang.String;")));
						_output.write_value(java.io.Serializable.Cast(s), kq ?? (kq = kt("javax.security.auth.Subject")));
						// Here the reply is kept in istream so the finally block releases it after
						// the ObjectInstance has been read.
						istream = ((org.omg.CORBA_2_3.portable.InputStream)_invoke(_output));
						javax.management.ObjectInstance _ret = ((javax.management.ObjectInstance)istream.read_value(kl ?? (kl = kt("javax.management.ObjectInstance"))).ToObject());
						return _ret;
					}
					catch (org.omg.CORBA.portable.ApplicationException _ax)
					{
						istream = (org.omg.CORBA_2_3.portable.InputStream)_ax.getInputStream();
						// Each declared exception is matched by a repository ID that follows its
						// Java name with Exception shortened to Ex. The matching branch reads the
						// value and throws it, and an unknown ID becomes an UnexpectedException.
						string _exId = istream.read_string();
						if (_exId.Equals("IDL:java/io/IOEx:1.0"))
						{
							throw (java.io.IOException)istream.read_value(jv ?? (jv = kt("java.io.IOException"))).ToObject();
						}
						else if (_exId.Equals("IDL:javax/management/InstanceAlreadyExistsEx:1.0"))
						{
							throw (javax.management.InstanceAlreadyExistsException)istream.read_value(kc ?? (kc = kt("javax.management.InstanceAlreadyExistsException"))).ToObject();
						}
						else if (_exId.Equals("IDL:javax/management/MBeanEx:1.0"))
						{
							throw (javax.management.MBeanException)istream.read_value(kh ?? (kh = kt("javax.management.MBeanException"))).ToObject();
						}
						else if (_exId.Equals("IDL:javax/management/MBeanRegistrationEx:1.0"))
						{
							throw (javax.management.MBeanRegistrationException)istream.read_value(kj ?? (kj = kt("javax.management.MBeanRegistrationException"))).ToObject();
						}
						else if (_exId.Equals("IDL:javax/management/NotCompliantMBeanEx:1.0"))
						{
							throw (javax.management.NotCompliantMBeanException)istream.read_value(kk ?? (kk = kt("javax.management.NotCompliantMBeanException"))).ToObject();
						}
						else if (_exId.Equals("IDL:javax/management/ReflectionEx:1.0"))
						{
							throw (javax.management.ReflectionException)istream.read_value(kn ?? (kn = kt("javax.management.ReflectionException"))).ToObject();
						}
						else
						{
							throw new java.rmi.UnexpectedException(_exId);
						}
					}
					catch (org.omg.CORBA.portable.RemarshalException)
					{
						// The request is remarshalled by calling createMBean again with the same
						// arguments, which repeats the isLocal decision.
						return createMBean(@str, @on, mo, strarr, s);
					}
					finally
					{
						_releaseReply(istream);
					}
				}
				catch (org.omg.CORBA.SystemException ex)
				{
					throw javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			else
			{
				var _servant_preinvoke_result = this._servant_preinvoke("createMBean__CORBA_WStringValue__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject", kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection")));
				if (_servant_preinvoke_result == null)
				{
					// The servant is not usable locally, so the call is retried from the top.
					return createMBean(@str, @on, mo, strarr, s);
				}
				try
				{
					// All five arguments go through copyObjects with this stub's ORB before the
					// servant sees them, and the casts below restore their declared types by array
					// position.
					var _args = javax.rmi.CORBA.Util.copyObjects(new object[]{@str, @on, mo, strarr, s}, this._orb());
					string arg0_2 = ((string) _args[0]);
					javax.management.ObjectName arg1_2 = ((javax.management.ObjectName) _args[1]);
					java.rmi.MarshalledObject arg2_2 = ((java.rmi.MarshalledObject) _args[2]);
					string[] arg3_2 = ((string[]) _args[3]);
					javax.security.auth.Subject arg4_2 = ((javax.security.auth.Subject) _args[4]);
					javax.management.ObjectInstance _ret = ((javax.management.remote.rmi.RMIConnection) _servant_preinvoke_result.servant).createMBean(arg0_2, arg1_2, arg2_2, arg3_2, arg4_2);
					// The result is also passed through copyObject before it reaches the caller.
					return ((javax.management.ObjectInstance) javax.rmi.CORBA.Util.copyObject(_ret, this._orb()));
				}
				catch (System.Exception thr)
				{
					// The copied exception is rethrown unchanged when it is one of the six
					// declared types; anything else goes through Util.wrapException.
					exception_0 = (System.Exception)javax.rmi.CORBA.Util.copyObject(thr, this._orb());
					if ((exception_0) is java.io.IOException)
					{
						throw exception_0;
					}
					else if ((exception_0) is javax.management.InstanceAlreadyExistsException)
					{
						throw exception_0;
					}
					else if ((exception_0) is javax.management.MBeanException)
					{
						throw exception_0;
					}
					else if ((exception_0) is javax.management.MBeanRegistrationException)
					{
						throw exception_0;
					}
					else if ((exception_0) is javax.management.NotCompliantMBeanException)
					{
						throw exception_0;
					}
					else if ((exception_0) is javax.management.ReflectionException)
					{
						throw exception_0;
					}
					else
					{
						throw javax.rmi.CORBA.Util.wrapException(exception_0);
					}
				}
				finally
				{
					// This releases the servant obtained by _servant_preinvoke, whether the call
					// returned or threw.
					this._servant_postinvoke(_servant_preinvoke_result);
				}
			}
		}
	}
}
