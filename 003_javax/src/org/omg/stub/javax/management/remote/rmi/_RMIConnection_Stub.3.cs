/*
 * Implements createMBean for a CORBA-based RMI connection stub, choosing one of two paths on each
 * call. When the target is remote, the arguments are written into a request stream and the reply
 * is read back as an ObjectInstance. Application exceptions in the reply are turned back into the
 * declared checked types by their repository id. When the target is in the same process, the call
 * goes straight to the servant object, and the arguments, the result and any thrown exception are
 * copied through the ORB. Both paths restart the whole call from the top when the ORB asks for a
 * remarshal or gives back no servant.
 */
using System;
namespace org.omg.stub.javax.management.remote.rmi
{
    public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection, IDisposable
    {
        /// <summary>
        /// The seven exception types listed here are the same ones that both paths below rethrow
        /// unchanged; any other failure reaches the caller only in wrapped or mapped form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "javax.management.InstanceAlreadyExistsException", "javax.management.InstanceNotFoundException", "javax.management.MBeanException", "javax.management.MBeanRegistrationException", "javax.management.NotCompliantMBeanException", "javax.management.ReflectionException" })]
        public virtual global::javax.management.ObjectInstance createMBean(string str, global::javax.management.ObjectName on1, global::javax.management.ObjectName on2, global::javax.security.auth.Subject s)
        {
            // The same overload-qualified operation name is used for the remote request and for
            // the local servant lookup, so the two paths stay tied to this one createMBean
            // overload.
            const string operation = "createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject";
            // Util.isLocal decides the path on every call, including each recursive retry below,
            // so a retry can take a different path than the first attempt.
            if (!global::javax.rmi.CORBA.Util.isLocal(this))
            {
                // Declared outside the inner try so that the finally block can release whichever
                // reply stream was read, whether it came from a normal reply or from an exception.
                global::org.omg.CORBA_2_3.portable.InputStream input = null;
                try
                {
                    try
                    {
                        // Passing true asks for a reply. The four arguments are then written in
                        // parameter order, which must match the order in which the receiving side
                        // reads them.
                        global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)_request(operation, true);
                        // Each `??` expression calls the helper only while its field is still
                        // null, and reuses the stored value after that, so the same field (such as
                        // np for both ObjectName arguments) is shared across calls.
                        output.write_value(global::java.io.Serializable.Cast(str), my ?? (my = nx("java.lang.String")));
                        output.write_value(global::java.io.Serializable.Cast(on1), np ?? (np = nx("javax.management.ObjectName")));
                        output.write_value(global::java.io.Serializable.Cast(on2), np ?? (np = nx("javax.management.ObjectName")));
                        output.write_value(global::java.io.Serializable.Cast(s), nu ?? (nu = nx("javax.security.auth.Subject")));
                        input = (global::org.omg.CORBA_2_3.portable.InputStream)_invoke(output);
                        return (global::javax.management.ObjectInstance)input.read_value(no ?? (no = nx("javax.management.ObjectInstance"))).ToObject();
                    }
                    catch (global::org.omg.CORBA.portable.ApplicationException ex)
                    {
                        input = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
                        // The repository id comes first in the exception stream and picks which
                        // type the value after it is read as.
                        string id = input.read_string();
                        if (id == "IDL:java/io/IOEx:1.0")
                        {
                            throw (global::java.io.IOException)input.read_value(mw ?? (mw = nx("java.io.IOException"))).ToObject();
                        }
                        if (id == "IDL:javax/management/InstanceAlreadyExistsEx:1.0")
                        {
                            throw (global::javax.management.InstanceAlreadyExistsException)input.read_value(nd ?? (nd = nx("javax.management.InstanceAlreadyExistsException"))).ToObject();
                        }
                        if (id == "IDL:javax/management/InstanceNotFoundEx:1.0")
                        {
                            throw (global::javax.management.InstanceNotFoundException)input.read_value(ne ?? (ne = nx("javax.management.InstanceNotFoundException"))).ToObject();
                        }
                        if (id == "IDL:javax/management/MBeanEx:1.0")
                        {
                            throw (global::javax.management.MBeanException)input.read_value(nj ?? (nj = nx("javax.management.MBeanException"))).ToObject();
                        }
                        if (id == "IDL:javax/management/MBeanRegistrationEx:1.0")
                        {
                            throw (global::javax.management.MBeanRegistrationException)input.read_value(nm ?? (nm = nx("javax.management.MBeanRegistrationException"))).ToObject();
                        }
                        if (id == "IDL:javax/management/NotCompliantMBeanEx:1.0")
                        {
                            throw (global::javax.management.NotCompliantMBeanException)input.read_value(nn ?? (nn = nx("javax.management.NotCompliantMBeanException"))).ToObject();
                        }
                        if (id == "IDL:javax/management/ReflectionEx:1.0")
                        {
                            throw (global::javax.management.ReflectionException)input.read_value(nq ?? (nq = nx("javax.management.ReflectionException"))).ToObject();
                        }
                        // An id that matches none of the declared exceptions is reported as
                        // UnexpectedException, carrying the id as its message.
                        throw new global::java.rmi.UnexpectedException(id);
                    }
                    catch (global::org.omg.CORBA.portable.RemarshalException)
                    {
                        // A remarshal request restarts the whole method, so the path check and a
                        // fresh request are both done again.
                        return createMBean(str, on1, on2, s);
                    }
                    finally
                    {
                        // Runs on every exit from the inner try, including returns, throws and the
                        // retry.
                        _releaseReply(input);
                    }
                }
                catch (global::org.omg.CORBA.SystemException ex)
                {
                    // Covers CORBA system exceptions raised anywhere in the remote path, including
                    // inside the handlers above, and maps them to the RMI exception form.
                    throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
                }
            }
            global::org.omg.CORBA.portable.ServantObject servant = _servant_preinvoke(operation, nt ?? (nt = nx("javax.management.remote.rmi.RMIConnection")));
            if (servant == null)
            {
                // No servant is available for local dispatch, so the call starts over and may go
                // out through the remote path instead.
                return createMBean(str, on1, on2, s);
            }
            try
            {
                try
                {
                    // The arguments are copied as a group through the ORB, so the servant works on
                    // copies and the caller's objects are not shared with it.
                    object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[] { str, on1, on2, s }, _orb());
                    global::javax.management.ObjectInstance result = ((global::javax.management.remote.rmi.RMIConnection)servant.servant).createMBean(
                        (string)copies[0],
                        (global::javax.management.ObjectName)copies[1],
                        (global::javax.management.ObjectName)copies[2],
                        (global::javax.security.auth.Subject)copies[3]);
                    return (global::javax.management.ObjectInstance)global::javax.rmi.CORBA.Util.copyObject(result, _orb());
                }
                catch (Exception ex)
                {
                    // The exception is copied as well, so the caller never holds the servant's own
                    // exception object.
                    Exception copy = (Exception)global::javax.rmi.CORBA.Util.copyObject(ex, _orb());
                    if (copy is global::java.io.IOException
                        || copy is global::javax.management.InstanceAlreadyExistsException
                        || copy is global::javax.management.InstanceNotFoundException
                        || copy is global::javax.management.MBeanException
                        || copy is global::javax.management.MBeanRegistrationException
                        || copy is global::javax.management.NotCompliantMBeanException
                        || copy is global::javax.management.ReflectionException)
                    {
                        throw copy;
                    }
                    // Exceptions outside the declared list are wrapped by Util.wrapException
                    // rather than rethrown directly.
                    throw global::javax.rmi.CORBA.Util.wrapException(copy);
                }
            }
            finally
            {
                // Always pairs with the _servant_preinvoke call above, whether the servant
                // returned or threw.
                _servant_postinvoke(servant);
            }
        }
    }
}
