/*
 * A CORBA client stub for the RMIConnection interface, holding two overloads of
 * removeNotificationListener. Each overload first asks Util.isLocal whether the target lives in
 * this process. Remote calls marshal the arguments into a request, send it with _invoke, and turn
 * declared application exceptions back into Java exceptions. Local calls hand argument copies
 * straight to the servant that _servant_preinvoke returns. Both overloads use the same lazily
 * filled fields as the second argument to write_value, read_value and _servant_preinvoke, so
 * whichever overload runs first fills a field for the other.
 */
using System;
using System.Runtime.CompilerServices;

namespace org.omg.stub.javax.management.remote.rmi
{
    public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection, IDisposable
    {
        /// <summary>
        /// The five-argument overload also sends the two MarshalledObject values; otherwise its
        /// control flow matches the three-argument overload further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.ListenerNotFoundException" })]
        public virtual void removeNotificationListener(global::javax.management.ObjectName on1, global::javax.management.ObjectName on2, global::java.rmi.MarshalledObject mo1, global::java.rmi.MarshalledObject mo2, global::javax.security.auth.Subject s)
        {
            // When the stub is not local, the call goes over the ORB; otherwise it goes to the
            // else branch, which skips marshalling.
            if (!global::javax.rmi.CORBA.Util.isLocal(this))
            {
                try
                {
                    // _input stays null unless an ApplicationException arrives, so on success the
                    // finally block passes null to _releaseReply.
                    global::org.omg.CORBA_2_3.portable.InputStream _input = null;
                    try
                    {
                        // The operation name spells out every parameter type so the receiver can
                        // tell the overloads apart, and it has to match exactly what the other
                        // side expects; true asks for a reply.
                        global::org.omg.CORBA_2_3.portable.OutputStream _output = (global::org.omg.CORBA_2_3.portable.OutputStream)_request("removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__java_rmi_MarshalledObject__javax_security_auth_Subject", true);
                        // Each field is fetched from nx only while it is still null and then
                        // reused; on1 and on2 share one field, and so do mo1 and mo2.
                        if (np == null)
                            np = nx("javax.management.ObjectName");
                        _output.write_value(global::java.io.Serializable.Cast(on1), np);
                        if (np == null)
                            np = nx("javax.management.ObjectName");
                        _output.write_value(global::java.io.Serializable.Cast(on2), np);
                        if (mz == null)
                            mz = nx("java.rmi.MarshalledObject");
                        _output.write_value(global::java.io.Serializable.Cast(mo1), mz);
                        if (mz == null)
                            mz = nx("java.rmi.MarshalledObject");
                        _output.write_value(global::java.io.Serializable.Cast(mo2), mz);
                        if (nu == null)
                            nu = nx("javax.security.auth.Subject");
                        _output.write_value(global::java.io.Serializable.Cast(s), nu);
                        // _invoke sends the request and returns normally on success; a declared
                        // exception from the callee arrives here as an ApplicationException.
                        _invoke(_output);
                    }
                    catch (global::org.omg.CORBA.portable.ApplicationException _ex)
                    {
                        _input = (global::org.omg.CORBA_2_3.portable.InputStream)_ex.getInputStream();
                        // The reply stream begins with a repository id string, which chooses the
                        // exception type for the read_value call that follows.
                        string _id = _input.read_string();
                        if (_id == "IDL:java/io/IOEx:1.0")
                        {
                            if (mw == null)
                                mw = nx("java.io.IOException");
                            throw (global::java.io.IOException)_input.read_value(mw).ToObject();
                        }
                        if (_id == "IDL:javax/management/InstanceNotFoundEx:1.0")
                        {
                            if (ne == null)
                                ne = nx("javax.management.InstanceNotFoundException");
                            throw (global::javax.management.InstanceNotFoundException)_input.read_value(ne).ToObject();
                        }
                        if (_id == "IDL:javax/management/ListenerNotFoundEx:1.0")
                        {
                            if (ni == null)
                                ni = nx("javax.management.ListenerNotFoundException");
                            throw (global::javax.management.ListenerNotFoundException)_input.read_value(ni).ToObject();
                        }
                        // An id that matches none of the three declared exceptions is reported as
                        // an UnexpectedException that carries the id text.
                        throw new global::java.rmi.UnexpectedException(_id);
                    }
                    catch (global::org.omg.CORBA.portable.RemarshalException)
                    {
                        // On RemarshalException the whole method runs again, repeating the isLocal
                        // check, building a fresh request and re-marshalling the unchanged
                        // arguments; nothing limits how many retries happen.
                        removeNotificationListener(on1, on2, mo1, mo2, s);
                    }
                    finally
                    {
                        // This runs on every exit from the inner try, including after a retry has
                        // returned or an exception has been thrown from the reply.
                        _releaseReply(_input);
                    }
                }
                catch (global::org.omg.CORBA.SystemException _ex)
                {
                    // CORBA system failures, including any thrown while marshalling, are converted
                    // by Util.mapSystemException, and its result is thrown.
                    throw global::javax.rmi.CORBA.Util.mapSystemException(_ex);
                }
            }
            else
            {
                // The local path passes the same operation name to _servant_preinvoke.
                string _operationName = "removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__java_rmi_MarshalledObject__javax_security_auth_Subject";
                if (nt == null)
                    nt = nx("javax.management.remote.rmi.RMIConnection");
                // A null result means no servant can be used locally for this call right now.
                global::org.omg.CORBA.portable.ServantObject _so = _servant_preinvoke(_operationName, nt);
                if (_so == null)
                {
                    // Recursing sends the call back through the isLocal check, so it can end up on
                    // the remote path; return keeps the code below from dereferencing a null
                    // servant object.
                    removeNotificationListener(on1, on2, mo1, mo2, s);
                    return;
                }
                try
                {
                    // The servant gets the objects that Util.copyObjects returns, cast back by
                    // position, so the order in this array has to match the casts below and the
                    // parameter order.
                    object[] _args = global::javax.rmi.CORBA.Util.copyObjects(new object[] { on1, on2, mo1, mo2, s }, _orb());
                    global::javax.management.ObjectName _on1 = (global::javax.management.ObjectName)_args[0];
                    global::javax.management.ObjectName _on2 = (global::javax.management.ObjectName)_args[1];
                    global::java.rmi.MarshalledObject _mo1 = (global::java.rmi.MarshalledObject)_args[2];
                    global::java.rmi.MarshalledObject _mo2 = (global::java.rmi.MarshalledObject)_args[3];
                    global::javax.security.auth.Subject _s = (global::javax.security.auth.Subject)_args[4];
                    ((global::javax.management.remote.rmi.RMIConnection)_so.servant).removeNotificationListener(_on1, _on2, _mo1, _mo2, _s);
                }
                catch (System.Exception _ex)
                {
                    // Any exception from the servant goes through Util.copyObject before the
                    // caller sees it, so the type checks below look at the copy.
                    System.Exception _exCopy = (System.Exception)global::javax.rmi.CORBA.Util.copyObject(_ex, _orb());
                    // The three declared exception types are rethrown with their own types so
                    // callers can catch them exactly as they would on the remote path.
                    if (_exCopy is global::java.io.IOException)
                        throw (global::java.io.IOException)_exCopy;
                    if (_exCopy is global::javax.management.InstanceNotFoundException)
                        throw (global::javax.management.InstanceNotFoundException)_exCopy;
                    if (_exCopy is global::javax.management.ListenerNotFoundException)
                        throw (global::javax.management.ListenerNotFoundException)_exCopy;
                    // Anything undeclared, such as a runtime exception, is handed to
                    // Util.wrapException, and whatever that returns is thrown.
                    throw global::javax.rmi.CORBA.Util.wrapException(_exCopy);
                }
                finally
                {
                    // _servant_postinvoke runs only when _servant_preinvoke returned a servant
                    // object, because the null case returns before this try.
                    _servant_postinvoke(_so);
                }
            }
        }

        /// <summary>
        /// The three-argument overload follows the same path as the five-argument one but sends
        /// only the two names and the Subject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.ListenerNotFoundException" })]
        public virtual void removeNotificationListener(global::javax.management.ObjectName on1, global::javax.management.ObjectName on2, global::javax.security.auth.Subject s)
        {
            if (!global::javax.rmi.CORBA.Util.isLocal(this))
            {
                try
                {
                    global::org.omg.CORBA_2_3.portable.InputStream _input = null;
                    try
                    {
                        // This name leaves out the MarshalledObject parameters, so the receiver
                        // dispatches it separately from the five-argument operation.
                        global::org.omg.CORBA_2_3.portable.OutputStream _output = (global::org.omg.CORBA_2_3.portable.OutputStream)_request("removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject", true);
                        if (np == null)
                            np = nx("javax.management.ObjectName");
                        _output.write_value(global::java.io.Serializable.Cast(on1), np);
                        if (np == null)
                            np = nx("javax.management.ObjectName");
                        _output.write_value(global::java.io.Serializable.Cast(on2), np);
                        if (nu == null)
                            nu = nx("javax.security.auth.Subject");
                        _output.write_value(global::java.io.Serializable.Cast(s), nu);
                        _invoke(_output);
                    }
                    catch (global::org.omg.CORBA.portable.ApplicationException _ex)
                    {
                        _input = (global::org.omg.CORBA_2_3.portable.InputStream)_ex.getInputStream();
                        string _id = _input.read_string();
                        // The id comparisons and exception types are the same as in the
                        // five-argument overload, so a change to one list needs the same change in
                        // the other.
                        if (_id == "IDL:java/io/IOEx:1.0")
                        {
                            if (mw == null)
                                mw = nx("java.io.IOException");
                            throw (global::java.io.IOException)_input.read_value(mw).ToObject();
                        }
                        if (_id == "IDL:javax/management/InstanceNotFoundEx:1.0")
                        {
                            if (ne == null)
                                ne = nx("javax.management.InstanceNotFoundException");
                            throw (global::javax.management.InstanceNotFoundException)_input.read_value(ne).ToObject();
                        }
                        if (_id == "IDL:javax/management/ListenerNotFoundEx:1.0")
                        {
                            if (ni == null)
                                ni = nx("javax.management.ListenerNotFoundException");
                            throw (global::javax.management.ListenerNotFoundException)_input.read_value(ni).ToObject();
                        }
                        throw new global::java.rmi.UnexpectedException(_id);
                    }
                    catch (global::org.omg.CORBA.portable.RemarshalException)
                    {
                        // The retry calls this three-argument overload, not the five-argument one,
                        // so the operation stays the same.
                        removeNotificationListener(on1, on2, s);
                    }
                    finally
                    {
                        _releaseReply(_input);
                    }
                }
                catch (global::org.omg.CORBA.SystemException _ex)
                {
                    throw global::javax.rmi.CORBA.Util.mapSystemException(_ex);
                }
            }
            else
            {
                string _operationName = "removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject";
                if (nt == null)
                    nt = nx("javax.management.remote.rmi.RMIConnection");
                global::org.omg.CORBA.portable.ServantObject _so = _servant_preinvoke(_operationName, nt);
                // As before, a null servant object sends the call back through the full method
                // instead of calling the servant.
                if (_so == null)
                {
                    removeNotificationListener(on1, on2, s);
                    return;
                }
                try
                {
                    // Three arguments are copied here, and their positions 0 to 2 line up with the
                    // casts to ObjectName, ObjectName and Subject.
                    object[] _args = global::javax.rmi.CORBA.Util.copyObjects(new object[] { on1, on2, s }, _orb());
                    global::javax.management.ObjectName _on1 = (global::javax.management.ObjectName)_args[0];
                    global::javax.management.ObjectName _on2 = (global::javax.management.ObjectName)_args[1];
                    global::javax.security.auth.Subject _s = (global::javax.security.auth.Subject)_args[2];
                    ((global::javax.management.remote.rmi.RMIConnection)_so.servant).removeNotificationListener(_on1, _on2, _s);
                }
                catch (System.Exception _ex)
                {
                    System.Exception _exCopy = (System.Exception)global::javax.rmi.CORBA.Util.copyObject(_ex, _orb());
                    if (_exCopy is global::java.io.IOException)
                        throw (global::java.io.IOException)_exCopy;
                    if (_exCopy is global::javax.management.InstanceNotFoundException)
                        throw (global::javax.management.InstanceNotFoundException)_exCopy;
                    if (_exCopy is global::javax.management.ListenerNotFoundException)
                        throw (global::javax.management.ListenerNotFoundException)_exCopy;
                    // Exceptions outside the declared list are wrapped in the same way as in the
                    // five-argument overload.
                    throw global::javax.rmi.CORBA.Util.wrapException(_exCopy);
                }
                finally
                {
                    _servant_postinvoke(_so);
                }
            }
        }
    }
}
