/*
 * Forwards the setAttributes and unregisterMBean calls of RMIConnection to their target. When the
 * target is remote, each call goes over CORBA: it writes the arguments to a request stream,
 * invokes it, and reads back the result or an application exception matched by repository id. When
 * the target is in the same process, each call goes to the servant object, with the arguments, the
 * result and any exception passed through ORB copies. Both methods share lazily filled static type
 * fields with the rest of the class. The static constructor sets the repository ids that _ids
 * reports.
 */
namespace javax.management.remote.rmi
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using javax.security.auth;

    public partial class _RMIConnection_Stub : javax.rmi.CORBA.Stub, java.io.Closeable, java.rmi.Remote, RMIConnection, global::System.IDisposable
    {
		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [Throws("java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.ReflectionException")]
        public virtual javax.management.AttributeList setAttributes(javax.management.ObjectName on, java.rmi.MarshalledObject mo, javax.security.auth.Subject s)
        {
            // A stub that is not local takes the request/reply path, and everything inside is
            // wrapped so that CORBA system exceptions get mapped.
            if (!javax.rmi.CORBA.Util.isLocal(this))
            {
				try
				{
					// The input stays null until a reply or exception stream exists, and the
					// finally hands whatever it holds to _releaseReply.
					org.omg.CORBA_2_3.portable.InputStream input = null;

					try
					{
						// The true argument asks for a reply, which is needed because a result or
						// exception must come back.
						org.omg.CORBA_2_3.portable.OutputStream output = (org.omg.CORBA_2_3.portable.OutputStream) _request("setAttributes", true);
						// Arguments are written in the order ObjectName, MarshalledObject,
						// Subject, and the receiving side must read them in that same order. Each
						// static type field is filled from kt on first use and reused after that.
						output.write_value(global::java.io.Serializable.Cast(on), global::javax.management.remote.rmi._RMIConnection_Stub.km != null ? global::javax.management.remote.rmi._RMIConnection_Stub.km : (global::javax.management.remote.rmi._RMIConnection_Stub.km = kt("javax.management.ObjectName")));
						output.write_value(global::java.io.Serializable.Cast(mo), global::javax.management.remote.rmi._RMIConnection_Stub.jy != null ? global::javax.management.remote.rmi._RMIConnection_Stub.jy : (global::javax.management.remote.rmi._RMIConnection_Stub.jy = kt("java.rmi.MarshalledObject")));
						output.write_value(global::java.io.Serializable.Cast(s), global::javax.management.remote.rmi._RMIConnection_Stub.kq != null ? global::javax.management.remote.rmi._RMIConnection_Stub.kq : (global::javax.management.remote.rmi._RMIConnection_Stub.kq = kt("javax.security.auth.Subject")));
						// The stream returned by _invoke holds the reply body, which is the one
						// AttributeList value read next.
						input = (org.omg.CORBA_2_3.portable.InputStream) _invoke((org.omg.CORBA.portable.OutputStream) output);
						return (javax.management.AttributeList) input.read_value(global::javax.management.remote.rmi._RMIConnection_Stub.ka != null ? global::javax.management.remote.rmi._RMIConnection_Stub.ka : (global::javax.management.remote.rmi._RMIConnection_Stub.ka = kt("javax.management.AttributeList"))).ToObject();
					}
					catch (global::org.omg.CORBA.portable.ApplicationException e)
					{
						// An exception reply begins with a repository id string. That id picks
						// which declared exception type the rest of the stream is read as.
						input = (org.omg.CORBA_2_3.portable.InputStream) e.getInputStream();
						string id = input.read_string();
						if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
						{
							throw (global::java.io.IOException) input.read_value(global::javax.management.remote.rmi._RMIConnection_Stub.jv != null ? global::javax.management.remote.rmi._RMIConnection_Stub.jv : (global::javax.management.remote.rmi._RMIConnection_Stub.jv = kt("java.io.IOException"))).ToObject();
						}

						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
						{
							throw (javax.management.InstanceNotFoundException) input.read_value(global::javax.management.remote.rmi._RMIConnection_Stub.kd != null ? global::javax.management.remote.rmi._RMIConnection_Stub.kd : (global::javax.management.remote.rmi._RMIConnection_Stub.kd = kt("javax.management.InstanceNotFoundException"))).ToObject();
						}

						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/ReflectionEx:1.0"))
						{
							throw (javax.management.ReflectionException) input.read_value(global::javax.management.remote.rmi._RMIConnection_Stub.kn != null ? global::javax.management.remote.rmi._RMIConnection_Stub.kn : (global::javax.management.remote.rmi._RMIConnection_Stub.kn = kt("javax.management.ReflectionException"))).ToObject();
						}

						// Any id that matches none of the three declared exceptions is raised as
						// an UnexpectedException that carries the id.
						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// A RemarshalException repeats the whole call with the same arguments. The
						// repeat goes back through the isLocal check.
						return setAttributes(on, mo, s);
					}
					finally
					{
						_releaseReply(input);
					}
				}
				catch (global::org.omg.CORBA.SystemException e)
				{
					// System exceptions from any step above, including the retry, are turned into
					// Java RMI exceptions by mapSystemException.
					throw javax.rmi.CORBA.Util.mapSystemException(e);
				}
            }

            // On the local path, _servant_preinvoke asks for a servant of type RMIConnection. A
            // null result means none is usable, so the call is made again from the start.
            global::org.omg.CORBA.portable.ServantObject servant = _servant_preinvoke("setAttributes", global::javax.management.remote.rmi._RMIConnection_Stub.kp != null ? global::javax.management.remote.rmi._RMIConnection_Stub.kp : (global::javax.management.remote.rmi._RMIConnection_Stub.kp = kt("javax.management.remote.rmi.RMIConnection")));
            if (servant == null)
            {
                return setAttributes(on, mo, s);
            }

            try
            {
                // All three arguments are copied in one call before the servant sees them. This
                // keeps pass-by-value behaviour, so the servant cannot change the caller's
                // objects.
                object[] copies = javax.rmi.CORBA.Util.copyObjects(new object[]{on, mo, s}, _orb());
                javax.management.ObjectName nameCopy = (javax.management.ObjectName) copies[0];
                java.rmi.MarshalledObject attributesCopy = (java.rmi.MarshalledObject) copies[1];
                javax.security.auth.Subject subjectCopy = (javax.security.auth.Subject) copies[2];
                javax.management.AttributeList result = ((RMIConnection) servant.servant).setAttributes(nameCopy, attributesCopy, subjectCopy);
                // The result is copied back as well, so the caller never shares state with the
                // servant.
                return (javax.management.AttributeList) javax.rmi.CORBA.Util.copyObject(result, _orb());
            }
            catch (global::System.Exception e)
            {
                // The .NET exception is first mapped to its Java form and then copied. Only the
                // three declared types are rethrown unchanged, and anything else goes through
                // wrapException.
                global::System.Exception copy = (global::System.Exception) javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(e), _orb());
                if (copy is global::java.io.IOException)
                {
                    throw (global::java.io.IOException) copy;
                }

                if (copy is javax.management.InstanceNotFoundException)
                {
                    throw (javax.management.InstanceNotFoundException) copy;
                }

                if (copy is javax.management.ReflectionException)
                {
                    throw (javax.management.ReflectionException) copy;
                }

                throw javax.rmi.CORBA.Util.wrapException(copy);
            }
            finally
            {
                // This call pairs with _servant_preinvoke and runs on every exit, whether the
                // servant call returns or throws.
                _servant_postinvoke(servant);
            }
        }

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [Throws("java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.MBeanRegistrationException")]
        public virtual void unregisterMBean(javax.management.ObjectName on, javax.security.auth.Subject s)
        {
            // The remote path matches setAttributes but has no reply value: the two arguments are
            // sent and the method returns.
            if (!javax.rmi.CORBA.Util.isLocal(this))
            {
				try
				{
					org.omg.CORBA_2_3.portable.InputStream input = null;

					try
					{
						org.omg.CORBA_2_3.portable.OutputStream output = (org.omg.CORBA_2_3.portable.OutputStream) _request("unregisterMBean", true);
						// The argument order here is ObjectName then Subject, and it must match
						// what the receiving side reads.
						output.write_value(global::java.io.Serializable.Cast(on), global::javax.management.remote.rmi._RMIConnection_Stub.km != null ? global::javax.management.remote.rmi._RMIConnection_Stub.km : (global::javax.management.remote.rmi._RMIConnection_Stub.km = kt("javax.management.ObjectName")));
						output.write_value(global::java.io.Serializable.Cast(s), global::javax.management.remote.rmi._RMIConnection_Stub.kq != null ? global::javax.management.remote.rmi._RMIConnection_Stub.kq : (global::javax.management.remote.rmi._RMIConnection_Stub.kq = kt("javax.security.auth.Subject")));
						// The returned stream is not kept, because a void operation has nothing to
						// read. That leaves input null for the finally block.
						_invoke((org.omg.CORBA.portable.OutputStream) output);
						return;
					}
					catch (global::org.omg.CORBA.portable.ApplicationException e)
					{
						// Exception decoding follows the same scheme as setAttributes, except the
						// third expected id is MBeanRegistrationException.
						input = (org.omg.CORBA_2_3.portable.InputStream) e.getInputStream();
						string id = input.read_string();
						if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
						{
							throw (global::java.io.IOException) input.read_value(global::javax.management.remote.rmi._RMIConnection_Stub.jv != null ? global::javax.management.remote.rmi._RMIConnection_Stub.jv : (global::javax.management.remote.rmi._RMIConnection_Stub.jv = kt("java.io.IOException"))).ToObject();
						}

						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
						{
							throw (javax.management.InstanceNotFoundException) input.read_value(global::javax.management.remote.rmi._RMIConnection_Stub.kd != null ? global::javax.management.remote.rmi._RMIConnection_Stub.kd : (global::javax.management.remote.rmi._RMIConnection_Stub.kd = kt("javax.management.InstanceNotFoundException"))).ToObject();
						}

						if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/MBeanRegistrationEx:1.0"))
						{
							throw (javax.management.MBeanRegistrationException) input.read_value(global::javax.management.remote.rmi._RMIConnection_Stub.kj != null ? global::javax.management.remote.rmi._RMIConnection_Stub.kj : (global::javax.management.remote.rmi._RMIConnection_Stub.kj = kt("javax.management.MBeanRegistrationException"))).ToObject();
						}

						throw new global::java.rmi.UnexpectedException(id);
					}
					catch (global::org.omg.CORBA.portable.RemarshalException)
					{
						// After the retry returns normally, control leaves the try and reaches the
						// return that follows the outer catch.
						unregisterMBean(on, s);
					}
					finally
					{
						_releaseReply(input);
					}
				}
				catch (global::org.omg.CORBA.SystemException e)
				{
					throw javax.rmi.CORBA.Util.mapSystemException(e);
				}
				// This return stops a remote call that finished, or was retried, from going on
				// into the local-servant code below.
				return;
            }

            global::org.omg.CORBA.portable.ServantObject servant = _servant_preinvoke("unregisterMBean", global::javax.management.remote.rmi._RMIConnection_Stub.kp != null ? global::javax.management.remote.rmi._RMIConnection_Stub.kp : (global::javax.management.remote.rmi._RMIConnection_Stub.kp = kt("javax.management.remote.rmi.RMIConnection")));
            if (servant == null)
            {
                // With no servant available, the call starts again through the isLocal check, then
                // returns so that postinvoke is not run for a null servant.
                unregisterMBean(on, s);
                return;
            }

            try
            {
                // Both arguments are copied together before the local servant gets them, just as
                // setAttributes does.
                object[] copies = javax.rmi.CORBA.Util.copyObjects(new object[]{on, s}, _orb());
                javax.management.ObjectName nameCopy = (javax.management.ObjectName) copies[0];
                javax.security.auth.Subject subjectCopy = (javax.security.auth.Subject) copies[1];
                ((RMIConnection) servant.servant).unregisterMBean(nameCopy, subjectCopy);
            }
            catch (global::System.Exception e)
            {
                // Exception handling copies the mapped exception and rethrows only IOException,
                // InstanceNotFoundException and MBeanRegistrationException unchanged. Anything
                // else is wrapped.
                global::System.Exception copy = (global::System.Exception) javax.rmi.CORBA.Util.copyObject(global::ikvm.runtime.Util.mapException(e), _orb());
                if (copy is global::java.io.IOException)
                {
                    throw (global::java.io.IOException) copy;
                }

                if (copy is javax.management.InstanceNotFoundException)
                {
                    throw (javax.management.InstanceNotFoundException) copy;
                }

                if (copy is javax.management.MBeanRegistrationException)
                {
                    throw (javax.management.MBeanRegistrationException) copy;
                }

                throw javax.rmi.CORBA.Util.wrapException(copy);
            }
            finally
            {
                _servant_postinvoke(servant);
            }
        }

        /// <summary>
        /// Besides filling kr and _type_ids, the static constructor makes sure the base Stub's
        /// static setup has run first.
        /// </summary>
        static _RMIConnection_Stub()
        {
            kr = new CallerIdImpl();
            RuntimeHelpers.RunClassConstructor(typeof(javax.rmi.CORBA.Stub).TypeHandle);
            // The single entry is the repository id that _ids returns for this stub.
            _type_ids = new string[]{
                "RMI:javax.management.remote.rmi.RMIConnection:0000000000000000"};
        }

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public _RMIConnection_Stub()
        {
        }

        /// <summary>
        /// This returns the shared static array itself, so callers must not change it.
        /// </summary>
        public override string[] _ids()
        {
            return _type_ids;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        void global::System.IDisposable.Dispose()
        {
            // Disposing the stub just calls close, so a using block ends the connection the same
            // way an explicit close does.
            close();
        }

        /// <summary>
        /// This is an empty CallerID subclass, and its one instance is stored in kr by the static
        /// constructor.
        /// </summary>
        private sealed class CallerIdImpl : global::ikvm.@internal.CallerID
        {
            internal CallerIdImpl()
            {
            }
        }
    }
}
