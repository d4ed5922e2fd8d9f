/*
 * Client-side CORBA stub for RMIServer, exposing getVersion and newClient. Each method first asks
 * Util.isLocal whether the target lives in another ORB. If it does, the method marshals a request,
 * reads the reply, turns user-exception ids into Java exceptions, and retries when the ORB asks
 * for remarshalling. Otherwise it calls the servant directly between _servant_preinvoke and
 * _servant_postinvoke, copying values through the ORB. Class objects come from classForName and
 * are cached in static fields that both methods share.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace javax.management.remote.rmi
{
	[Implements(new string[] { "javax.management.remote.rmi.RMIServer" })]
	[SourceFile(null)]
	public class _RMIServer_Stub : javax.rmi.CORBA.Stub, java.rmi.Remote, RMIServer
	{
		// Repository ids reported by _ids. It holds one entry, set in the static constructor.
		private static readonly string[] _type_ids;

		// Class caches stay null until first needed, then are filled by classForName and reused by
		// later calls.
		internal static java.lang.Class ioExceptionClass;

		internal static java.lang.Class stringClass;

		internal static java.lang.Class rmiConnectionClass;

		internal static java.lang.Class rmiServerClass;

		// Caller identity handed to Class.forName, so lookups resolve as if made from this class.
		private static readonly ikvm.@internal.CallerID callerID;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _RMIServer_Stub()
			: base()
		{
		}

		static _RMIServer_Stub()
		{
			callerID = new CallerIDImpl();
			_type_ids = new string[1] { "RMI:javax.management.remote.rmi.RMIServer:0000000000000000" };
		}

		public override string[] _ids()
		{
			return _type_ids;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static java.lang.Class classForName(string name)
		{
			try
			{
				return java.lang.Class.forName(name, callerID);
			}
			catch (java.lang.ClassNotFoundException ex)
			{
				// Turns the checked lookup failure into an error, so callers need no handler for
				// it.
				throw new java.lang.NoClassDefFoundError(ex.getMessage());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.rmi.RemoteException" })]
		public virtual string getVersion()
		{
			if (!javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					org.omg.CORBA_2_3.portable.InputStream input = null;
					try
					{
						// The true argument asks the ORB to expect a reply.
						org.omg.CORBA.portable.OutputStream output = _request("_get_version", true);
						input = (org.omg.CORBA_2_3.portable.InputStream)_invoke(output);
						if (stringClass == null)
						{
							stringClass = classForName("java.lang.String");
						}
						java.io.Serializable value = input.read_value(stringClass);
						return (string)value.ToObject();
					}
					catch (org.omg.CORBA.portable.ApplicationException ex)
					{
						input = (org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						// A user exception's stream starts with its repository id. getVersion
						// declares no such exception, so any id becomes UnexpectedException.
						string id = input.read_string();
						throw new java.rmi.UnexpectedException(id);
					}
					catch (org.omg.CORBA.portable.RemarshalException)
					{
						// The ORB requests a resend, so the whole call is repeated, including the
						// isLocal check.
						return getVersion();
					}
					finally
					{
						// Runs even when no reply was read, in which case input is still null.
						_releaseReply(input);
					}
				}
				catch (org.omg.CORBA.SystemException ex)
				{
					throw javax.rmi.CORBA.Util.mapSystemException(ex);
				}
			}
			if (rmiServerClass == null)
			{
				rmiServerClass = classForName("javax.management.remote.rmi.RMIServer");
			}
			org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke("_get_version", rmiServerClass);
			if (servantObject == null)
			{
				// With no local servant available, the call is repeated, and it may take the
				// remote path.
				return getVersion();
			}
			try
			{
				return ((RMIServer)servantObject.servant).getVersion();
			}
			catch (System.Exception ex)
			{
				// The exception is copied through the ORB, so the caller gets a copy, as it would
				// from a remote call.
				System.Exception exCopy = (System.Exception)javax.rmi.CORBA.Util.copyObject(ex, _orb());
				throw javax.rmi.CORBA.Util.wrapException(exCopy);
			}
			finally
			{
				_servant_postinvoke(servantObject);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public virtual RMIConnection newClient(object obj)
		{
			if (!javax.rmi.CORBA.Util.isLocal(this))
			{
				try
				{
					org.omg.CORBA_2_3.portable.InputStream input = null;
					try
					{
						org.omg.CORBA.portable.OutputStream output = _request("newClient", true);
						javax.rmi.CORBA.Util.writeAny(output, obj);
						input = (org.omg.CORBA_2_3.portable.InputStream)_invoke(output);
						org.omg.CORBA.Object remote = input.read_Object();
						if (rmiConnectionClass == null)
						{
							rmiConnectionClass = classForName("javax.management.remote.rmi.RMIConnection");
						}
						return (RMIConnection)javax.rmi.PortableRemoteObject.narrow(remote, rmiConnectionClass);
					}
					catch (org.omg.CORBA.portable.ApplicationException ex)
					{
						input = (org.omg.CORBA_2_3.portable.InputStream)ex.getInputStream();
						string id = input.read_string();
						// Only this id is read back as an IOException and rethrown. Any other id
						// is unexpected.
						if (id == "IDL:java/io/IOEx:1.0")
						{
							if (ioExceptionClass == null)
							{
								ioExceptionClass = classForName("java.io.IOException");
							}
							java.io.Serializable value = input.read_value(ioExceptionClass);
							throw (java.io.IOException)value.ToObject();
						}
						throw new java.rmi.UnexpectedException(id);
					}
					catch (org.omg.CORBA.portable.RemarshalException)
					{
						return newClient(obj);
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
			if (rmiServerClass == null)
			{
				rmiServerClass = classForName("javax.management.remote.rmi.RMIServer");
			}
			org.omg.CORBA.portable.ServantObject servantObject = _servant_preinvoke("newClient", rmiServerClass);
			if (servantObject == null)
			{
				return newClient(obj);
			}
			try
			{
				// Argument and result are both copied, so caller and servant never share the same
				// objects.
				object objCopy = javax.rmi.CORBA.Util.copyObject(obj, _orb());
				RMIConnection connection = ((RMIServer)servantObject.servant).newClient(objCopy);
				return (RMIConnection)javax.rmi.CORBA.Util.copyObject(connection, _orb());
			}
			catch (System.Exception ex)
			{
				System.Exception exCopy = (System.Exception)javax.rmi.CORBA.Util.copyObject(ex, _orb());
				// IOException is declared by newClient, so it passes through unchanged. Other
				// exceptions are wrapped.
				if (exCopy is java.io.IOException)
				{
					throw (java.io.IOException)exCopy;
				}
				throw javax.rmi.CORBA.Util.wrapException(exCopy);
			}
			finally
			{
				_servant_postinvoke(servantObject);
			}
		}

		// Empty subclass that serves only as this stub's caller identity.
		private sealed class CallerIDImpl : ikvm.@internal.CallerID
		{
			internal CallerIDImpl()
			{
			}
		}
	}
}
