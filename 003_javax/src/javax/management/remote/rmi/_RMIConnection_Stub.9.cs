/*
 * Two RMIConnection query operations are carried out through an RMI-IIOP stub, each returning a
 * java.util.Set. When the target object is not local, the arguments are marshalled into a CORBA
 * request, the reply value is unmarshalled, and errors are translated into Java RMI exceptions.
 * When the servant shares this stub's ORB, the servant is called directly on argument copies made
 * with Util.copyObjects. The two methods are identical except for the operation name passed to the
 * ORB and the servant method they call, so a change to one usually belongs in the other.
 */
namespace javax.management.remote.rmi
{
    public partial class _RMIConnection_Stub : javax.rmi.CORBA.Stub, java.io.Closeable, java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection, global::System.IDisposable
    {
        /// <summary>
        /// Sends a queryMBeans call and returns the resulting Set. The first argument is the name,
        /// the second the marshalled object and the third the subject, and they are passed in that
        /// order on both the remote and the local path.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {"java.io.IOException"})]
        public virtual global::java.util.Set queryMBeans(global::javax.management.ObjectName on, global::java.rmi.MarshalledObject mo, global::javax.security.auth.Subject s)
        {
            // Util.isLocal decides the path: false sends a request over the wire, true falls
            // through to the servant call below.
            if (!global::javax.rmi.CORBA.Util.isLocal(this))
            {
                try
                {
                    global::org.omg.CORBA_2_3.portable.InputStream inputStream = null;
                    try
                    {
                        // The second argument to _request is the CORBA responseExpected flag; true
                        // makes the ORB wait for a reply stream.
                        global::org.omg.CORBA_2_3.portable.OutputStream outputStream =
                            (global::org.omg.CORBA_2_3.portable.OutputStream) base._request("queryMBeans", true);
                        // The three values are written in parameter order, each with its Java
                        // type, and the receiving side must read them in the same sequence.
                        outputStream.write_value(global::java.io.Serializable.Cast(on), km != null ? km : (km = kt("javax.management.ObjectName")));
                        outputStream.write_value(global::java.io.Serializable.Cast(mo), jy != null ? jy : (jy = kt("java.rmi.MarshalledObject")));
                        outputStream.write_value(global::java.io.Serializable.Cast(s), kq != null ? kq : (kq = kt("javax.security.auth.Subject")));
                        // The reply stream is stored in the outer variable so the finally block
                        // can release it, even when the reply turns out to be an exception.
                        inputStream = (global::org.omg.CORBA_2_3.portable.InputStream) base._invoke(outputStream);
                        global::java.io.Serializable serializable = inputStream.read_value(jz != null ? jz : (jz = kt("java.util.Set")));
                        return (global::java.util.Set) serializable.ToObject();
                    }
                    catch (global::org.omg.CORBA.portable.ApplicationException applicationException)
                    {
                        // An ApplicationException carries a reply whose body starts with a
                        // repository id string naming the thrown exception.
                        inputStream = (global::org.omg.CORBA_2_3.portable.InputStream) applicationException.getInputStream();
                        string text = inputStream.read_string();
                        // The IOException id is the only one matched, because IOException is the
                        // only checked exception this method declares. Its serialized value
                        // follows the id in the stream.
                        if (text.Equals("IDL:java/io/IOEx:1.0"))
                        {
                            global::java.io.Serializable serializable = inputStream.read_value(jv != null ? jv : (jv = kt("java.io.IOException")));
                            throw (global::java.io.IOException) serializable.ToObject();
                        }
                        // Any other id becomes an UnexpectedException whose message is the id
                        // text.
                        throw new global::java.rmi.UnexpectedException(text);
                    }
                    catch (global::org.omg.CORBA.portable.RemarshalException)
                    {
                        // RemarshalException restarts the whole call from the top, building a
                        // fresh request.
                        return queryMBeans(on, mo, s);
                    }
                    finally
                    {
                        // inputStream is still null if the failure came before _invoke returned,
                        // so _releaseReply can receive null here.
                        base._releaseReply(inputStream);
                    }
                }
                catch (global::org.omg.CORBA.SystemException ex)
                {
                    // CORBA system exceptions escaping either the call or the handlers above are
                    // turned into Java exceptions by Util.mapSystemException.
                    throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
                }
            }
            // _servant_preinvoke is given the operation name and the expected servant type and may
            // return null.
            global::org.omg.CORBA.portable.ServantObject servantObject = this._servant_preinvoke("queryMBeans", kp != null ? kp : (kp = kt("javax.management.remote.rmi.RMIConnection")));
            // On null the method calls itself again, which repeats the isLocal check before
            // choosing a path.
            if (servantObject == null)
                return this.queryMBeans(on, mo, s);
            try
            {
                // All three arguments go to copyObjects as one array with this stub's ORB, so the
                // servant works on the returned objects rather than the caller's.
                object[] objArray = global::javax.rmi.CORBA.Util.copyObjects(new object[3]
                    {
                        (object) on,
                        (object) mo,
                        (object) s
                    }, this._orb());
                // The copied array keeps the input order: index 0 is the name, 1 the marshalled
                // object and 2 the subject.
                global::javax.management.ObjectName objectName = (global::javax.management.ObjectName) objArray[0];
                global::java.rmi.MarshalledObject marshalledObject = (global::java.rmi.MarshalledObject) objArray[1];
                global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject) objArray[2];
                global::java.util.Set set2 = ((global::javax.management.remote.rmi.RMIConnection) servantObject.servant).queryMBeans(objectName, marshalledObject, subject);
                // The servant's Set also goes through copyObject before it reaches the caller.
                return (global::java.util.Set) global::javax.rmi.CORBA.Util.copyObject((object) set2, this._orb());
            }
            catch (global::System.Exception ex)
            {
                // The caught exception is first passed through ikvm's mapException and then copied
                // with the ORB, so the type checks below see the mapped copy.
                global::System.Exception copy = (global::System.Exception) global::javax.rmi.CORBA.Util.copyObject((object) global::ikvm.runtime.Util.mapException(ex), this._orb());
                // An IOException copy is rethrown as is, matching the remote path. Anything else
                // goes through Util.wrapException.
                if (copy is global::java.io.IOException)
                    throw (global::java.io.IOException) copy;
                throw global::javax.rmi.CORBA.Util.wrapException(copy);
            }
            finally
            {
                // _servant_postinvoke pairs with the successful preinvoke above and runs on return
                // and on throw alike.
                this._servant_postinvoke(servantObject);
            }
        }

