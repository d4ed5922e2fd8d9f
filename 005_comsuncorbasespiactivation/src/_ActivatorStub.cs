/*
 * Client-side proxy that forwards Activator operations to a remote object through the CORBA
 * portable stub API. Each operation follows the same steps. It opens a request that expects a
 * reply, writes the arguments with the IDL helper classes in declaration order, and invokes the
 * request. A declared user exception is rebuilt from the reply stream by matching its repository
 * ID, and any other ID becomes a MARSHAL. A RemarshalException makes the method call itself again
 * with the same arguments, and the finally block hands back whatever reply stream was obtained.
 * Java serialization stores the stub as a stringified object reference, using a temporary ORB in
 * both directions.
 */
using System.Runtime.CompilerServices;

using global::com.sun.corba.se.spi.activation;
using global::java.lang;
using global::java.io;
using global::org.omg.CORBA;
using global::org.omg.CORBA.portable;
using global::IKVM.Attributes;


namespace com.sun.corba.se.spi.activation
{
	/// <summary>
	/// The only per-instance state is the delegate inherited from ObjectImpl, which every request
	/// goes through; readObject sets it when a stub is deserialized.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.sun.corba.se.spi.activation.Activator" })]
	public class _ActivatorStub : ObjectImpl, global::org.omg.CORBA.Object, global::org.omg.CORBA.portable.IDLEntity, ActivatorOperations, Activator, global::java.io.Serializable.__Interface
	{
		[LineNumberTable(226)]
		static _ActivatorStub()
		{
			// The stub reports exactly one repository ID, and _ids hands out copies of this array.
			_ActivatorStub.__ids = new string[]
			{
				"IDL:activation/Activator:1.0"
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void aoc()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(11)]
		public _ActivatorStub()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 160, 130, 109, 103, 103, byte.MaxValue, 66, 76, 236,
			54, 98, 104, 105, 113, 140, 127, 16, 97, 159,
			17, 103, 41, 159, 23
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.sun.corba.se.spi.activation.ServerNotRegistered"
		})]
		public virtual void active(int serverId, Server serverObj)
		{
			// It starts as null so the finally block always has a value to pass on, even when
			// building or sending the request throws before any reply exists.
			global::org.omg.CORBA.portable.InputStream inputStream = null;
			try
			{
				// Passing true marks the request as expecting a reply; the operation name string
				// must match the IDL operation name the server dispatches on.
				global::org.omg.CORBA.portable.OutputStream outputStream = this._request("active", true);
				// Arguments are written in IDL parameter order, server ID first and then the
				// server reference, because the receiving side reads them back in that same order.
				ServerIdHelper.write(outputStream, serverId);
				ServerHelper.write(outputStream, serverObj);
				// The operation returns void, so a normal return from _invoke is the whole success
				// case and nothing is read from the reply.
				inputStream = this._invoke(outputStream);
			}
			catch (global::org.omg.CORBA.portable.ApplicationException ex)
			{
				// The exception's own reply stream is kept in the shared variable so the helper
				// can read the exception body from it and finally can release it.
				inputStream = ex.getInputStream();
				string id = ex.getId();
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerNotRegistered:1.0"))
				{
					throw ServerNotRegisteredHelper.read(inputStream);
				}
				// Any repository ID not declared for this operation is reported as a MARSHAL
				// exception that carries the unexpected ID as its message.
				throw new MARSHAL(id);
			}
			catch (global::org.omg.CORBA.portable.RemarshalException)
			{
				// The same call is issued again and builds a fresh request; the nested call
				// releases its own reply in its own finally block.
				this.active(serverId, serverObj);
			}
			finally
			{
				// This runs after success, after a typed or MARSHAL exception, and after a retry,
				// so each path releases at most the reply stream it obtained.
				this._releaseReply(inputStream);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 185, 130, 109, 103, 103, 103, byte.MaxValue, 66, 80,
			236, 50, 98, 104, 105, 113, 108, 113, 108, 113,
			140, 127, 16, 97, 159, 18, 103, 41, 159, 23
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.sun.corba.se.spi.activation.ServerNotRegistered",
			"com.sun.corba.se.spi.activation.NoSuchEndPoint",
			"com.sun.corba.se.spi.activation.ORBAlreadyRegistered"
		})]
		public virtual void registerEndpoints(int serverId, string orbId, EndPointInfo[] endPointInfo)
		{
			global::org.omg.CORBA.portable.InputStream inputStream = null;
			try
			{
				global::org.omg.CORBA.portable.OutputStream outputStream = this._request("registerEndpoints", true);
				ServerIdHelper.write(outputStream, serverId);
				ORBidHelper.write(outputStream, orbId);
				// Example: two endpoints are sent as one sequence of two EndPointInfo entries
				// after the server ID and ORB ID, matching the IDL parameter order.
				EndpointInfoListHelper.write(outputStream, endPointInfo);
				inputStream = this._invoke(outputStream);
			}
			catch (global::org.omg.CORBA.portable.ApplicationException ex)
			{
				inputStream = ex.getInputStream();
				string id = ex.getId();
				// The IDs are checked one at a time, and the first match is thrown; an ID matching
				// none of the three falls through to MARSHAL.
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerNotRegistered:1.0"))
				{
					throw ServerNotRegisteredHelper.read(inputStream);
				}
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/NoSuchEndPoint:1.0"))
				{
					throw NoSuchEndPointHelper.read(inputStream);
				}
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ORBAlreadyRegistered:1.0"))
				{
					throw ORBAlreadyRegisteredHelper.read(inputStream);
				}
				throw new MARSHAL(id);
			}
			catch (global::org.omg.CORBA.portable.RemarshalException)
			{
				this.registerEndpoints(serverId, orbId, endPointInfo);
			}
			finally
			{
				this._releaseReply(inputStream);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			23, 130, 109, 104, 103, byte.MaxValue, 64, 72, 237, 57,
			98, 104, 105, 127, 16, 97, 159, 16
		})]
		public virtual int[] getActiveServers()
		{
			global::org.omg.CORBA.portable.InputStream inputStream = null;
			try
			{
				global::org.omg.CORBA.portable.OutputStream outputStream = this._request("getActiveServers", true);
				inputStream = this._invoke(outputStream);
				// The result is read before the finally block releases the stream; returning first
				// and reading later would read a released reply.
				return ServerIdsHelper.read(inputStream);
			}
			catch (global::org.omg.CORBA.portable.ApplicationException ex)
			{
				inputStream = ex.getInputStream();
				string id = ex.getId();
				// This operation declares no user exceptions, so every ApplicationException
				// becomes a MARSHAL carrying the received ID.
				throw new MARSHAL(id);
			}
			catch (global::org.omg.CORBA.portable.RemarshalException)
			{
				// Unlike the void operations, the retried call's result is returned directly.
				return this.getActiveServers();
			}
			finally
			{
				this._releaseReply(inputStream);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			44, 130, 109, 103, byte.MaxValue, 66, 80, 236, 50, 98,
			104, 105, 113, 108, 113, 108, 113, 140, 127, 16,
			97, 159, 16, 103, 41, 159, 23
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.sun.corba.se.spi.activation.ServerAlreadyActive",
			"com.sun.corba.se.spi.activation.ServerNotRegistered",
			"com.sun.corba.se.spi.activation.ServerHeldDown"
		})]
		public virtual void activate(int serverId)
		{
			global::org.omg.CORBA.portable.InputStream inputStream = null;
			try
			{
				global::org.omg.CORBA.portable.OutputStream outputStream = this._request("activate", true);
				ServerIdHelper.write(outputStream, serverId);
				inputStream = this._invoke(outputStream);
			}
			catch (global::org.omg.CORBA.portable.ApplicationException ex)
			{
				inputStream = ex.getInputStream();
				string id = ex.getId();
				// Activation can fail in three declared ways, and each has its own repository ID
				// and helper, which reads the matching exception body.
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerAlreadyActive:1.0"))
				{
					throw ServerAlreadyActiveHelper.read(inputStream);
				}
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerNotRegistered:1.0"))
				{
					throw ServerNotRegisteredHelper.read(inputStream);
				}
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerHeldDown:1.0"))
				{
					throw ServerHeldDownHelper.read(inputStream);
				}
				throw new MARSHAL(id);
			}
			catch (global::org.omg.CORBA.portable.RemarshalException)
			{
				this.activate(serverId);
			}
			finally
			{
				this._releaseReply(inputStream);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			72, 130, 109, 103, byte.MaxValue, 66, 78, 236, 52, 98,
			104, 105, 113, 108, 113, 140, 127, 16, 97, 159,
			16, 103, 41, 159, 23
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.sun.corba.se.spi.activation.ServerNotActive",
			"com.sun.corba.se.spi.activation.ServerNotRegistered"
		})]
		public virtual void shutdown(int serverId)
		{
			global::org.omg.CORBA.portable.InputStream inputStream = null;
			try
			{
				global::org.omg.CORBA.portable.OutputStream outputStream = this._request("shutdown", true);
				ServerIdHelper.write(outputStream, serverId);
				inputStream = this._invoke(outputStream);
			}
			catch (global::org.omg.CORBA.portable.ApplicationException ex)
			{
				inputStream = ex.getInputStream();
				string id = ex.getId();
				// Shutdown distinguishes a server that is registered but not running
				// (ServerNotActive) from one that was never registered.
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerNotActive:1.0"))
				{
					throw ServerNotActiveHelper.read(inputStream);
				}
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerNotRegistered:1.0"))
				{
					throw ServerNotRegisteredHelper.read(inputStream);
				}
				throw new MARSHAL(id);
			}
			catch (global::org.omg.CORBA.portable.RemarshalException)
			{
				this.shutdown(serverId);
			}
			finally
			{
				this._releaseReply(inputStream);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			98, 130, 109, 103, byte.MaxValue, 66, 80, 236, 50, 98,
			104, 105, 113, 108, 113, 108, 113, 140, 127, 16,
			97, 159, 16, 103, 41, 159, 23
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.sun.corba.se.spi.activation.ServerNotRegistered",
			"com.sun.corba.se.spi.activation.ServerHeldDown",
			"com.sun.corba.se.spi.activation.ServerAlreadyInstalled"
		})]
		public virtual void install(int serverId)
		{
			global::org.omg.CORBA.portable.InputStream inputStream = null;
			try
			{
				global::org.omg.CORBA.portable.OutputStream outputStream = this._request("install", true);
				ServerIdHelper.write(outputStream, serverId);
				inputStream = this._invoke(outputStream);
			}
			catch (global::org.omg.CORBA.portable.ApplicationException ex)
			{
				inputStream = ex.getInputStream();
				string id = ex.getId();
				// Install declares the same first two exceptions as uninstall but adds
				// ServerAlreadyInstalled, so repeating an install on the same ID is reported
				// rather than ignored.
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerNotRegistered:1.0"))
				{
					throw ServerNotRegisteredHelper.read(inputStream);
				}
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerHeldDown:1.0"))
				{
					throw ServerHeldDownHelper.read(inputStream);
				}
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerAlreadyInstalled:1.0"))
				{
					throw ServerAlreadyInstalledHelper.read(inputStream);
				}
				throw new MARSHAL(id);
			}
			catch (global::org.omg.CORBA.portable.RemarshalException)
			{
				this.install(serverId);
			}
			finally
			{
				this._releaseReply(inputStream);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			126, 130, 109, 103, 104, 103, byte.MaxValue, 64, 75, 237,
			54, 98, 104, 105, 113, 140, 127, 16, 97, 159,
			17
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.sun.corba.se.spi.activation.ServerNotRegistered"
		})]
		public virtual string[] getORBNames(int serverId)
		{
			global::org.omg.CORBA.portable.InputStream inputStream = null;
			try
			{
				global::org.omg.CORBA.portable.OutputStream outputStream = this._request("getORBNames", true);
				ServerIdHelper.write(outputStream, serverId);
				inputStream = this._invoke(outputStream);
				// The reply body is a sequence of ORB ID strings that ORBidListHelper unmarshals
				// into a string array.
				return ORBidListHelper.read(inputStream);
			}
			catch (global::org.omg.CORBA.portable.ApplicationException ex)
			{
				inputStream = ex.getInputStream();
				string id = ex.getId();
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerNotRegistered:1.0"))
				{
					throw ServerNotRegisteredHelper.read(inputStream);
				}
				throw new MARSHAL(id);
			}
			catch (global::org.omg.CORBA.portable.RemarshalException)
			{
				return this.getORBNames(serverId);
			}
			finally
			{
				this._releaseReply(inputStream);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			160, 87, 130, 109, 103, byte.MaxValue, 66, 80, 236, 50,
			98, 104, 105, 113, 108, 113, 108, 113, 140, 127,
			16, 97, 159, 16, 103, 41, 159, 23
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.sun.corba.se.spi.activation.ServerNotRegistered",
			"com.sun.corba.se.spi.activation.ServerHeldDown",
			"com.sun.corba.se.spi.activation.ServerAlreadyUninstalled"
		})]
		public virtual void uninstall(int serverId)
		{
			global::org.omg.CORBA.portable.InputStream inputStream = null;
			try
			{
				global::org.omg.CORBA.portable.OutputStream outputStream = this._request("uninstall", true);
				ServerIdHelper.write(outputStream, serverId);
				inputStream = this._invoke(outputStream);
			}
			catch (global::org.omg.CORBA.portable.ApplicationException ex)
			{
				inputStream = ex.getInputStream();
				string id = ex.getId();
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerNotRegistered:1.0"))
				{
					throw ServerNotRegisteredHelper.read(inputStream);
				}
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerHeldDown:1.0"))
				{
					throw ServerHeldDownHelper.read(inputStream);
				}
				// Uninstall mirrors install, with ServerAlreadyUninstalled in place of
				// ServerAlreadyInstalled as its third declared exception.
				if (global::java.lang.String.instancehelper_equals(id, "IDL:activation/ServerAlreadyUninstalled:1.0"))
				{
					throw ServerAlreadyUninstalledHelper.read(inputStream);
				}
				throw new MARSHAL(id);
			}
			catch (global::org.omg.CORBA.portable.RemarshalException)
			{
				this.uninstall(serverId);
			}
			finally
			{
				this._releaseReply(inputStream);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(231)]
		public override string[] _ids()
		{
			// A copy is returned so that a caller changing the array cannot alter the shared
			// static list seen by every stub.
			return (string[])_ActivatorStub.__ids.Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			160, 122, 103, 96, 96, 110, 108, 103
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.IOException"
		})]
		private void readObject(ObjectInputStream stream)
		{
			// The stream holds a single UTF string, the stringified reference that writeObject
			// produced.
			string text = stream.readUTF();
			// A temporary ORB with no arguments and no properties is created only to turn the
			// string back into an object reference.
			global::org.omg.CORBA.ORB orb = global::org.omg.CORBA.ORB.init((string[])null, (global::java.util.Properties)null);
			try
			{
				global::org.omg.CORBA.Object obj = orb.string_to_object(text);
				// Only the delegate is taken over, so this instance then sends its requests to the
				// same remote object as the reference that was decoded.
				global::org.omg.CORBA.portable.Delegate @delegate = ((ObjectImpl)obj)._get_delegate();
				this._set_delegate(@delegate);
			}
			finally
			{
				// The ORB is only needed for the conversion, so it is released either way.
				orb.destroy();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			160, 132, 96, 96, 110, 103
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.IOException"
		})]
		private void writeObject(ObjectOutputStream stream)
		{
			global::org.omg.CORBA.ORB orb = global::org.omg.CORBA.ORB.init((string[])null, (global::java.util.Properties)null);
			try
			{
				// object_to_string turns this stub's reference into a string, which is the form
				// readObject expects to read back.
				string text = orb.object_to_string(this);
				stream.writeUTF(text);
			}
			finally
			{
				// The temporary ORB is destroyed even if writing to the stream fails.
				orb.destroy();
			}
		}

		// This holds the repository IDs and is filled once by the static constructor before any
		// instance exists.
		private static string[] __ids;
	}
}
