/*
 * Implements two RMIConnection queries as remote calls over CORBA streams, each returning a
 * boolean about a named management object on behalf of a Subject. Every method first asks
 * Util.isLocal whether the target lives in this process. If it does not, the arguments are
 * marshalled in a fixed order, the request is invoked and the boolean reply is read; application
 * errors arrive as a repository id followed by a value. If it does, the servant is called directly
 * on copied arguments, bracketed by _servant_preinvoke and _servant_postinvoke.
 */
namespace javax.management.remote.rmi
{
	public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection, global::System.IDisposable
	{
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException"})]
		public virtual bool isInstanceOf(global::javax.management.ObjectName on, string str, global::javax.security.auth.Subject s)
		{
			// The remote path runs only when the stub's target is outside this process; local
			// targets skip marshalling and fall through to the servant call below.
			if (!global::javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					global::org.omg.CORBA_2_3.portable.InputStream input = null;
					try
					{
						// Passing true asks for a reply, which is needed because the boolean
						// result is read from it.
						global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)this._request("isInstanceOf", true);
						if (km == null)
						{
							km = kt("javax.management.ObjectName");
						}

						// The arguments are written in the order the receiving side reads them:
						// ObjectName, then the string, then the Subject. Reordering these writes
						// would misdecode every call.
						output.write_value(global::java.io.Serializable.Cast(on), km);
						if (jx == null)
						{
							jx = kt("java.lang.String");
						}

						output.write_value(global::java.io.Serializable.Cast(str), jx);
						if (kq == null)
						{
							kq = kt("javax.security.auth.Subject");
						}

						output.write_value(global::java.io.Serializable.Cast(s), kq);
						input = (global::org.omg.CORBA_2_3.portable.InputStream)this._invoke(output);
						return input.read_boolean();
					}
					catch (global::org.omg.CORBA.portable.ApplicationException appException)
					{
						input = (global::org.omg.CORBA_2_3.portable.InputStream)appException.getInputStream();
						// The repository id comes first in the error stream and decides which
						// exception type to read next. Each id compared here matches one exception
						// named in the Throws attribute.
						string id = input.read_string();
						if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
						{
							if (jv == null)
							{
								jv = kt("java.io.IOException");
							}

							throw (global::java.io.IOException)input.read_value(jv).ToObject();
						}

						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
						{
							if (kd == null)
							{
								kd = kt("javax.management.InstanceNotFoundException");
							}

							throw (global::javax.management.InstanceNotFoundException)input.read_value(kd).ToObject();
						}

						// Any id not declared for this method is reported as an
						// UnexpectedException that carries the id text.
						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// A remarshal signal resends the same call from the start, so the isLocal
						// check is made again.
						return isInstanceOf(on, str, s);
					}
					finally
					{
						// This runs on success, failure and retry alike. Input is still null if
						// _invoke threw before producing a reply.
						this._releaseReply(input);
					}
				}
				catch (global::org.omg.CORBA.SystemException systemException)
				{
					// CORBA system failures from any step above are converted into the RMI
					// exception that Util maps them to.
					throw global::javax.rmi.CORBA.Util.mapSystemException(systemException);
				}
			}

			if (kp == null)
			{
				kp = kt("javax.management.remote.rmi.RMIConnection");
			}

			global::org.omg.CORBA.portable.ServantObject servantObject = this._servant_preinvoke("isInstanceOf", kp);
			if (servantObject == null)
			{
				// A null servant means the local shortcut is not available for this call. Calling
				// the method again re-enters the isLocal check.
				return isInstanceOf(on, str, s);
			}

