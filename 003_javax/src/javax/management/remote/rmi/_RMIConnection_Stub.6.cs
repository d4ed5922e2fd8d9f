/*
 * Client-side stubs for three RMIConnection calls over RMI-IIOP: getConnectionId, getDefaultDomain
 * and getDomains. Each method first asks Util.isLocal whether the target lives in this ORB's
 * process. If it does not, it writes a request, invokes it and reads the reply by value. If it
 * does, it calls the servant directly and copies what crosses the boundary. Both paths follow a
 * fixed order: _request, write, _invoke, read, then _releaseReply for remote calls, or
 * _servant_preinvoke, call, then _servant_postinvoke for local ones.
 */
namespace javax.management.remote.rmi {
	
	
	public partial class _RMIConnection_Stub : global::javax.rmi.CORBA.Stub, global::java.io.Closeable, global::java.rmi.Remote, global::javax.management.remote.rmi.RMIConnection, global::System.IDisposable {
		
		/// <summary>
		/// Takes no arguments, so the remote path only sends the operation name and reads back one
		/// String value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
				"java.io.IOException"})]
		public virtual string getConnectionId() {
			// Remote branch: the call is marshalled through the ORB instead of reaching a servant
			// object directly.
			if (!global::javax.rmi.CORBA.Util.isLocal(this)) {
				org.omg.CORBA_2_3.portable.InputStream __in = null;
				try {
					try {
						// The true flag asks for a reply; the stream returned here carries the
						// request and is handed straight to _invoke.
						org.omg.CORBA.portable.OutputStream __out = ((org.omg.CORBA.portable.ObjectImpl)(this))._request("getConnectionId", true);
						__in = (org.omg.CORBA_2_3.portable.InputStream)((org.omg.CORBA.portable.ObjectImpl)(this))._invoke(__out);
						// The reply is read as a value of the String class and unwrapped with
						// ToObject to get the .NET string.
						global::java.io.Serializable __result = __in.read_value(((global::java.lang.Class)(jx == null ? (jx = kt("java.lang.String")) : jx)));
						return (string)__result.ToObject();
					} catch (org.omg.CORBA.portable.ApplicationException __ex) {
						// An ApplicationException means the server threw a checked exception; its
						// stream starts with the repository id, followed by the exception value.
						__in = (org.omg.CORBA_2_3.portable.InputStream)(__ex.getInputStream());
						string __id = __in.read_string();
						// The repository id is compared exactly, so only this id is rebuilt as the
						// declared IOException.
						if (__id.Equals("IDL:java/io/IOEx:1.0"))
							throw (global::java.io.IOException)(__in.read_value(((global::java.lang.Class)(jv == null ? (jv = kt("java.io.IOException")) : jv))).ToObject());
						// Any other id is not declared by the method, so it surfaces as
						// UnexpectedException carrying that id.
						throw new global::java.rmi.UnexpectedException(__id);
					} catch (org.omg.CORBA.portable.RemarshalException) {
						// A RemarshalException asks for the request to be sent again, so the whole
						// call is reissued from the start.
						return getConnectionId();
					} finally {
						((org.omg.CORBA.portable.ObjectImpl)(this))._releaseReply(((org.omg.CORBA.portable.InputStream)(__in)));
					}
				} catch (org.omg.CORBA.SystemException __ex) {
					// ORB system exceptions are not returned raw; Util.mapSystemException turns
					// them into the exception thrown to the caller.
					throw global::javax.rmi.CORBA.Util.mapSystemException(__ex);
				}
			} else {
				// Local branch: preinvoke looks up the servant for this operation, checked against
				// the RMIConnection class.
				org.omg.CORBA.portable.ServantObject __so = ((org.omg.CORBA.portable.ObjectImpl)(this))._servant_preinvoke("getConnectionId", ((global::java.lang.Class)(kp == null ? (kp = kt("javax.management.remote.rmi.RMIConnection")) : kp)));
				// A null ServantObject means no local servant can be used right now, so the method
				// calls itself again and repeats the isLocal check.
				if (__so == null)
					return getConnectionId();
				try {
					// The servant is called in-process; a String result is returned without a
					// copy.
					return ((global::javax.management.remote.rmi.RMIConnection)(object)__so.servant).getConnectionId();
				} catch (global::System.Exception __ex) {
					global::java.lang.Throwable __exorig = global::ikvm.runtime.Util.mapException(__ex);
					// The exception is first mapped to a Java Throwable and then copied through
					// the ORB, so the caller does not share the servant's exception object.
					global::java.lang.Throwable __excopy = (global::java.lang.Throwable)(global::javax.rmi.CORBA.Util.copyObject(__exorig, ((org.omg.CORBA.portable.ObjectImpl)(this))._orb()));
					if (__excopy is global::java.io.IOException)
						throw (global::java.io.IOException)(__excopy);
					// A copied IOException is rethrown as declared; any other throwable goes to
					// Util.wrapException, and its result is thrown.
					throw global::javax.rmi.CORBA.Util.wrapException(__excopy);
				} finally {
					((org.omg.CORBA.portable.ObjectImpl)(this))._servant_postinvoke(__so);
				}
			}
		}
		
		/// <summary>
		/// Same flow as getConnectionId, plus one Subject argument written into the request.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
				"java.io.IOException"})]
		public virtual string getDefaultDomain(global::javax.security.auth.Subject s) {
			if (!global::javax.rmi.CORBA.Util.isLocal(this)) {
				org.omg.CORBA_2_3.portable.InputStream __in = null;
				try {
					try {
						org.omg.CORBA_2_3.portable.OutputStream __out = ((org.omg.CORBA_2_3.portable.OutputStream)(((org.omg.CORBA.portable.ObjectImpl)(this))._request("getDefaultDomain", true)));
						// The Subject is written by value under the Subject class, so the server
						// gets its own serialized copy.
						__out.write_value(global::java.io.Serializable.Cast(s), ((global::java.lang.Class)(kq == null ? (kq = kt("javax.security.auth.Subject")) : kq)));
						__in = (org.omg.CORBA_2_3.portable.InputStream)((org.omg.CORBA.portable.ObjectImpl)(this))._invoke(__out);
						global::java.io.Serializable __result = __in.read_value(((global::java.lang.Class)(jx == null ? (jx = kt("java.lang.String")) : jx)));
						return (string)__result.ToObject();
					} catch (org.omg.CORBA.portable.ApplicationException __ex) {
						__in = (org.omg.CORBA_2_3.portable.InputStream)(__ex.getInputStream());
						string __id = __in.read_string();
						if (__id.Equals("IDL:java/io/IOEx:1.0"))
							throw (global::java.io.IOException)(__in.read_value(((global::java.lang.Class)(jv == null ? (jv = kt("java.io.IOException")) : jv))).ToObject());
						throw new global::java.rmi.UnexpectedException(__id);
					} catch (org.omg.CORBA.portable.RemarshalException) {
						// The retry passes the same Subject, which is marshalled again into a
						// fresh request.
						return getDefaultDomain(s);
					} finally {
						((org.omg.CORBA.portable.ObjectImpl)(this))._releaseReply(((org.omg.CORBA.portable.InputStream)(__in)));
					}
				} catch (org.omg.CORBA.SystemException __ex) {
					throw global::javax.rmi.CORBA.Util.mapSystemException(__ex);
				}
			} else {
				org.omg.CORBA.portable.ServantObject __so = ((org.omg.CORBA.portable.ObjectImpl)(this))._servant_preinvoke("getDefaultDomain", ((global::java.lang.Class)(kp == null ? (kp = kt("javax.management.remote.rmi.RMIConnection")) : kp)));
				if (__so == null)
					return getDefaultDomain(s);
				try {
					// Copying the Subject before the local call gives the servant pass-by-value
					// semantics, as in the remote path, so changes it makes do not reach the
					// caller's object.
					global::javax.security.auth.Subject s_copy = ((global::javax.security.auth.Subject)(global::javax.rmi.CORBA.Util.copyObject(s, ((org.omg.CORBA.portable.ObjectImpl)(this))._orb())));
					return ((global::javax.management.remote.rmi.RMIConnection)(object)__so.servant).getDefaultDomain(s_copy);
				} catch (global::System.Exception __ex) {
					global::java.lang.Throwable __exorig = global::ikvm.runtime.Util.mapException(__ex);
					global::java.lang.Throwable __excopy = (global::java.lang.Throwable)(global::javax.rmi.CORBA.Util.copyObject(__exorig, ((org.omg.CORBA.portable.ObjectImpl)(this))._orb()));
					if (__excopy is global::java.io.IOException)
						throw (global::java.io.IOException)(__excopy);
					throw global::javax.rmi.CORBA.Util.wrapException(__excopy);
				} finally {
					((org.omg.CORBA.portable.ObjectImpl)(this))._servant_postinvoke(__so);
				}
			}
		}
		
		/// <summary>
		/// Same flow as getDefaultDomain, except that the result is a String array.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
				"java.io.IOException"})]
		public virtual string[] getDomains(global::javax.security.auth.Subject s) {
			if (!global::javax.rmi.CORBA.Util.isLocal(this)) {
				org.omg.CORBA_2_3.portable.InputStream __in = null;
				try {
					try {
						org.omg.CORBA_2_3.portable.OutputStream __out = ((org.omg.CORBA_2_3.portable.OutputStream)(((org.omg.CORBA.portable.ObjectImpl)(this))._request("getDomains", true)));
						__out.write_value(global::java.io.Serializable.Cast(s), ((global::java.lang.Class)(kq == null ? (kq = kt("javax.security.auth.Subject")) : kq)));
						__in = (org.omg.CORBA_2_3.portable.InputStream)((org.omg.CORBA.portable.ObjectImpl)(this))._invoke(__out);
						// The reply is read under the String-array class, so ToObject yields a
						// string[].
						global::java.io.Serializable __result = __in.read_value(((global::java.lang.Class)(jr == null ? (jr = kt("[Ljava.lang.String;")) : jr)));
						return (string[])__result.ToObject();
					} catch (org.omg.CORBA.portable.ApplicationException __ex) {
						__in = (org.omg.CORBA_2_3.portable.InputStream)(__ex.getInputStream());
						string __id = __in.read_string();
						if (__id.Equals("IDL:java/io/IOEx:1.0"))
							throw (global::java.io.IOException)(__in.read_value(((global::java.lang.Class)(jv == null ? (jv = kt("java.io.IOException")) : jv))).ToObject());
						throw new global::java.rmi.UnexpectedException(__id);
					} catch (org.omg.CORBA.portable.RemarshalException) {
						return getDomains(s);
					} finally {
						((org.omg.CORBA.portable.ObjectImpl)(this))._releaseReply(((org.omg.CORBA.portable.InputStream)(__in)));
					}
				} catch (org.omg.CORBA.SystemException __ex) {
					throw global::javax.rmi.CORBA.Util.mapSystemException(__ex);
				}
			} else {
				org.omg.CORBA.portable.ServantObject __so = ((org.omg.CORBA.portable.ObjectImpl)(this))._servant_preinvoke("getDomains", ((global::java.lang.Class)(kp == null ? (kp = kt("javax.management.remote.rmi.RMIConnection")) : kp)));
				if (__so == null)
					return getDomains(s);
				try {
					global::javax.security.auth.Subject s_copy = ((global::javax.security.auth.Subject)(global::javax.rmi.CORBA.Util.copyObject(s, ((org.omg.CORBA.portable.ObjectImpl)(this))._orb())));
					string[] __result = ((global::javax.management.remote.rmi.RMIConnection)(object)__so.servant).getDomains(s_copy);
					// The array is mutable, so the local result is copied through the ORB before
					// it is returned; the caller and the servant do not share one array.
					return ((string[])(global::javax.rmi.CORBA.Util.copyObject(__result, ((org.omg.CORBA.portable.ObjectImpl)(this))._orb())));
				} catch (global::System.Exception __ex) {
					global::java.lang.Throwable __exorig = global::ikvm.runtime.Util.mapException(__ex);
					global::java.lang.Throwable __excopy = (global::java.lang.Throwable)(global::javax.rmi.CORBA.Util.copyObject(__exorig, ((org.omg.CORBA.portable.ObjectImpl)(this))._orb()));
					if (__excopy is global::java.io.IOException)
						throw (global::java.io.IOException)(__excopy);
					// As in the other local paths, anything that is not an IOException is thrown
					// through Util.wrapException after copying.
					throw global::javax.rmi.CORBA.Util.wrapException(__excopy);
				} finally {
					((org.omg.CORBA.portable.ObjectImpl)(this))._servant_postinvoke(__so);
				}
			}
		}
	}
}
