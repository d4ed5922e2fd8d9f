/*
 * Client-side stub methods for two remote attribute reads, getAttribute and getAttributes, which
 * run as a CORBA request when the target is remote and as a direct servant call when it is
 * in-process. On the remote path, the arguments are marshalled in a fixed order, the request is
 * invoked, and the reply is read back, or a user exception is decoded from its repository id. On
 * the local path, the arguments, result and any exception are copied through the ORB, so the
 * caller and the servant never share object references. Both methods fill lazily initialised
 * class-reference fields shared across this partial class.
 */
namespace org.omg.stub.javax.management.remote.rmi
{
    public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection, System.IDisposable
    {
        /// <summary>
        /// Fetches one named attribute; on the remote path the value comes back as a CORBA any, so
        /// it is returned as a plain object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
                "java.io.IOException", 
                "javax.management.AttributeNotFoundException", 
                "javax.management.InstanceNotFoundException", 
                "javax.management.MBeanException", 
                "javax.management.ReflectionException"})]
        public virtual object getAttribute(global::javax.management.ObjectName on, string str, global::javax.security.auth.Subject s)
        {
            // Util.isLocal decides the path: false means the servant is in another ORB or process
            // and a wire request is needed; true falls through to the colocated call below.
            if (!global::javax.rmi.CORBA.Util.isLocal(this))
            {
                // This outer try exists only to translate CORBA system exceptions raised anywhere
                // in the remote exchange into RMI exceptions.
                try
                {
                    // Declared outside the inner try so the finally block can release whichever
                    // reply stream was obtained, normal or exceptional; it stays null if _request
                    // or _invoke fails first.
                    org.omg.CORBA_2_3.portable.InputStream @in = null;
                    try
                    {
                        // The second argument true asks for a response, since a result or
                        // exception must be read back.
                        org.omg.CORBA_2_3.portable.OutputStream @out = (org.omg.CORBA_2_3.portable.OutputStream)_request("getAttribute", true);
                        // Each type field is filled on first use and reused afterwards; the same
                        // pattern guards every field below.
                        if (np == null)
                        {
                            np = nx("javax.management.ObjectName");
                        }
                        // The three values must be written in the same order the servant side
                        // reads them, on, then str, then s; reordering these writes would scramble
                        // the arguments on the receiving end.
                        @out.write_value(global::java.io.Serializable.Cast(on), np);
                        if (my == null)
                        {
                            my = nx("java.lang.String");
                        }
                        @out.write_value(global::java.io.Serializable.Cast(str), my);
                        if (nu == null)
                        {
                            nu = nx("javax.security.auth.Subject");
                        }
                        @out.write_value(global::java.io.Serializable.Cast(s), nu);
                        // _invoke sends the request and blocks; a declared user exception from the
                        // servant surfaces as ApplicationException, handled below.
                        @in = (org.omg.CORBA_2_3.portable.InputStream)_invoke(@out);
                        // The result is read as an any because the declared return type is object,
                        // so its concrete type travels with the value.
                        return global::javax.rmi.CORBA.Util.readAny(@in);
                    }
                    catch (org.omg.CORBA.portable.ApplicationException ex)
                    {
                        // For a user exception the reply stream starts with the exception's
                        // repository id, followed by the marshalled exception value.
                        @in = (org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
                        // Each declared exception is matched by exact string comparison against
                        // its id, then its value is read with the matching type field and rethrown
                        // with its original type.
                        string id = @in.read_string();
                        if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
                        {
                            if (mw == null)
                            {
                                mw = nx("java.io.IOException");
                            }
                            throw (global::java.io.IOException)@in.read_value(mw).ToObject();
                        }
                        if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/AttributeNotFoundEx:1.0"))
                        {
                            if (nc == null)
                            {
                                nc = nx("javax.management.AttributeNotFoundException");
                            }
                            throw (global::javax.management.AttributeNotFoundException)@in.read_value(nc).ToObject();
                        }
                        if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
                        {
                            if (ne == null)
                            {
                                ne = nx("javax.management.InstanceNotFoundException");
                            }
                            throw (global::javax.management.InstanceNotFoundException)@in.read_value(ne).ToObject();
                        }
                        if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/MBeanEx:1.0"))
                        {
                            if (nj == null)
                            {
                                nj = nx("javax.management.MBeanException");
                            }
                            throw (global::javax.management.MBeanException)@in.read_value(nj).ToObject();
                        }
                        if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/ReflectionEx:1.0"))
                        {
                            if (nq == null)
                            {
                                nq = nx("javax.management.ReflectionException");
                            }
                            throw (global::javax.management.ReflectionException)@in.read_value(nq).ToObject();
                        }
                        // Any id not among the five declared exceptions ends up here; for example
                        // a reply carrying some other id raises UnexpectedException with that id
                        // as the message.
                        throw new global::java.rmi.UnexpectedException(id);
                    }
                    catch (org.omg.CORBA.portable.RemarshalException)
                    {
                        // RemarshalException means the request has to be sent again, for instance
                        // after a location forward, so the whole call restarts by recursion,
                        // marshalling the arguments anew.
                        return this.getAttribute(on, str, s);
                    }
                    finally
                    {
                        // Releases the reply stream back to the ORB on every exit, including the
                        // throws above; @in may still be null here if no reply was received.
                        this._releaseReply(@in);
                    }
                }
                catch (org.omg.CORBA.SystemException ex)
                {
                    // Converts CORBA system exceptions, such as communication failures, into the
                    // matching RemoteException subtype, so callers see RMI semantics.
                    throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
                }
            }
            // Colocated path: the interface type is needed so _servant_preinvoke can check that
            // the local servant supports RMIConnection.
            if (nt == null)
            {
                nt = nx("javax.management.remote.rmi.RMIConnection");
            }
            // A non-null ServantObject gives direct access to the in-process servant; every
            // successful preinvoke is paired with _servant_postinvoke in the finally below.
            org.omg.CORBA.portable.ServantObject so = this._servant_preinvoke("getAttribute", nt);
            // Null means the servant cannot be used locally after all, so the method recurses; the
            // next call tests isLocal again and may take the remote path.
            if (so == null)
            {
                return this.getAttribute(on, str, s);
            }
            try
            {
                // The arguments are copied together in one call so shared references among them
                // keep their identity in the copies, giving the servant pass-by-value semantics as
                // if they had crossed the wire.
                object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[] { on, str, s }, _orb());
                global::javax.management.ObjectName onCopy = (global::javax.management.ObjectName)copies[0];
                string strCopy = (string)copies[1];
                global::javax.security.auth.Subject sCopy = (global::javax.security.auth.Subject)copies[2];
                object result = ((global::javax.management.remote.rmi.RMIConnection)so.servant).getAttribute(onCopy, strCopy, sCopy);
                // The result is copied as well, so the caller cannot alter state held by the
                // servant through the returned reference.
                return global::javax.rmi.CORBA.Util.copyObject(result, _orb());
            }
            catch (System.Exception ex)
            {
                // Exceptions are copied for the same isolation reason, then rethrown as the first
                // declared type they match.
                System.Exception exCopy = (System.Exception)global::javax.rmi.CORBA.Util.copyObject(ex, _orb());
                if (exCopy is global::java.io.IOException)
                {
                    throw (global::java.io.IOException)exCopy;
                }
                if (exCopy is global::javax.management.AttributeNotFoundException)
                {
                    throw (global::javax.management.AttributeNotFoundException)exCopy;
                }
                if (exCopy is global::javax.management.InstanceNotFoundException)
                {
                    throw (global::javax.management.InstanceNotFoundException)exCopy;
                }
                if (exCopy is global::javax.management.MBeanException)
                {
                    throw (global::javax.management.MBeanException)exCopy;
                }
                if (exCopy is global::javax.management.ReflectionException)
                {
                    throw (global::javax.management.ReflectionException)exCopy;
                }
                // Any exception outside the declared set, such as a runtime exception, is handed
                // to Util.wrapException, and the object it returns is thrown.
                throw global::javax.rmi.CORBA.Util.wrapException(exCopy);
            }
            finally
            {
                // Runs even when preinvoke succeeded and the servant threw, so the local
                // invocation is always closed.
                this._servant_postinvoke(so);
            }
        }
        
        /// <summary>
        /// Fetches several attributes at once; unlike getAttribute, the result has a fixed type, so
        /// it is read as a typed value rather than an any, and it declares only three exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
                "java.io.IOException", 
                "javax.management.InstanceNotFoundException", 
                "javax.management.ReflectionException"})]
        public virtual global::javax.management.AttributeList getAttributes(global::javax.management.ObjectName on, string[] strarr, global::javax.security.auth.Subject s)
        {
            if (!global::javax.rmi.CORBA.Util.isLocal(this))
            {
                try
                {
                    org.omg.CORBA_2_3.portable.InputStream @in = null;
                    try
                    {
                        org.omg.CORBA_2_3.portable.OutputStream @out = (org.omg.CORBA_2_3.portable.OutputStream)_request("getAttributes", true);
                        if (np == null)
                        {
                            np = nx("javax.management.ObjectName");
                        }
                        @out.write_value(global::java.io.Serializable.Cast(on), np);
                        if (ms == null)
                        {
                            ms = nx("[Ljava.lang.String;");
                        }
                        // The string array goes through cast_array and is written with the
                        // array-of-String type field, so it is marshalled as a single value.
                        @out.write_value(cast_array(strarr), ms);
                        if (nu == null)
                        {
                            nu = nx("javax.security.auth.Subject");
                        }
                        @out.write_value(global::java.io.Serializable.Cast(s), nu);
                        @in = (org.omg.CORBA_2_3.portable.InputStream)_invoke(@out);
                        // The return type is known statically, so the reply is read with the
                        // AttributeList type field instead of readAny.
                        if (nb == null)
                        {
                            nb = nx("javax.management.AttributeList");
                        }
                        // ToObject unwraps the value read from the stream before the cast to
                        // AttributeList.
                        return (global::javax.management.AttributeList)@in.read_value(nb).ToObject();
                    }
                    catch (org.omg.CORBA.portable.ApplicationException ex)
                    {
                        @in = (org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
                        string id = @in.read_string();
                        if (global::java.lang.String.instancehelper_equals(id, "IDL:java/io/IOEx:1.0"))
                        {
                            if (mw == null)
                            {
                                mw = nx("java.io.IOException");
                            }
                            throw (global::java.io.IOException)@in.read_value(mw).ToObject();
                        }
                        if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/InstanceNotFoundEx:1.0"))
                        {
                            if (ne == null)
                            {
                                ne = nx("javax.management.InstanceNotFoundException");
                            }
                            throw (global::javax.management.InstanceNotFoundException)@in.read_value(ne).ToObject();
                        }
                        if (global::java.lang.String.instancehelper_equals(id, "IDL:javax/management/ReflectionEx:1.0"))
                        {
                            if (nq == null)
                            {
                                nq = nx("javax.management.ReflectionException");
                            }
                            throw (global::javax.management.ReflectionException)@in.read_value(nq).ToObject();
                        }
                        // Exceptions such as AttributeNotFoundException, valid for getAttribute,
                        // are not matched here and would fall through to UnexpectedException.
                        throw new global::java.rmi.UnexpectedException(id);
                    }
                    catch (org.omg.CORBA.portable.RemarshalException)
                    {
                        // Retries the whole request after a RemarshalException, the same as in
                        // getAttribute.
                        return this.getAttributes(on, strarr, s);
                    }
                    finally
                    {
                        this._releaseReply(@in);
                    }
                }
                catch (org.omg.CORBA.SystemException ex)
                {
                    throw global::javax.rmi.CORBA.Util.mapSystemException(ex);
                }
            }
            if (nt == null)
            {
                nt = nx("javax.management.remote.rmi.RMIConnection");
            }
            org.omg.CORBA.portable.ServantObject so = this._servant_preinvoke("getAttributes", nt);
            if (so == null)
            {
                // Null preinvoke result: recurse and let the isLocal check choose the path again.
                return this.getAttributes(on, strarr, s);
            }
            try
            {
                // The names array is copied with the other arguments, so the servant works on its
                // own array, and changes to the caller's array do not reach it.
                object[] copies = global::javax.rmi.CORBA.Util.copyObjects(new object[] { on, strarr, s }, _orb());
                global::javax.management.ObjectName onCopy = (global::javax.management.ObjectName)copies[0];
                string[] strarrCopy = (string[])copies[1];
                global::javax.security.auth.Subject sCopy = (global::javax.security.auth.Subject)copies[2];
                global::javax.management.AttributeList attributeList = ((global::javax.management.remote.rmi.RMIConnection)so.servant).getAttributes(onCopy, strarrCopy, sCopy);
                // The AttributeList returned by the servant is copied before it goes back, so
                // caller and servant hold separate lists.
                return (global::javax.management.AttributeList)global::javax.rmi.CORBA.Util.copyObject(attributeList, _orb());
            }
            catch (System.Exception ex)
            {
                // Only IOException, InstanceNotFoundException and ReflectionException are rethrown
                // as themselves; anything else is passed to wrapException.
                System.Exception exCopy = (System.Exception)global::javax.rmi.CORBA.Util.copyObject(ex, _orb());
                if (exCopy is global::java.io.IOException)
                {
                    throw (global::java.io.IOException)exCopy;
                }
                if (exCopy is global::javax.management.InstanceNotFoundException)
                {
                    throw (global::javax.management.InstanceNotFoundException)exCopy;
                }
                if (exCopy is global::javax.management.ReflectionException)
                {
                    throw (global::javax.management.ReflectionException)exCopy;
                }
                // Passes any undeclared exception through wrapException and throws the result, as
                // in getAttribute.
                throw global::javax.rmi.CORBA.Util.wrapException(exCopy);
            }
            finally
            {
                this._servant_postinvoke(so);
            }
        }
    }
}
