/*
 * Implements two RMIConnection operations on an RMI-IIOP client stub. Each one either marshals its
 * arguments into a CORBA request or calls a servant in the same ORB directly. On the remote path,
 * arguments go in declared order into the stream from _request, _invoke sends it, and an
 * ApplicationException reply is rebuilt into a typed exception from its repository ID and then its
 * value. On the local path, _servant_preinvoke yields the servant, and arguments and thrown
 * exceptions are copied through the ORB so caller and servant share no objects. A servant obtained
 * by preinvoke is always followed by _servant_postinvoke.
 */
using System;
using System.Runtime.CompilerServices;

namespace javax.management.remote.rmi
{
    public partial class _RMIConnection_Stub : javax.rmi.CORBA.Stub, java.io.Closeable, java.rmi.Remote, RMIConnection
    {
        /// <summary>
        /// Sends on, iarr and s to the removeNotificationListeners operation, remotely or on the
        /// local servant, and reads no return value; success means no declared exception came back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.ListenerNotFoundException" })]
        public virtual void removeNotificationListeners(javax.management.ObjectName on, java.lang.Integer[] iarr, javax.security.auth.Subject s)
        {
            // Util.isLocal picks the path: false means marshal and send, true means try the
            // servant in this process.
            if (!javax.rmi.CORBA.Util.isLocal(this))
            {
                try
                {
                    // Stays null unless an application-exception reply is read, so the finally
                    // block releases null on success and on remarshal.
                    org.omg.CORBA_2_3.portable.InputStream @in = null;
                    try
                    {
                        // The true flag asks for a reply, which is what lets _invoke surface an
                        // ApplicationException for the catch below.
                        org.omg.CORBA_2_3.portable.OutputStream @out = (org.omg.CORBA_2_3.portable.OutputStream)_request("removeNotificationListeners", true);
                        java.io.Serializable value = default(java.io.Serializable);
                        value.__n419d09ce27d40ccf8a2fb2a7 = on;
                        // Writes follow the parameter order name, integer array, subject, and the
                        // receiving side must read them in this same order.
                        @out.write_value(value, km ?? (km = kt("javax.management.ObjectName")));
                        value = default(java.io.Serializable);
                        value.__n419d09ce27d40ccf8a2fb2a7 = cast_array(iarr).__n419d09ce27d40ccf8a2fb2a7;
                        @out.write_value(value, jq ?? (jq = kt("[Ljava.lang.Integer;")));
                        value = default(java.io.Serializable);
                        value.__n419d09ce27d40ccf8a2fb2a7 = s;
                        @out.write_value(value, kq ?? (kq = kt("javax.security.auth.Subject")));
                        _invoke(@out);
                    }
                    catch (org.omg.CORBA.portable.ApplicationException ex)
                    {
                        @in = (org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
                        // The reply starts with the exception's repository ID, and only after the
                        // ID has chosen the type is the value read. For example,
                        // "IDL:javax/management/ListenerNotFoundEx:1.0" leads to reading and
                        // throwing a ListenerNotFoundException.
                        string __id = @in.read_string();
                        if (java.lang.String.instancehelper_equals(__id, "IDL:java/io/IOEx:1.0"))
                        {
                            throw (java.io.IOException)@in.read_value(jv ?? (jv = kt("java.io.IOException"))).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        if (java.lang.String.instancehelper_equals(__id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
                        {
                            throw (javax.management.InstanceNotFoundException)@in.read_value(kd ?? (kd = kt("javax.management.InstanceNotFoundException"))).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        if (java.lang.String.instancehelper_equals(__id, "IDL:javax/management/ListenerNotFoundEx:1.0"))
                        {
                            throw (javax.management.ListenerNotFoundException)@in.read_value(kg ?? (kg = kt("javax.management.ListenerNotFoundException"))).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        // Any ID outside the three declared exceptions is reported as
                        // UnexpectedException carrying the ID text.
                        throw new java.rmi.UnexpectedException(__id);
                    }
                    catch (org.omg.CORBA.portable.RemarshalException)
                    {
                        // The ORB asked for the request to be sent again, so the whole call
                        // restarts with the same arguments, including the isLocal check. No retry
                        // count limits this recursion.
                        removeNotificationListeners(on, iarr, s);
                    }
                    finally
                    {
                        // Runs on success, on an application exception and on remarshal, and
                        // returns the reply stream to the ORB.
                        _releaseReply(@in);
                    }
                }
                catch (org.omg.CORBA.SystemException ex2)
                {
                    // CORBA system failures from sending or reading are turned into RMI exceptions
                    // by mapSystemException before they reach the caller.
                    throw javax.rmi.CORBA.Util.mapSystemException(ex2);
                }
            }
            else
            {
                // Names the operation and the servant interface expected. A null result means no
                // usable local servant.
                org.omg.CORBA.portable.ServantObject om = _servant_preinvoke("removeNotificationListeners", kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection")));
                if (om == null)
                {
                    // Calling the method again reruns isLocal, and the call goes remote if the
                    // target no longer reports as local.
                    removeNotificationListeners(on, iarr, s);
                    return;
                }
                try
                {
                    // Copies all three arguments in one call, so references shared among them stay
                    // shared in the copies while the servant cannot change the caller's objects.
                    object[] on2 = javax.rmi.CORBA.Util.copyObjects(new object[] { on, iarr, s }, _orb());
                    javax.management.ObjectName __in = (javax.management.ObjectName)on2[0];
                    java.lang.Integer[] __iarr = (java.lang.Integer[])on2[1];
                    javax.security.auth.Subject __s = (javax.security.auth.Subject)on2[2];
                    ((RMIConnection)om.servant).removeNotificationListeners(__in, __iarr, __s);
                }
                catch (System.Exception ex4)
                {
                    System.Exception __ex = java.lang.Throwable.__n1155f79c154aa72c957409fa(ex4, true);
                    // Copying the exception through the ORB gives the caller a separate object, as
                    // a marshalled remote exception would.
                    java.lang.Throwable __ex2 = (java.lang.Throwable)javax.rmi.CORBA.Util.copyObject(__ex, _orb());
                    // Each declared exception type is rethrown with its own type, and anything
                    // else falls through to the wrapping below.
                    if (__ex2 is java.io.IOException)
                    {
                        throw (java.io.IOException)__ex2;
                    }
                    if (__ex2 is javax.management.InstanceNotFoundException)
                    {
                        throw (javax.management.InstanceNotFoundException)__ex2;
                    }
                    if (__ex2 is javax.management.ListenerNotFoundException)
                    {
                        throw (javax.management.ListenerNotFoundException)__ex2;
                    }
                    // Undeclared exceptions go to Util.wrapException, and what it returns is
                    // thrown to the caller.
                    throw javax.rmi.CORBA.Util.wrapException(__ex2);
                }
                finally
                {
                    // Pairs with the non-null preinvoke result and runs whether the servant
                    // returned or threw.
                    _servant_postinvoke(om);
                }
            }
        }

        /// <summary>
        /// Sends on, mo and s to the setAttribute operation, remotely or on the local servant, with
        /// the same request, reply and copy pattern as removeNotificationListeners; six exception
        /// types are declared instead of three.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "java.io.IOException", "javax.management.AttributeNotFoundException", "javax.management.InstanceNotFoundException", "javax.management.InvalidAttributeValueException", "javax.management.MBeanException", "javax.management.ReflectionException" })]
        public virtual void setAttribute(javax.management.ObjectName on, java.rmi.MarshalledObject mo, javax.security.auth.Subject s)
        {
            if (!javax.rmi.CORBA.Util.isLocal(this))
            {
                try
                {
                    org.omg.CORBA_2_3.portable.InputStream @in = null;
                    try
                    {
                        // Requests a reply so that failures on the servant side come back as an
                        // ApplicationException.
                        org.omg.CORBA_2_3.portable.OutputStream @out = (org.omg.CORBA_2_3.portable.OutputStream)_request("setAttribute", true);
                        java.io.Serializable value = default(java.io.Serializable);
                        value.__n419d09ce27d40ccf8a2fb2a7 = on;
                        @out.write_value(value, km ?? (km = kt("javax.management.ObjectName")));
                        value = default(java.io.Serializable);
                        value.__n419d09ce27d40ccf8a2fb2a7 = mo;
                        // The MarshalledObject goes second, between the name and the subject, and
                        // the receiving side must read in this order.
                        @out.write_value(value, jy ?? (jy = kt("java.rmi.MarshalledObject")));
                        value = default(java.io.Serializable);
                        value.__n419d09ce27d40ccf8a2fb2a7 = s;
                        @out.write_value(value, kq ?? (kq = kt("javax.security.auth.Subject")));
                        _invoke(@out);
                    }
                    catch (org.omg.CORBA.portable.ApplicationException ex)
                    {
                        @in = (org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
                        // The ID string is read before any value, and it alone decides which
                        // exception type the following value is read as.
                        string __id = @in.read_string();
                        if (java.lang.String.instancehelper_equals(__id, "IDL:java/io/IOEx:1.0"))
                        {
                            throw (java.io.IOException)@in.read_value(jv ?? (jv = kt("java.io.IOException"))).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        // For example, "IDL:javax/management/AttributeNotFoundEx:1.0" leads to
                        // reading and throwing an AttributeNotFoundException.
                        if (java.lang.String.instancehelper_equals(__id, "IDL:javax/management/AttributeNotFoundEx:1.0"))
                        {
                            throw (javax.management.AttributeNotFoundException)@in.read_value(kb ?? (kb = kt("javax.management.AttributeNotFoundException"))).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        if (java.lang.String.instancehelper_equals(__id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
                        {
                            throw (javax.management.InstanceNotFoundException)@in.read_value(kd ?? (kd = kt("javax.management.InstanceNotFoundException"))).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        if (java.lang.String.instancehelper_equals(__id, "IDL:javax/management/InvalidAttributeValueEx:1.0"))
                        {
                            throw (javax.management.InvalidAttributeValueException)@in.read_value(kf ?? (kf = kt("javax.management.InvalidAttributeValueException"))).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        if (java.lang.String.instancehelper_equals(__id, "IDL:javax/management/MBeanEx:1.0"))
                        {
                            throw (javax.management.MBeanException)@in.read_value(kh ?? (kh = kt("javax.management.MBeanException"))).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        if (java.lang.String.instancehelper_equals(__id, "IDL:javax/management/ReflectionEx:1.0"))
                        {
                            throw (javax.management.ReflectionException)@in.read_value(kn ?? (kn = kt("javax.management.ReflectionException"))).__n419d09ce27d40ccf8a2fb2a7;
                        }
                        // An ID matching none of the six declared exceptions becomes
                        // UnexpectedException carrying the ID text.
                        throw new java.rmi.UnexpectedException(__id);
                    }
                    catch (org.omg.CORBA.portable.RemarshalException)
                    {
                        // Restarts the whole call with the original arguments, with no limit on
                        // how many times this repeats.
                        setAttribute(on, mo, s);
                    }
                    finally
                    {
                        // Releases the reply stream whether or not one was read; it is null unless
                        // an application exception arrived.
                        _releaseReply(@in);
                    }
                }
                catch (org.omg.CORBA.SystemException ex2)
                {
                    // Maps ORB system exceptions to RMI exceptions for the caller.
                    throw javax.rmi.CORBA.Util.mapSystemException(ex2);
                }
            }
            else
            {
                // A null ServantObject leads to calling setAttribute again, which re-checks
                // isLocal.
                org.omg.CORBA.portable.ServantObject om = _servant_preinvoke("setAttribute", kp ?? (kp = kt("javax.management.remote.rmi.RMIConnection")));
                if (om == null)
                {
                    setAttribute(on, mo, s);
                    return;
                }
                try
                {
                    // The servant receives copies of the name, the MarshalledObject and the
                    // subject, made together so aliasing among them is kept.
                    object[] on2 = javax.rmi.CORBA.Util.copyObjects(new object[] { on, mo, s }, _orb());
                    javax.management.ObjectName __in = (javax.management.ObjectName)on2[0];
                    java.rmi.MarshalledObject __mo = (java.rmi.MarshalledObject)on2[1];
                    javax.security.auth.Subject __s = (javax.security.auth.Subject)on2[2];
                    ((RMIConnection)om.servant).setAttribute(__in, __mo, __s);
                }
                catch (System.Exception ex4)
                {
                    System.Exception __ex = java.lang.Throwable.__n1155f79c154aa72c957409fa(ex4, true);
                    // The caller receives a copy of the thrown exception, as it would after a
                    // remote call.
                    java.lang.Throwable __ex2 = (java.lang.Throwable)javax.rmi.CORBA.Util.copyObject(__ex, _orb());
                    if (__ex2 is java.io.IOException)
                    {
                        throw (java.io.IOException)__ex2;
                    }
                    // Each declared type is tested and rethrown with its own type; a type not
                    // listed here falls through to wrapping.
                    if (__ex2 is javax.management.AttributeNotFoundException)
                    {
                        throw (javax.management.AttributeNotFoundException)__ex2;
                    }
                    if (__ex2 is javax.management.InstanceNotFoundException)
                    {
                        throw (javax.management.InstanceNotFoundException)__ex2;
                    }
                    if (__ex2 is javax.management.InvalidAttributeValueException)
                    {
                        throw (javax.management.InvalidAttributeValueException)__ex2;
                    }
                    if (__ex2 is javax.management.MBeanException)
                    {
                        throw (javax.management.MBeanException)__ex2;
                    }
                    if (__ex2 is javax.management.ReflectionException)
                    {
                        throw (javax.management.ReflectionException)__ex2;
                    }
                    // Any undeclared exception is passed to Util.wrapException, and the result is
                    // thrown.
                    throw javax.rmi.CORBA.Util.wrapException(__ex2);
                }
                finally
                {
                    // Always ends the servant call begun by preinvoke, including when the servant
                    // threw.
                    _servant_postinvoke(om);
                }
            }
        }
    }
}
