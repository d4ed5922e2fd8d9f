/*
 * Client-side calls for two remote operations, queryMBeans and queryNames, which each send an
 * ObjectName, a MarshalledObject and a Subject and get back a java.util.Set. Each method first
 * asks Util.isLocal whether the target must be reached through the ORB. If so, it marshals the
 * three arguments into a request, invokes it, and unmarshals the Set, turning CORBA application
 * and system exceptions back into Java exceptions. Otherwise it calls the co-located servant
 * directly, on copies of the arguments and the result. The Class objects passed to the value
 * marshalling calls are cached in static fields that both methods read and fill in the same way.
 */
namespace org.omg.stub.javax.management.remote.rmi
{
    public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub
    {
        /// <summary>
        /// Returns the Set from queryMBeans. An IOException from the server reaches the caller as
        /// an IOException; other failures surface as UnexpectedException, a mapped system
        /// exception, or whatever wrapException returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "java.io.IOException"
        })]
        public virtual global::java.util.Set queryMBeans(global::javax.management.ObjectName @on, global::java.rmi.MarshalledObject mo, global::javax.security.auth.Subject s)
        {
            // When isLocal is false, the call goes over the wire. When it is true, control falls
            // through to the servant path after this block and skips marshalling.
            if (!global::javax.rmi.CORBA.Util.isLocal(((global::javax.rmi.CORBA.Stub)(this))))
            {
                try
                {
                    // Declared outside the inner try so the finally block can release the reply
                    // stream. It stays null if the call fails before any reply is read, and
                    // _releaseReply then receives null.
                    global::org.omg.CORBA_2_3.portable.InputStream in0 = default(global::org.omg.CORBA_2_3.portable.InputStream);
                    try
                    {
                        // The true flag requests a reply, so _invoke waits for one. The arguments
                        // must be written in the order the server reads them: name, marshalled
                        // object, then subject.
                        global::org.omg.CORBA_2_3.portable.OutputStream out0 = (global::org.omg.CORBA_2_3.portable.OutputStream)((global::org.omg.CORBA.portable.ObjectImpl)(this))._request("queryMBeans", true);
                        {
                            global::java.lang.Class class1;
                            // The ObjectName Class is looked up through nx only while np is null.
                            // After that, this call and later ones reuse the Class stored in np.
                            if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.np) != null)
                            {
                                class1 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.np;
                            }
                             else
                            {
                                class1 = nx("javax.management.ObjectName");
                                global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.np = class1;
                            }
                            object value0 = @on;
                            // write_value sends the argument by value, with class1 as its declared
                            // type.
                            out0.write_value(global::java.io.Serializable.Cast(value0), class1);
                        }
                        {
                            global::java.lang.Class class0;
                            if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mz) != null)
                            {
                                class0 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mz;
                            }
                             else
                            {
                                class0 = nx("java.rmi.MarshalledObject");
                                global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mz = class0;
                            }
                            object value1 = mo;
                            // The MarshalledObject is written by value in second place, using the
                            // Class cached in mz.
                            out0.write_value(global::java.io.Serializable.Cast(value1), class0);
                        }
                        {
                            global::java.lang.Class class2;
                            if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nu) != null)
                            {
                                class2 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nu;
                            }
                             else
                            {
                                class2 = nx("javax.security.auth.Subject");
                                global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nu = class2;
                            }
                            object value2 = s;
                            // The Subject goes last, with its Class cached in nu.
                            out0.write_value(global::java.io.Serializable.Cast(value2), class2);
                        }
                        // _invoke sends the request and returns the reply stream holding the
                        // result. A declared exception on the server arrives instead as
                        // ApplicationException, and a request to resend arrives as
                        // RemarshalException; both are handled below.
                        in0 = (global::org.omg.CORBA_2_3.portable.InputStream)((global::org.omg.CORBA.portable.ObjectImpl)(this))._invoke((global::org.omg.CORBA.portable.OutputStream)(out0));
                        global::java.util.Set value3;
                        {
                            global::java.lang.Class class3;
                            if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.na) != null)
                            {
                                class3 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.na;
                            }
                             else
                            {
                                class3 = nx("java.util.Set");
                                global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.na = class3;
                            }
                            // read_value yields a wrapped object, and ToObject unwraps it before
                            // the cast to Set. A reply value that is not a Set fails at this cast.
                            value3 = (global::java.util.Set)in0.read_value(class3).ToObject();
                        }
                        return ((global::java.util.Set)value3);
                    }
                    catch (global::org.omg.CORBA.portable.ApplicationException ex)
                    {
                        // Storing the exception's stream in in0 lets the finally block release
                        // this reply as well.
                        in0 = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
                        // An exception reply starts with the repository id string of what was
                        // thrown. That id selects how the rest of the stream is decoded.
                        string id = ((global::org.omg.CORBA.portable.InputStream)(in0)).read_string();
                        // Only this exact id is turned back into a typed exception. Any other id,
                        // including one for an IOException subclass with its own id, ends in
                        // UnexpectedException carrying the id as its message.
                        if (id.Equals("IDL:java/io/IOEx:1.0"))
                        {
                            global::java.lang.Class class4;
                            if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mw) != null)
                            {
                                class4 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mw;
                            }
                             else
                            {
                                class4 = nx("java.io.IOException");
                                global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mw = class4;
                            }
                            // The exception object follows the id as a value and is rethrown to
                            // the caller as an IOException.
                            throw ((global::java.io.IOException)in0.read_value(class4).ToObject());
                        }
                        throw new global::java.rmi.UnexpectedException(id);
                    }
                    catch (global::org.omg.CORBA.portable.RemarshalException)
                    {
                        // The ORB asked for the request to be sent again. Calling the method anew
                        // starts over at isLocal, so the retry may take either path, and each
                        // further remarshal adds one level of recursion.
                        return queryMBeans(@on, mo, s);
                    }
                    finally
                    {
                        ((global::org.omg.CORBA.portable.ObjectImpl)(this))._releaseReply((global::org.omg.CORBA.portable.InputStream)(in0));
                    }
                }
                catch (global::org.omg.CORBA.SystemException ex)
                {
                    // ORB and transport failures pass through mapSystemException, and the
                    // exception it returns is thrown in place of the CORBA one.
                    throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
                }
            }

            {
                // The RMIConnection Class, cached in nt, tells _servant_preinvoke which interface
                // the local servant must implement.
                global::java.lang.Class class5;
                if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nt) != null)
                {
                    class5 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nt;
                }
                 else
                {
                    class5 = nx("javax.management.remote.rmi.RMIConnection");
                    global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nt = class5;
                }
                // A null ServantObject means the servant cannot be called in-process for this
                // operation.
                global::org.omg.CORBA.portable.ServantObject so = ((global::org.omg.CORBA.portable.ObjectImpl)(this))._servant_preinvoke("queryMBeans", class5);
                if (so == null)
                {
                    // With no servant, the method calls itself and restarts at the isLocal check.
                    // If the object stays local and preinvoke keeps returning null, this keeps
                    // recursing.
                    return queryMBeans(@on, mo, s);
                }

                // This try pairs with _servant_postinvoke in finally. That call must follow every
                // preinvoke that returned a servant, whether the call returns a value or throws.
                try
                {
                    // The arguments are copied through the ORB, so the servant works on its own
                    // objects, just as it would after remote marshalling. The three are copied in
                    // one call, which keeps references shared between them shared in the copies.
                    object[] args = global::javax.rmi.CORBA.Util.copyObjects(new global::System.Object[] {
                        @on,
                        mo,
                        s,
                    }, ((global::org.omg.CORBA.portable.ObjectImpl)(this))._orb());
                    // copyObjects keeps the input order, so indexes 0, 1 and 2 hold the copied
                    // name, marshalled object and subject.
                    global::javax.management.ObjectName on1 = (global::javax.management.ObjectName)((global::System.Object[])(args))[0];
                    global::java.rmi.MarshalledObject mo1 = (global::java.rmi.MarshalledObject)((global::System.Object[])(args))[1];
                    global::javax.security.auth.Subject s1 = (global::javax.security.auth.Subject)((global::System.Object[])(args))[2];
                    // The servant is cast to the interface checked by preinvoke and called with
                    // the copied arguments, not the caller's own.
                    global::java.util.Set key0 = ((global::javax.management.remote.rmi.RMIConnection)(object)(so.servant)).queryMBeans(on1, mo1, s1);
                    // The returned Set is copied too, so the caller never holds the servant's
                    // collection.
                    return ((global::java.util.Set)global::javax.rmi.CORBA.Util.copyObject(key0, ((global::org.omg.CORBA.portable.ObjectImpl)(this))._orb()));
                }
                catch (global::System.Exception ex)
                {
                    // Exceptions from the servant, or from the argument and result copies, all
                    // arrive here.
                    global::System.Exception except0 = ex;
                    {
                        // The exception is copied through the ORB before being thrown, so the
                        // caller gets its own instance, as with a remote reply.
                        global::System.Exception e = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(except0, ((global::org.omg.CORBA.portable.ObjectImpl)(this))._orb());
                        // IOException and its subclasses are rethrown unchanged to match the
                        // declared throws list.
                        if (e is global::java.io.IOException)
                        {
                            throw ((global::java.io.IOException)(object)e);
                        }
                        // Any other exception goes to wrapException, and the exception it returns
                        // is what the caller sees.
                        throw ((global::System.Exception)global::javax.rmi.CORBA.Util.wrapException(e));
                    }
                }
                finally
                {
                    ((global::org.omg.CORBA.portable.ObjectImpl)(this))._servant_postinvoke(so);
                }
            }
        }
        
        /// <summary>
        /// Runs the same steps as queryMBeans for the operation queryNames. Only the operation name
        /// given to _request and _servant_preinvoke and the servant method called differ; argument
        /// order, cached Classes, result type and exception handling are the same.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "java.io.IOException"
        })]
        public virtual global::java.util.Set queryNames(global::javax.management.ObjectName @on, global::java.rmi.MarshalledObject mo, global::javax.security.auth.Subject s)
        {
            // A false result means the call is marshalled through the ORB. A true result skips to
            // the in-process servant path further down.
            if (!global::javax.rmi.CORBA.Util.isLocal(((global::javax.rmi.CORBA.Stub)(this))))
            {
                try
                {
                    // Kept outside the inner try so the finally block can release whichever reply
                    // stream was obtained, or null if none was.
                    global::org.omg.CORBA_2_3.portable.InputStream in0 = default(global::org.omg.CORBA_2_3.portable.InputStream);
                    try
                    {
                        // The operation string must name queryNames here, and the three values
                        // after it must follow the same order the server reads.
                        global::org.omg.CORBA_2_3.portable.OutputStream out0 = (global::org.omg.CORBA_2_3.portable.OutputStream)((global::org.omg.CORBA.portable.ObjectImpl)(this))._request("queryNames", true);
                        {
                            global::java.lang.Class class1;
                            // Shares the np cache with queryMBeans, so whichever method runs first
                            // fills it.
                            if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.np) != null)
                            {
                                class1 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.np;
                            }
                             else
                            {
                                class1 = nx("javax.management.ObjectName");
                                global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.np = class1;
                            }
                            object value0 = @on;
                            out0.write_value(global::java.io.Serializable.Cast(value0), class1);
                        }
                        {
                            global::java.lang.Class class0;
                            if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mz) != null)
                            {
                                class0 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mz;
                            }
                             else
                            {
                                class0 = nx("java.rmi.MarshalledObject");
                                global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mz = class0;
                            }
                            object value1 = mo;
                            out0.write_value(global::java.io.Serializable.Cast(value1), class0);
                        }
                        {
                            global::java.lang.Class class2;
                            if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nu) != null)
                            {
                                class2 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nu;
                            }
                             else
                            {
                                class2 = nx("javax.security.auth.Subject");
                                global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nu = class2;
                            }
                            object value2 = s;
                            out0.write_value(global::java.io.Serializable.Cast(value2), class2);
                        }
                        // A normal reply leaves the return value in in0. Exception and resend
                        // replies are raised as the two exceptions caught below.
                        in0 = (global::org.omg.CORBA_2_3.portable.InputStream)((global::org.omg.CORBA.portable.ObjectImpl)(this))._invoke((global::org.omg.CORBA.portable.OutputStream)(out0));
                        global::java.util.Set value3;
                        {
                            global::java.lang.Class class3;
                            if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.na) != null)
                            {
                                class3 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.na;
                            }
                             else
                            {
                                class3 = nx("java.util.Set");
                                global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.na = class3;
                            }
                            // The unwrapped value is cast to Set, so a reply holding any other
                            // type fails here.
                            value3 = (global::java.util.Set)in0.read_value(class3).ToObject();
                        }
                        return ((global::java.util.Set)value3);
                    }
                    catch (global::org.omg.CORBA.portable.ApplicationException ex)
                    {
                        // The exception reply's stream is stored in in0 so the finally block
                        // releases it.
                        in0 = (global::org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
                        string id = ((global::org.omg.CORBA.portable.InputStream)(in0)).read_string();
                        // Only this exact repository id is decoded as an IOException. Every other
                        // id becomes an UnexpectedException whose message is that id.
                        if (id.Equals("IDL:java/io/IOEx:1.0"))
                        {
                            global::java.lang.Class class4;
                            if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mw) != null)
                            {
                                class4 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mw;
                            }
                             else
                            {
                                class4 = nx("java.io.IOException");
                                global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.mw = class4;
                            }
                            throw ((global::java.io.IOException)in0.read_value(class4).ToObject());
                        }
                        throw new global::java.rmi.UnexpectedException(id);
                    }
                    catch (global::org.omg.CORBA.portable.RemarshalException)
                    {
                        // A resend request restarts the whole call, beginning again at isLocal.
                        return queryNames(@on, mo, s);
                    }
                    finally
                    {
                        ((global::org.omg.CORBA.portable.ObjectImpl)(this))._releaseReply((global::org.omg.CORBA.portable.InputStream)(in0));
                    }
                }
                catch (global::org.omg.CORBA.SystemException ex)
                {
                    // The CORBA system exception is replaced by the exception that
                    // mapSystemException returns.
                    throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
                }
            }

            {
                global::java.lang.Class class5;
                if (((object)global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nt) != null)
                {
                    class5 = global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nt;
                }
                 else
                {
                    class5 = nx("javax.management.remote.rmi.RMIConnection");
                    global::org.omg.stub.javax.management.remote.rmi._RMIConnection_Stub.nt = class5;
                }
                // Asks the ORB for an in-process servant implementing the RMIConnection interface
                // whose Class is cached in nt.
                global::org.omg.CORBA.portable.ServantObject so = ((global::org.omg.CORBA.portable.ObjectImpl)(this))._servant_preinvoke("queryNames", class5);
                if (so == null)
                {
                    // With no servant available, the call starts over from the isLocal check.
                    return queryNames(@on, mo, s);
                }

                try
                {
                    // The copies keep the servant from changing the caller's arguments, just as
                    // marshalling would.
                    object[] args = global::javax.rmi.CORBA.Util.copyObjects(new global::System.Object[] {
                        @on,
                        mo,
                        s,
                    }, ((global::org.omg.CORBA.portable.ObjectImpl)(this))._orb());
                    global::javax.management.ObjectName on1 = (global::javax.management.ObjectName)((global::System.Object[])(args))[0];
                    global::java.rmi.MarshalledObject mo1 = (global::java.rmi.MarshalledObject)((global::System.Object[])(args))[1];
                    global::javax.security.auth.Subject s1 = (global::javax.security.auth.Subject)((global::System.Object[])(args))[2];
                    // The servant's queryNames runs on the copied arguments.
                    global::java.util.Set key0 = ((global::javax.management.remote.rmi.RMIConnection)(object)(so.servant)).queryNames(on1, mo1, s1);
                    // The result Set is copied before it is returned to the caller.
                    return ((global::java.util.Set)global::javax.rmi.CORBA.Util.copyObject(key0, ((global::org.omg.CORBA.portable.ObjectImpl)(this))._orb()));
                }
                catch (global::System.Exception ex)
                {
                    global::System.Exception except0 = ex;
                    {
                        // A copy of the exception is thrown, never the servant's own instance.
                        global::System.Exception e = (global::System.Exception)global::javax.rmi.CORBA.Util.copyObject(except0, ((global::org.omg.CORBA.portable.ObjectImpl)(this))._orb());
                        if (e is global::java.io.IOException)
                        {
                            throw ((global::java.io.IOException)(object)e);
                        }
                        // Every exception other than an IOException is passed to wrapException,
                        // and the exception it returns is thrown.
                        throw ((global::System.Exception)global::javax.rmi.CORBA.Util.wrapException(e));
                    }
                }
                finally
                {
                    ((global::org.omg.CORBA.portable.ObjectImpl)(this))._servant_postinvoke(so);
                }
            }
        }
    }
}