			try
			{
				// The arguments are copied through the ORB so the servant gets its own objects, as
				// a remote call would give it, and cannot change the caller's.
				object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[]{on, str, s}, this._orb());
				global::javax.management.ObjectName onCopy = (global::javax.management.ObjectName)copies[0];
				string strCopy = (string)copies[1];
				global::javax.security.auth.Subject subjectCopy = (global::javax.security.auth.Subject)copies[2];
				return ((global::javax.management.remote.rmi.RMIConnection)(object)servantObject.servant).isInstanceOf(onCopy, strCopy, subjectCopy);
			}
			catch (global::System.Exception ex)
			{
				// The exception is mapped and copied so the caller does not share it with the
				// servant. Only the two declared types are rethrown as they are.
				global::System.Exception exCopy = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(ex), this._orb());
				if (exCopy is global::java.io.IOException)
				{
					throw (global::java.io.IOException)exCopy;
				}

				if (exCopy is global::javax.management.InstanceNotFoundException)
				{
					throw (global::javax.management.InstanceNotFoundException)exCopy;
				}

				// Any other exception, including unchecked ones, is wrapped before it is thrown.
				throw global::javax.rmi.CORBA.Util.wrapException(exCopy);
			}
			finally
			{
				// Each successful _servant_preinvoke must be matched by this call, whatever the
				// servant does.
				this._servant_postinvoke(servantObject);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		public virtual bool isRegistered(global::javax.management.ObjectName on, global::javax.security.auth.Subject s)
		{
			if (!global::javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					global::org.omg.CORBA_2_3.portable.InputStream input = null;
					try
					{
						global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)this._request("isRegistered", true);
						if (km == null)
						{
							km = kt("javax.management.ObjectName");
						}

						// The write order is ObjectName, then Subject, matching the two-parameter
						// signature.
						output.write_value(global::java.io.Serializable.Cast(on), km);
						if (kq == null)
						{
							kq = kt("javax.security.auth.Subject");
						}

						output.write_value(global::java.io.Serializable.Cast(s), kq);
						input = (global::org.omg.CORBA_2_3.portable.InputStream)this._invoke(output);
						return input.read_boolean();
					}
					catch (global::org.omg.CORBA.portable.ApplicationException appException)
					{
						input = (global::org.omg.CORBA_2_3.portable.InputStream)appException.getInputStream();
						string id = input.read_string();
						// IOException is the only declared application error here. Any other id
						// falls through to UnexpectedException.
						if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
						{
							if (jv == null)
							{
								jv = kt("java.io.IOException");
							}

							throw (global::java.io.IOException)input.read_value(jv).ToObject();
						}

						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// A remarshal resends the request with the same two arguments.
						return isRegistered(on, s);
					}
					finally
					{
						this._releaseReply(input);
					}
				}
				catch (global::org.omg.CORBA.SystemException systemException)
				{
					throw global::javax.rmi.CORBA.Util.mapSystemException(systemException);
				}
			}

			if (kp == null)
			{
				kp = kt("javax.management.remote.rmi.RMIConnection");
			}

			global::org.omg.CORBA.portable.ServantObject servantObject = this._servant_preinvoke("isRegistered", kp);
			if (servantObject == null)
			{
				return isRegistered(on, s);
			}

			try
			{
				// The index order of copies follows the array built here: copies[0] is the
				// ObjectName and copies[1] is the Subject.
				object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[]{on, s}, this._orb());
				global::javax.management.ObjectName onCopy = (global::javax.management.ObjectName)copies[0];
				global::javax.security.auth.Subject subjectCopy = (global::javax.security.auth.Subject)copies[1];
				return ((global::javax.management.remote.rmi.RMIConnection)(object)servantObject.servant).isRegistered(onCopy, subjectCopy);
			}
			catch (global::System.Exception ex)
			{
				global::System.Exception exCopy = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(ex), this._orb());
				if (exCopy is global::java.io.IOException)
				{
					throw (global::java.io.IOException)exCopy;
				}

				// Exceptions other than IOException are wrapped, because this method declares no
				// other checked type.
				throw global::javax.rmi.CORBA.Util.wrapException(exCopy);
			}
			finally
			{
				this._servant_postinvoke(servantObject);
			}
		}
	}
}
