/*
 * Carries out two remote JMX connection calls, removing notification listeners and setting an
 * attribute, by sending each to a CORBA object either over IIOP or, when the stub is local,
 * straight to the servant in the same ORB. On the remote path, each argument is written as a value
 * type, the request is invoked, and a reply carrying an application exception is turned back into
 * the matching declared Java exception by its repository id. On the local path, the call goes
 * through _servant_preinvoke and _servant_postinvoke, and both arguments and thrown exceptions are
 * copied through the ORB. Type descriptors for the value writes live in fields shared across this
 * partial class, filled on first use.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

#pragma warning disable 109

namespace org.omg.stub.javax.management.remote.rmi
{
    #region RMIConnection_Stub
    
    public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::javax.management.remote.rmi.RMIConnection, global::java.io.Closeable, global::java.rmi.Remote, IDisposable
    {
        
        /// <summary>
        /// Three arguments identify the MBean, the listener ids to drop and the caller's Subject;
        /// the exceptions listed here are the only application exceptions rethrown as themselves,
        /// and any other becomes UnexpectedException on the remote path or is wrapped on the local
        /// one.
        /// </summary>
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
        "java.io.IOException",
        "javax.management.InstanceNotFoundException",
        "javax.management.ListenerNotFoundException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void removeNotificationListeners(global::javax.management.ObjectName on, java.lang.Integer[] iarr, global::javax.security.auth.Subject s) {
            // Util.isLocal picks the path: false means a real IIOP request, true means the servant
            // may be reachable in-process.
            if (!global::javax.rmi.CORBA.Util.isLocal(this)) {
                try {
                    // Declared outside the inner try so the finally can release it; it stays null
                    // on a normal return, so _releaseReply then receives null.
                    global::org.omg.CORBA_2_3.portable.InputStream _input = null;
                    try {
                        // The second argument asks for a reply, so _invoke waits for the server
                        // instead of returning at once.
                        global::org.omg.CORBA_2_3.portable.OutputStream _output = (global::org.omg.CORBA_2_3.portable.OutputStream)this._request("removeNotificationListeners", true);
                        // Each field in these ternaries is assigned on its first use and reused
                        // afterwards, so later calls skip the nx lookup.
                        _output.write_value(global::java.io.Serializable.Cast(on), np != null ? np : (np = nx("javax.management.ObjectName")));
                        // The Integer array goes through cast_array before being written, while
                        // single objects use Serializable.Cast.
                        _output.write_value(this.cast_array(iarr), mq != null ? mq : (mq = nx("[Ljava.lang.Integer;")));
                        _output.write_value(global::java.io.Serializable.Cast(s), nu != null ? nu : (nu = nx("javax.security.auth.Subject")));
                        // Nothing is read from the reply because the operation returns void; a
                        // server-side failure arrives as the ApplicationException caught below.
                        this._invoke(_output);
                        return;
                    } catch (global::org.omg.CORBA.portable.ApplicationException _ex) {
                        // The exception's stream is positioned at the reply body, which begins
                        // with the repository id string read next.
                        _input = (global::org.omg.CORBA_2_3.portable.InputStream)_ex.getInputStream();
                        // For example "IDL:javax/management/InstanceNotFoundEx:1.0" selects the
                        // second branch, which reads the value that follows and throws it as
                        // InstanceNotFoundException.
                        string __code = _input.read_string();
                        if (java.lang.String.instancehelper_equals(__code, "IDL:java/io/IOEx:1.0")) {
                            throw (global::java.io.IOException)_input.read_value(mw != null ? mw : (mw = nx("java.io.IOException"))).ToObject();
                        }
                        if (java.lang.String.instancehelper_equals(__code, "IDL:javax/management/InstanceNotFoundEx:1.0")) {
                            throw (global::javax.management.InstanceNotFoundException)_input.read_value(ne != null ? ne : (ne = nx("javax.management.InstanceNotFoundException"))).ToObject();
                        }
                        if (java.lang.String.instancehelper_equals(__code, "IDL:javax/management/ListenerNotFoundEx:1.0")) {
                            throw (global::javax.management.ListenerNotFoundException)_input.read_value(ni != null ? ni : (ni = nx("javax.management.ListenerNotFoundException"))).ToObject();
                        }
                        // An id matching none of the declared exceptions is reported with the raw
                        // id as the message.
                        throw new global::java.rmi.UnexpectedException(__code);
                    } catch (global::org.omg.CORBA.portable.RemarshalException) {
                        // A RemarshalException asks for the request to be sent again, so the whole
                        // method is re-entered with the same arguments; this also repeats the
                        // isLocal check.
                        removeNotificationListeners(on, iarr, s);
                        return;
                    } finally {
                        // Runs on success, on every throw and on remarshal, so a reply stream
                        // taken from an ApplicationException is always handed back.
                        this._releaseReply(_input);
                    }
                } catch (global::org.omg.CORBA.SystemException _sysEx) {
                    // CORBA system exceptions from any step above become Java RMI exceptions
                    // through the standard mapping, so callers never see raw CORBA types.
                    throw global::javax.rmi.CORBA.Util.mapSystemException(_sysEx);
                }
            } else {
                // The servant lookup names the RMIConnection interface as the expected type.
                global::org.omg.CORBA.portable.ServantObject _so = this._servant_preinvoke("removeNotificationListeners", nt != null ? nt : (nt = nx("javax.management.remote.rmi.RMIConnection")));
                if (_so == null) {
                    // A null servant object means a local call cannot be made now, so the method
                    // is re-entered and the isLocal check runs again.
                    removeNotificationListeners(on, iarr, s);
                    return;
                }
                try {
                    // Copying all three arguments together through the ORB gives the servant its
                    // own instances, so changes it makes do not reach the caller's objects.
                    object[] __params = global::javax.rmi.CORBA.Util.copyObjects(new object[] {
                                    on,
                                    iarr,
                                    s
                                }, this._orb());
                    global::javax.management.ObjectName on_copy = (global::javax.management.ObjectName)__params[0];
                    global::java.lang.Integer[] iarr_copy = (global::java.lang.Integer[])__params[1];
                    global::javax.security.auth.Subject s_copy = (global::javax.security.auth.Subject)__params[2];
                    ((global::javax.management.remote.rmi.RMIConnection)_so.servant).removeNotificationListeners(on_copy, iarr_copy, s_copy);
                } catch (global::System.Exception _ex) {
                    // The thrown exception is copied as well, so the caller receives an instance
                    // separate from the one the servant created.
                    global::System.Exception __ex = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(_ex, this._orb());
                    if (__ex is global::java.io.IOException) {
                        throw (global::java.io.IOException)__ex;
                    }
                    if (__ex is global::javax.management.InstanceNotFoundException) {
                        throw (global::javax.management.InstanceNotFoundException)__ex;
                    }
                    if (__ex is global::javax.management.ListenerNotFoundException) {
                        throw (global::javax.management.ListenerNotFoundException)__ex;
                    }
                    // Anything outside the declared list, including runtime errors, leaves through
                    // Util.wrapException rather than as its original type.
                    throw global::javax.rmi.CORBA.Util.wrapException(__ex);
                } finally {
                    // Paired with the _servant_preinvoke above; it runs only after a non-null
                    // servant was obtained, because the null case returns before this try.
                    this._servant_postinvoke(_so);
                }
            }
        }
        
        /// <summary>
        /// Same structure as removeNotificationListeners, with a MarshalledObject carrying the new
        /// attribute and six declared exceptions, each recognized on both paths.
        /// </summary>
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
        "java.io.IOException",
        "javax.management.AttributeNotFoundException",
        "javax.management.InstanceNotFoundException",
        "javax.management.InvalidAttributeValueException",
        "javax.management.MBeanException",
        "javax.management.ReflectionException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setAttribute(global::javax.management.ObjectName on, global::java.rmi.MarshalledObject mo, global::javax.security.auth.Subject s) {
            // isLocal chooses between the IIOP request below and the in-process servant call in
            // the else branch.
            if (!global::javax.rmi.CORBA.Util.isLocal(this)) {
                try {
                    global::org.omg.CORBA_2_3.portable.InputStream _input = null;
                    try {
                        global::org.omg.CORBA_2_3.portable.OutputStream _output = (global::org.omg.CORBA_2_3.portable.OutputStream)this._request("setAttribute", true);
                        _output.write_value(global::java.io.Serializable.Cast(on), np != null ? np : (np = nx("javax.management.ObjectName")));
                        // The MarshalledObject is written as a single value under its own cached
                        // descriptor, next to the shared ObjectName and Subject descriptors.
                        _output.write_value(global::java.io.Serializable.Cast(mo), mz != null ? mz : (mz = nx("java.rmi.MarshalledObject")));
                        _output.write_value(global::java.io.Serializable.Cast(s), nu != null ? nu : (nu = nx("javax.security.auth.Subject")));
                        this._invoke(_output);
                        return;
                    } catch (global::org.omg.CORBA.portable.ApplicationException _ex) {
                        _input = (global::org.omg.CORBA_2_3.portable.InputStream)_ex.getInputStream();
                        // The id chain is checked in declared order; the first exact string match
                        // decides which exception type is read and thrown.
                        string __code = _input.read_string();
                        if (java.lang.String.instancehelper_equals(__code, "IDL:java/io/IOEx:1.0")) {
                            throw (global::java.io.IOException)_input.read_value(mw != null ? mw : (mw = nx("java.io.IOException"))).ToObject();
                        }
                        if (java.lang.String.instancehelper_equals(__code, "IDL:javax/management/AttributeNotFoundEx:1.0")) {
                            throw (global::javax.management.AttributeNotFoundException)_input.read_value(nc != null ? nc : (nc = nx("javax.management.AttributeNotFoundException"))).ToObject();
                        }
                        if (java.lang.String.instancehelper_equals(__code, "IDL:javax/management/InstanceNotFoundEx:1.0")) {
                            throw (global::javax.management.InstanceNotFoundException)_input.read_value(ne != null ? ne : (ne = nx("javax.management.InstanceNotFoundException"))).ToObject();
                        }
                        if (java.lang.String.instancehelper_equals(__code, "IDL:javax/management/InvalidAttributeValueEx:1.0")) {
                            throw (global::javax.management.InvalidAttributeValueException)_input.read_value(nh != null ? nh : (nh = nx("javax.management.InvalidAttributeValueException"))).ToObject();
                        }
                        if (java.lang.String.instancehelper_equals(__code, "IDL:javax/management/MBeanEx:1.0")) {
                            throw (global::javax.management.MBeanException)_input.read_value(nj != null ? nj : (nj = nx("javax.management.MBeanException"))).ToObject();
                        }
                        if (java.lang.String.instancehelper_equals(__code, "IDL:javax/management/ReflectionEx:1.0")) {
                            throw (global::javax.management.ReflectionException)_input.read_value(nq != null ? nq : (nq = nx("javax.management.ReflectionException"))).ToObject();
                        }
                        // Reached when the server raised an exception this operation does not
                        // declare.
                        throw new global::java.rmi.UnexpectedException(__code);
                    } catch (global::org.omg.CORBA.portable.RemarshalException) {
                        // Remarshal resends by calling setAttribute again with the original
                        // arguments.
                        setAttribute(on, mo, s);
                        return;
                    } finally {
                        this._releaseReply(_input);
                    }
                } catch (global::org.omg.CORBA.SystemException _sysEx) {
                    throw global::javax.rmi.CORBA.Util.mapSystemException(_sysEx);
                }
            } else {
                global::org.omg.CORBA.portable.ServantObject _so = this._servant_preinvoke("setAttribute", nt != null ? nt : (nt = nx("javax.management.remote.rmi.RMIConnection")));
                if (_so == null) {
                    // With no servant available, the call starts over and the path is chosen
                    // again.
                    setAttribute(on, mo, s);
                    return;
                }
                try {
                    // Index order in the copied array follows the argument order, which the casts
                    // below rely on.
                    object[] __params = global::javax.rmi.CORBA.Util.copyObjects(new object[] {
                                    on,
                                    mo,
                                    s
                                }, this._orb());
                    global::javax.management.ObjectName on_copy = (global::javax.management.ObjectName)__params[0];
                    global::java.rmi.MarshalledObject mo_copy = (global::java.rmi.MarshalledObject)__params[1];
                    global::javax.security.auth.Subject s_copy = (global::javax.security.auth.Subject)__params[2];
                    ((global::javax.management.remote.rmi.RMIConnection)_so.servant).setAttribute(on_copy, mo_copy, s_copy);
                } catch (global::System.Exception _ex) {
                    global::System.Exception __ex = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(_ex, this._orb());
                    if (__ex is global::java.io.IOException) {
                        throw (global::java.io.IOException)__ex;
                    }
                    if (__ex is global::javax.management.AttributeNotFoundException) {
                        throw (global::javax.management.AttributeNotFoundException)__ex;
                    }
                    if (__ex is global::javax.management.InstanceNotFoundException) {
                        throw (global::javax.management.InstanceNotFoundException)__ex;
                    }
                    if (__ex is global::javax.management.InvalidAttributeValueException) {
                        throw (global::javax.management.InvalidAttributeValueException)__ex;
                    }
                    if (__ex is global::javax.management.MBeanException) {
                        throw (global::javax.management.MBeanException)__ex;
                    }
                    if (__ex is global::javax.management.ReflectionException) {
                        throw (global::javax.management.ReflectionException)__ex;
                    }
                    // Undeclared exceptions from the local servant are wrapped, matching how
                    // unknown ids are rejected on the remote path.
                    throw global::javax.rmi.CORBA.Util.wrapException(__ex);
                } finally {
                    // Releases the servant obtained by _servant_preinvoke whether the call
                    // returned or threw.
                    this._servant_postinvoke(_so);
                }
            }
        }
    }
    #endregion
}
