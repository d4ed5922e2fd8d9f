/*
 * Implements two RMIConnection operations on a CORBA stub, each with a remote path and a
 * co-located path. When Util.isLocal reports that the target is in another process, the arguments
 * are written into a request in parameter order and sent with _invoke, and the reply is read back.
 * Declared exceptions arrive as an ApplicationException and are rethrown by matching their
 * repository id. When the servant is local, the arguments, the result and any exception are copied
 * through the ORB, so the caller and the servant share no mutable objects. Both methods fill the
 * same fields (km, kq, jv, kd, kp) only while they are null, so a value stored by one method is
 * reused by the other.
 */
using System;

namespace javax.management.remote.rmi
{
    public partial class _RMIConnection_Stub : javax.rmi.CORBA.Stub, java.io.Closeable, java.rmi.Remote, RMIConnection, IDisposable
    {
        /// <summary>
        /// Forwards getObjectInstance to the remote or local servant. Its declared failures are
        /// IOException and InstanceNotFoundException. Any other application error becomes an
        /// UnexpectedException on the remote path, or a wrapped exception on the local path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)][IKVM.Attributes.ThrowsAttribute(new string[] {
            "java.io.IOException",
            "javax.management.InstanceNotFoundException"})]
        public virtual ObjectInstance getObjectInstance(ObjectName on, javax.security.auth.Subject s)
        {
            // When isLocal is false, the object lives in another ORB process, so the call must go
            // over the wire.
            if (!javax.rmi.CORBA.Util.isLocal(this))
            {
                try
                {
                    org.omg.CORBA_2_3.portable.InputStream input = null;
                    try
                    {
                        // _request opens the outgoing request for the operation
                        // "getObjectInstance". Passing true asks for a reply, which is needed to
                        // get the return value.
                        org.omg.CORBA_2_3.portable.OutputStream output = (org.omg.CORBA_2_3.portable.OutputStream)_request("getObjectInstance", true);
                        java.io.Serializable value = default(java.io.Serializable);
                        // km is assigned from kt only while it is null, so later calls reuse the
                        // stored value. The same guard protects every cached field below.
                        if (km == null)
                        {
                            km = kt("javax.management.ObjectName");
                        }
                        // Arguments are written in declaration order, the name and then the
                        // Subject. The encoding is positional and the receiving side reads the
                        // values in that order, so swapping the writes would misread both.
                        value.__n419d09ce27d40ccf8a2fb2a7 = on;
                        output.write_value(value, km);
                        if (kq == null)
                        {
                            kq = kt("javax.security.auth.Subject");
                        }
                        value.__n419d09ce27d40ccf8a2fb2a7 = s;
                        output.write_value(value, kq);
                        // _invoke sends the request and waits for the reply. A normal reply gives
                        // the stream from which the return value is read.
                        input = (org.omg.CORBA_2_3.portable.InputStream)_invoke(output);
                        if (kl == null)
                        {
                            kl = kt("javax.management.ObjectInstance");
                        }
                        return (ObjectInstance)input.read_value(kl).__n419d09ce27d40ccf8a2fb2a7;
                    }
                    catch (org.omg.CORBA.portable.ApplicationException e)
                    {
                        // An ApplicationException means the servant threw a declared exception.
                        // Its stream begins with the repository id string, which decides which
                        // type to read next.
                        input = (org.omg.CORBA_2_3.portable.InputStream)e.getInputStream();
                        string id = input.read_string();
                        // For example, an id of IDL:java/io/IOEx:1.0 reads the body as an
                        // IOException and rethrows it as that type.
                        if (java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
                        {
                            if (jv == null)
                            {
                                jv = kt("java.io.IOException");
                            }
                            throw (java.io.IOException)input.read_value(jv).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        if (java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
                        {
                            if (kd == null)
                            {
                                kd = kt("javax.management.InstanceNotFoundException");
                            }
                            throw (javax.management.InstanceNotFoundException)input.read_value(kd).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        // An id that matches neither declared exception cannot be rethrown as its
                        // own type, so it surfaces as an UnexpectedException that carries the id.
                        throw new java.rmi.UnexpectedException(id);
                    }
                    catch (org.omg.CORBA.portable.RemarshalException)
                    {
                        // A RemarshalException asks for the request to be sent again. The method
                        // calls itself with the same arguments and sets no retry limit.
                        return getObjectInstance(on, s);
                    }
                    finally
                    {
                        // This runs on every exit, including throws and retries, so the reply
                        // stream is handed back to the ORB. input is still null if the failure
                        // happened before any reply arrived.
                        _releaseReply(input);
                    }
                }
                catch (org.omg.CORBA.SystemException ex)
                {
                    // CORBA system exceptions are replaced by whatever mapSystemException returns,
                    // which keeps CORBA types out of the RMIConnection contract.
                    throw javax.rmi.CORBA.Util.mapSystemException(ex);
                }
            }
            else
            {
                if (kp == null)
                {
                    kp = kt("javax.management.remote.rmi.RMIConnection");
                }
                // _servant_preinvoke asks the ORB for the co-located servant of this operation,
                // checked against the interface type held in kp.
                org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke("getObjectInstance", kp);
                if (servantObject == null)
                {
                    // A null servant means the local shortcut is not available for this call, so
                    // the method starts over and isLocal is asked again.
                    return getObjectInstance(on, s);
                }
                try
                {
                    // Both arguments are copied in one copyObjects call so that pass-by-value
                    // holds just as it does on the wire. Objects shared between the two arguments
                    // stay shared in the copies.
                    object[] args = javax.rmi.CORBA.Util.copyObjects(new object[] { on, s }, _orb());
                    ObjectName onCopy = (ObjectName)args[0];
                    javax.security.auth.Subject sCopy = (javax.security.auth.Subject)args[1];
                    ObjectInstance result = ((RMIConnection)servantObject.servant).getObjectInstance(onCopy, sCopy);
                    // The result is copied as well, so the caller cannot change servant state
                    // through it.
                    return (ObjectInstance)javax.rmi.CORBA.Util.copyObject((object)result, _orb());
                }
                catch (System.Exception exception)
                {
                    // The exception is copied before it is rethrown, for the same value semantics.
                    // Declared types are rethrown as themselves, and everything else goes through
                    // wrapException.
                    System.Exception exceptionCopy = (System.Exception)javax.rmi.CORBA.Util.copyObject((object)exception, _orb());
                    if (exceptionCopy is java.io.IOException)
                    {
                        throw (java.io.IOException)exceptionCopy;
                    }
                    if (exceptionCopy is javax.management.InstanceNotFoundException)
                    {
                        throw (javax.management.InstanceNotFoundException)exceptionCopy;
                    }
                    throw javax.rmi.CORBA.Util.wrapException(exceptionCopy);
                }
                finally
                {
                    // This pairs with _servant_preinvoke and runs on every exit once a servant has
                    // been obtained.
                    _servant_postinvoke(servantObject);
                }
            }
        }
        
        /// <summary>
        /// Uses the same two-path scheme as getObjectInstance, for five arguments: an ObjectName, a
        /// string, a MarshalledObject, a string array and a Subject. It adds MBeanException and
        /// ReflectionException to the declared failures.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)][IKVM.Attributes.ThrowsAttribute(new string[] {
            "java.io.IOException",
            "javax.management.InstanceNotFoundException",
            "javax.management.MBeanException",
            "javax.management.ReflectionException"})]
        public virtual object invoke(ObjectName on, string str, java.rmi.MarshalledObject mo, string[] strarr, javax.security.auth.Subject s)
        {
            if (!javax.rmi.CORBA.Util.isLocal(this))
            {
                try
                {
                    org.omg.CORBA_2_3.portable.InputStream input = null;
                    try
                    {
                        // The operation name "invoke" must match the name the servant side
                        // dispatches on.
                        org.omg.CORBA_2_3.portable.OutputStream output = (org.omg.CORBA_2_3.portable.OutputStream)_request("invoke", true);
                        java.io.Serializable value = default(java.io.Serializable);
                        // Five values go out in parameter order: the ObjectName, the string, the
                        // MarshalledObject, the string array and the Subject. The receiving side
                        // reads them by position.
                        if (km == null)
                        {
                            km = kt("javax.management.ObjectName");
                        }
                        value.__n419d09ce27d40ccf8a2fb2a7 = on;
                        output.write_value(value, km);
                        if (jx == null)
                        {
                            jx = kt("java.lang.String");
                        }
                        value.__n419d09ce27d40ccf8a2fb2a7 = str;
                        output.write_value(value, jx);
                        if (jy == null)
                        {
                            jy = kt("java.rmi.MarshalledObject");
                        }
                        value.__n419d09ce27d40ccf8a2fb2a7 = mo;
                        output.write_value(value, jy);
                        java.io.Serializable signature = cast_array(strarr);
                        if (jr == null)
                        {
                            jr = kt("[Ljava.lang.String;");
                        }
                        value.__n419d09ce27d40ccf8a2fb2a7 = signature.__n419d09ce27d40ccf8a2fb2a7;
                        output.write_value(value, jr);
                        if (kq == null)
                        {
                            kq = kt("javax.security.auth.Subject");
                        }
                        value.__n419d09ce27d40ccf8a2fb2a7 = s;
                        output.write_value(value, kq);
                        input = (org.omg.CORBA_2_3.portable.InputStream)_invoke(output);
                        // The return type is object, so the reply is read with readAny, which
                        // carries its own type information instead of using a cached field.
                        return javax.rmi.CORBA.Util.readAny((org.omg.CORBA.portable.InputStream)input);
                    }
                    catch (org.omg.CORBA.portable.ApplicationException e)
                    {
                        // The id dispatch works as in getObjectInstance but covers four declared
                        // exceptions. The checks run in order and the first match wins.
                        input = (org.omg.CORBA_2_3.portable.InputStream)e.getInputStream();
                        string id = input.read_string();
                        if (java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
                        {
                            if (jv == null)
                            {
                                jv = kt("java.io.IOException");
                            }
                            throw (java.io.IOException)input.read_value(jv).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        if (java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
                        {
                            if (kd == null)
                            {
                                kd = kt("javax.management.InstanceNotFoundException");
                            }
                            throw (javax.management.InstanceNotFoundException)input.read_value(kd).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        if (java.lang.String.instancehelper_equals(id, "IDL:javax/management/MBeanEx:1.0"))
                        {
                            if (kh == null)
                            {
                                kh = kt("javax.management.MBeanException");
                            }
                            throw (javax.management.MBeanException)input.read_value(kh).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        if (java.lang.String.instancehelper_equals(id, "IDL:javax/management/ReflectionEx:1.0"))
                        {
                            if (kn == null)
                            {
                                kn = kt("javax.management.ReflectionException");
                            }
                            throw (javax.management.ReflectionException)input.read_value(kn).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        // Any id outside the four declared ones becomes an UnexpectedException
                        // carrying that id.
                        throw new java.rmi.UnexpectedException(id);
                    }
                    catch (org.omg.CORBA.portable.RemarshalException)
                    {
                        // On a RemarshalException, the call is retried with the same five
                        // arguments, as in getObjectInstance.
                        return invoke(on, str, mo, strarr, s);
                    }
                    finally
                    {
                        _releaseReply(input);
                    }
                }
                catch (org.omg.CORBA.SystemException ex)
                {
                    throw javax.rmi.CORBA.Util.mapSystemException(ex);
                }
            }
            else
            {
                if (kp == null)
                {
                    kp = kt("javax.management.remote.rmi.RMIConnection");
                }
                // The preinvoke names "invoke", so the servant is looked up for this operation.
                org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke("invoke", kp);
                if (servantObject == null)
                {
                    return invoke(on, str, mo, strarr, s);
                }
                try
                {
                    // All five arguments are copied in one call. The array indexes below must
                    // follow the order of this object array, or the casts will fail or pair values
                    // with the wrong parameters.
                    object[] args = javax.rmi.CORBA.Util.copyObjects(new object[] { on, str, mo, strarr, s }, _orb());
                    ObjectName onCopy = (ObjectName)args[0];
                    string strCopy = (string)args[1];
                    java.rmi.MarshalledObject moCopy = (java.rmi.MarshalledObject)args[2];
                    string[] strarrCopy = (string[])args[3];
                    javax.security.auth.Subject sCopy = (javax.security.auth.Subject)args[4];
                    object result = ((RMIConnection)servantObject.servant).invoke(onCopy, strCopy, moCopy, strarrCopy, sCopy);
                    // Copying the result keeps the returned object separate from anything the
                    // servant still holds.
                    return javax.rmi.CORBA.Util.copyObject(result, _orb());
                }
                catch (System.Exception exception)
                {
                    // After copying, the declared exception types are rethrown in the same order
                    // in which the remote path checks their ids. Any other exception is wrapped.
                    System.Exception exceptionCopy = (System.Exception)javax.rmi.CORBA.Util.copyObject((object)exception, _orb());
                    if (exceptionCopy is java.io.IOException)
                    {
                        throw (java.io.IOException)exceptionCopy;
                    }
                    if (exceptionCopy is javax.management.InstanceNotFoundException)
                    {
                        throw (javax.management.InstanceNotFoundException)exceptionCopy;
                    }
                    if (exceptionCopy is javax.management.MBeanException)
                    {
                        throw (javax.management.MBeanException)exceptionCopy;
                    }
                    if (exceptionCopy is javax.management.ReflectionException)
                    {
                        throw (javax.management.ReflectionException)exceptionCopy;
                    }
                    throw javax.rmi.CORBA.Util.wrapException(exceptionCopy);
                }
                finally
                {
                    // This releases the servant obtained above, whether the call returned or
                    // threw.
                    _servant_postinvoke(servantObject);
                }
            }
        }
    }
}