        /// <summary>
        /// Sends a queryNames call with the same arguments and flow as queryMBeans. Only the
        /// operation name "queryNames" and the servant method differ.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {"java.io.IOException"})]
        public virtual global::java.util.Set queryNames(global::javax.management.ObjectName on, global::java.rmi.MarshalledObject mo, global::javax.security.auth.Subject s)
        {
            if (!global::javax.rmi.CORBA.Util.isLocal(this))
            {
                try
                {
                    global::org.omg.CORBA_2_3.portable.InputStream inputStream = null;
                    try
                    {
                        // The request is opened under the name "queryNames", so the receiving side
                        // dispatches this call to its name query.
                        global::org.omg.CORBA_2_3.portable.OutputStream outputStream =
                            (global::org.omg.CORBA_2_3.portable.OutputStream) base._request("queryNames", true);
                        outputStream.write_value(global::java.io.Serializable.Cast(on), km != null ? km : (km = kt("javax.management.ObjectName")));
                        outputStream.write_value(global::java.io.Serializable.Cast(mo), jy != null ? jy : (jy = kt("java.rmi.MarshalledObject")));
                        outputStream.write_value(global::java.io.Serializable.Cast(s), kq != null ? kq : (kq = kt("javax.security.auth.Subject")));
                        inputStream = (global::org.omg.CORBA_2_3.portable.InputStream) base._invoke(outputStream);
                        global::java.io.Serializable serializable = inputStream.read_value(jz != null ? jz : (jz = kt("java.util.Set")));
                        return (global::java.util.Set) serializable.ToObject();
                    }
                    catch (global::org.omg.CORBA.portable.ApplicationException applicationException)
                    {
                        inputStream = (global::org.omg.CORBA_2_3.portable.InputStream) applicationException.getInputStream();
                        string text = inputStream.read_string();
                        // The repository id is read first and compared with the IOException id
                        // before any value is read.
                        if (text.Equals("IDL:java/io/IOEx:1.0"))
                        {
                            global::java.io.Serializable serializable = inputStream.read_value(jv != null ? jv : (jv = kt("java.io.IOException")));
                            throw (global::java.io.IOException) serializable.ToObject();
                        }
                        throw new global::java.rmi.UnexpectedException(text);
                    }
                    catch (global::org.omg.CORBA.portable.RemarshalException)
                    {
                        // This retry re-enters queryNames itself, not queryMBeans.
                        return queryNames(on, mo, s);
                    }
                    finally
                    {
                        base._releaseReply(inputStream);
                    }
                }
                catch (global::org.omg.CORBA.SystemException ex)
                {
                    throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
                }
            }
            global::org.omg.CORBA.portable.ServantObject servantObject = this._servant_preinvoke("queryNames", kp != null ? kp : (kp = kt("javax.management.remote.rmi.RMIConnection")));
            // A null servant again leads back through the isLocal test via a recursive call.
            if (servantObject == null)
                return this.queryNames(on, mo, s);
            try
            {
                object[] objArray = global::javax.rmi.CORBA.Util.copyObjects(new object[3]
                    {
                        (object) on,
                        (object) mo,
                        (object) s
                    }, this._orb());
                global::javax.management.ObjectName objectName = (global::javax.management.ObjectName) objArray[0];
                global::java.rmi.MarshalledObject marshalledObject = (global::java.rmi.MarshalledObject) objArray[1];
                global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject) objArray[2];
                global::java.util.Set set2 = ((global::javax.management.remote.rmi.RMIConnection) servantObject.servant).queryNames(objectName, marshalledObject, subject);
                // The copied Set is cast back to java.util.Set, the declared return type.
                return (global::java.util.Set) global::javax.rmi.CORBA.Util.copyObject((object) set2, this._orb());
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception copy = (global::System.Exception) global::javax.rmi.CORBA.Util.copyObject((object) global::ikvm.runtime.Util.mapException(ex), this._orb());
                if (copy is global::java.io.IOException)
                    throw (global::java.io.IOException) copy;
                throw global::javax.rmi.CORBA.Util.wrapException(copy);
            }
            finally
            {
                // The servant obtained for "queryNames" is released whether the body returned or
                // threw.
                this._servant_postinvoke(servantObject);
            }
        }
    }
}
