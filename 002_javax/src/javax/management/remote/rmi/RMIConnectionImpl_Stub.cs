/*
 * Client-side proxy for a remote JMX connection. Each public method packs its arguments into an
 * object array and hands them, together with a cached reflective Method and a fixed long constant,
 * to the RemoteRef held by the RemoteStub base. It then casts or unboxes the reply. The static
 * constructor runs before any of this and resolves every cached Method from RMIConnection, except
 * close, which comes from java.io.Closeable; a failed lookup becomes NoSuchMethodError. Every
 * forwarding method sorts failures the same way. Runtime exceptions and the method's declared
 * exceptions are stored and rethrown. Any other Java checked exception is wrapped in
 * java.rmi.UnexpectedException. Anything that does not map to a Java Exception escapes through a
 * bare rethrow.
 */
using System;

namespace javax.management.remote.rmi
{
	
	/// <summary>
	/// Sealed stub implementing RMIConnection. Apart from the RemoteRef passed to the base, its
	/// only state is the static Method cache, which all instances share. System.IDisposable is
	/// implemented only so that .NET callers can dispose it, and disposing is routed to close.
	/// </summary>
	[IKVM.Attributes.ImplementsAttribute(new string[]{"javax.management.remote.rmi.RMIConnection"})]
	public sealed class RMIConnectionImpl_Stub : java.rmi.server.RemoteStub, RMIConnection, java.io.Closeable, System.IDisposable, java.rmi.Remote
	{
		// Does nothing beyond handing the remote reference to RemoteStub. Every forwarding method
		// later reaches that reference through the inherited @ref field, so the reference supplied
		// here carries all traffic for this stub.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 27, 103 })]
		public RMIConnectionImpl_Stub(java.rmi.server.RemoteRef @ref):base(@ref)
		{
		}
		// Reflective handles for the remote operations, one per overload. The numeric suffix keeps
		// overloads apart, such as the four createMBean forms and the two
		// removeNotificationListener forms. All are static, written once by the static
		// constructor, and each is passed to RemoteRef.invoke alongside that call's arguments.
		private static java.lang.reflect.Method addNotificationListener_0;
		private static java.lang.reflect.Method addNotificationListeners_1;
		// close_2 is the only handle resolved from java.io.Closeable instead of RMIConnection.
		private static java.lang.reflect.Method close_2;
		// createMBean_3 to createMBean_6 differ only in parameter list: five, six, four and three
		// parameters respectively, matching the createMBean overloads below in the same order.
		private static java.lang.reflect.Method createMBean_3;
		private static java.lang.reflect.Method createMBean_4;
		private static java.lang.reflect.Method createMBean_5;
		private static java.lang.reflect.Method createMBean_6;
		// fetchNotifications_7 is the only handle resolved with primitive parameter types, which
		// is why its stub method boxes its arguments.
		private static java.lang.reflect.Method fetchNotifications_7;
		private static java.lang.reflect.Method getAttribute_8;
		private static java.lang.reflect.Method getAttributes_9;
		// getConnectionId_10 and close_2 have empty parameter lists. Their invoke calls pass null
		// rather than an object array.
		private static java.lang.reflect.Method getConnectionId_10;
		private static java.lang.reflect.Method getDefaultDomain_11;
		private static java.lang.reflect.Method getDomains_12;
		private static java.lang.reflect.Method getMBeanCount_13;
		private static java.lang.reflect.Method getMBeanInfo_14;
		private static java.lang.reflect.Method getObjectInstance_15;
		private static java.lang.reflect.Method invoke_16;
		private static java.lang.reflect.Method isInstanceOf_17;
		private static java.lang.reflect.Method isRegistered_18;
		private static java.lang.reflect.Method queryMBeans_19;
		private static java.lang.reflect.Method queryNames_20;
		// removeNotificationListener_21 takes five parameters, including two MarshalledObjects,
		// while removeNotificationListener_22 takes only the two ObjectNames and a Subject.
		private static java.lang.reflect.Method removeNotificationListener_21;
		private static java.lang.reflect.Method removeNotificationListener_22;
		private static java.lang.reflect.Method removeNotificationListeners_23;
		private static java.lang.reflect.Method setAttribute_24;
		private static java.lang.reflect.Method setAttributes_25;
		private static java.lang.reflect.Method unregisterMBean_26;
		// Java serialization version constant for the stub class.
		private const long serialVersionUID = 2L;

		// Caller identity built from this class's own type handle and passed to every getMethod
		// lookup in the static constructor. C# runs static field initializers before the static
		// constructor body, so it is already set when the lookups start.
		[System.Runtime.CompilerServices.SpecialName]
		private static readonly ikvm.@internal.CallerID callerID = ikvm.@internal.CallerID.create(typeof(RMIConnectionImpl_Stub).TypeHandle);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void  static_StubInit()
		{
		}
		// Resolves all 27 cached Methods by name and exact parameter Class list, each converted
		// from a .NET type handle. A list that does not match a method declared on the interface
		// makes getMethod throw NoSuchMethodException. Because this is a type initializer, such a
		// failure leaves the whole stub type unusable rather than just one operation.
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 159, 132, 133, 127, 70, 127, 44, 
			127, 5, 127, 70, 127, 83, 127, 57, 127, 
			44, 127, 29, 127, 44, 127, 44, 127, 5, 
			127, 18, 127, 18, 127, 18, 127, 31, 127, 
			31, 127, 70, 127, 44, 127, 31, 127, 44, 
			127, 44, 127, 70, 127, 44, 127, 44, 127, 
			44, 127, 44, 223, 62, 229, 61, 97, 176 })]
		static RMIConnectionImpl_Stub()
		{
			// There is no per-method fallback: the first lookup that fails skips all later
			// assignments and lands in the single handler below.
			try
			{
				// Listener registration is resolved with two ObjectNames, two MarshalledObjects
				// and a Subject, in that order. addNotificationListener must build its argument
				// array in the same order.
				addNotificationListener_0 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("addNotificationListener", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				// Array parameters are resolved through the array type's own handle, which yields
				// the Java array class that getMethod needs to match the batch signature.
				addNotificationListeners_1 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("addNotificationListeners", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName[]).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject[]).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject[]).TypeHandle)}, callerID);
				// An empty Class array selects the no-argument close.
				close_2 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.io.Closeable).TypeHandle).getMethod("close", new java.lang.Class[0], callerID);
				// Four createMBean overloads are resolved one after another. Only their parameter
				// lists tell them apart, so each Class array must stay paired with the field that
				// receives it.
				createMBean_3 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("createMBean", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.String).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(string[]).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				createMBean_4 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("createMBean", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.String).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(string[]).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				createMBean_5 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("createMBean", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.String).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				createMBean_6 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("createMBean", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.String).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				// Long.TYPE and Integer.TYPE select the overload taking primitive long, int, long,
				// not the boxed wrapper types.
				fetchNotifications_7 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("fetchNotifications", new java.lang.Class[]{java.lang.Long.TYPE, java.lang.Integer.TYPE, java.lang.Long.TYPE}, callerID);
				getAttribute_8 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("getAttribute", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.String).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				getAttributes_9 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("getAttributes", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(string[]).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				getConnectionId_10 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("getConnectionId", new java.lang.Class[0], callerID);
				getDefaultDomain_11 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("getDefaultDomain", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				getDomains_12 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("getDomains", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				getMBeanCount_13 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("getMBeanCount", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				getMBeanInfo_14 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("getMBeanInfo", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				getObjectInstance_15 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("getObjectInstance", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				// The remote invoke operation takes target name, operation name, MarshalledObject,
				// string array and Subject. This is the JMX operation, not the RemoteRef.invoke
				// used by every forwarding method.
				invoke_16 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("invoke", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.String).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(string[]).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				isInstanceOf_17 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("isInstanceOf", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.String).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				isRegistered_18 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("isRegistered", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				queryMBeans_19 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("queryMBeans", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				queryNames_20 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("queryNames", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				// The two removeNotificationListener lookups share a name, so their differing
				// Class arrays are the only thing keeping removeNotificationListener_21 and
				// removeNotificationListener_22 distinct.
				removeNotificationListener_21 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("removeNotificationListener", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				removeNotificationListener_22 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("removeNotificationListener", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				// Listener ids are resolved as java.lang.Integer[] rather than an int array, the
				// same boxed array type addNotificationListeners returns.
				removeNotificationListeners_23 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("removeNotificationListeners", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.Integer[]).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				setAttribute_24 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("setAttribute", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				setAttributes_25 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("setAttributes", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.rmi.MarshalledObject).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
				unregisterMBean_26 = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RMIConnection).TypeHandle).getMethod("unregisterMBean", new java.lang.Class[]{ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectName).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.security.auth.Subject).TypeHandle)}, callerID);
			}
			catch (java.lang.NoSuchMethodException)
			{
				// The new NoSuchMethodError carries only a fixed message; the caught
				// NoSuchMethodException is not attached as its cause.
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.lang.NoSuchMethodError("stub class initialization failed");
			}
		}
		// Sends a listener registration with all five arguments and expects no reply value. Its
		// catch layout is the pattern every forwarding method follows: an inner handler for
		// runtime failures, one handler per declared checked exception, and a last handler for
		// everything else.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 37, 255, 160, 132, 73, 229, 56, 98, 104, 98, 
			104, 98, 104, 98, 146 })]
		public void  addNotificationListener(ObjectName param0, ObjectName param1, java.rmi.MarshalledObject param2, java.rmi.MarshalledObject param3, javax.security.auth.Subject param4)
		{
			// _rethrow holds an exception the caller may see as it is, either a runtime exception
			// or a declared one. _undeclared holds a checked exception the method does not
			// declare. On any path that reaches the end of the method exactly one of them is set.
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					// The object array order must follow the parameter list of
					// addNotificationListener_0. The long constant is the per-operation number
					// that RemoteRef.invoke takes, and each method in this class passes its own.
					@ref.invoke(this, addNotificationListener_0, new object[]{param0, param1, param2, param3, param4}, -8578317696269497109L);
					// A normal reply returns at once, so none of the exception bookkeeping below
					// runs.
					return;
				}
				catch (System.Exception _ex)
				{
					// Runtime failures are separated out first. When mapException yields a
					// RuntimeException it is stored and not rethrown, so the outer handlers never
					// get a chance to treat it as undeclared.
					java.lang.RuntimeException _x;
					// Any other exception is rethrown unchanged by the bare throw in the else
					// branch, so the outer catch clauses can test it against the declared types.
					if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
					{
						_rethrow = _x;
					}
					else
						throw;
				}
			}
			catch (java.io.IOException _ex)
			{
				// RemoteException is a subclass of IOException, so RMI transport failures land
				// here along with any other IOException. The exception goes through mapException
				// and is then stored as it is.
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (InstanceNotFoundException _ex)
			{
				// InstanceNotFoundException is this method's only other declared exception and is
				// handled exactly like IOException.
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				// Whatever is left is mapped to java.lang.Exception. A non-null result is a
				// checked exception outside the declared list and is wrapped below. A null result
				// lets the original exception escape through the bare throw.
				java.lang.Exception _x;
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			// An undeclared checked exception becomes java.rmi.UnexpectedException with the
			// original as its cause, so no checked type outside the declared list reaches the
			// caller directly.
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			// Reached only when _rethrow is set. unmapException turns the stored exception back
			// into the form to be thrown. Because this is a throw, no return value is needed after
			// the try blocks.
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Batch listener registration: takes arrays of names, MarshalledObjects and Subjects and
		// returns the reply cast to java.lang.Integer[]. It declares the same two exceptions as
		// addNotificationListener. Here each handler sits on its own nested try, which behaves the
		// same because the innermost runtime handler still sees every exception first.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 54, 127, 14, 127, 160, 101, 98, 104, 98, 
			104, 98, 104, 98 })]
		public java.lang.Integer[] addNotificationListeners(ObjectName[] param0, java.rmi.MarshalledObject[] param1, javax.security.auth.Subject[] param2)
		{
			// Same two-slot bookkeeping as the single-listener form: a stored exception to
			// rethrow, or an undeclared one to wrap.
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						// The cast happens inside the try, so a reply of another type fails in the
						// same handlers as a transport error instead of escaping directly.
						object result = @ref.invoke(this, addNotificationListeners_1, new object[]{param0, param1, param2}, -5321691879380783377L);
						return ((java.lang.Integer[]) result);
					}
					catch (System.Exception _ex)
					{
						java.lang.RuntimeException _x;
						// A RuntimeException stored here is never seen by the IOException or
						// InstanceNotFoundException handlers, because those wrap this try and
						// nothing is rethrown.
						if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
						{
							_rethrow = _x;
						}
						else
							throw;
					}
				}
				catch (java.io.IOException _ex)
				{
					// IOException, including RemoteException, is stored after mapException for the
					// rethrow at the end.
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
				catch (InstanceNotFoundException _ex)
				{
					// InstanceNotFoundException has its own level of nesting. Since it is not an
					// IOException, the order of these two levels does not change which handler
					// runs.
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Only exceptions that none of the inner handlers accepted reach this point.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			// With a batch call, one undeclared server-side exception fails the whole call as a
			// single UnexpectedException; no partial Integer[] is returned.
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Remote close with no arguments; invoke gets null for the argument array. Only
		// IOException is declared, so any other checked exception from the far side comes back
		// wrapped in UnexpectedException. Dispose reaches this method as well.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 72, 255, 160, 75, 71, 229, 58, 97, 103, 98, 
			104, 98, 146 })]
		public void  close()
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					// The void reply is discarded and the method returns at once.
					@ref.invoke(this, close_2, null, -4742752445160157748L);
					return;
				}
				catch (System.Exception _ex)
				{
					java.lang.RuntimeException _x;
					// A runtime failure during close is rethrown to the caller as it is, not
					// wrapped.
					if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
					{
						_rethrow = _x;
					}
					else
						throw;
				}
			}
			catch (java.io.IOException _ex)
			{
				// IOException, including RemoteException, is the single declared case for close.
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Every checked exception except IOException ends up in _undeclared for this
				// method.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			// For close, UnexpectedException is thrown for any checked failure other than an
			// IOException.
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			// The stored runtime or IOException is rethrown here, so a caller disposing the stub
			// can receive either.
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Creates an MBean from a class name, a target ObjectName, a MarshalledObject, a string
		// array and a Subject, and returns the ObjectInstance from the reply.
		// MBeanRegistrationException is declared but has no handler of its own; as a subclass of
		// MBeanException it is taken by the MBeanException handler. InstanceNotFoundException is
		// not declared here, so it would arrive wrapped in UnexpectedException.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceAlreadyExistsException", "javax.management.MBeanException", "javax.management.MBeanRegistrationException", "javax.management.NotCompliantMBeanException", "javax.management.ReflectionException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 87, 127, 24, 127, 160, 192, 98, 104, 98, 
			104, 98, 104, 98, 104, 98, 104, 98, 104, 98 })]
		public ObjectInstance createMBean(System.String param0, ObjectName param1, java.rmi.MarshalledObject param2, System.String[] param3, javax.security.auth.Subject param4)
		{
			// Five declared handlers plus the runtime and catch-all handlers all write into these
			// two slots.
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								try
								{
									// The five arguments are sent in declaration order, and the
									// cast to ObjectInstance runs inside the innermost try.
									object result = @ref.invoke(this, createMBean_3, new object[]{param0, param1, param2, param3, param4}, 4867822117947806114L);
									return ((ObjectInstance) result);
								}
								catch (System.Exception _ex)
								{
									java.lang.RuntimeException _x;
									// Runtime exceptions from the server or from the cast stop
									// here and skip every declared-type handler.
									if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
									{
										_rethrow = _x;
									}
									else
										throw;
								}
							}
							catch (java.io.IOException _ex)
							{
								// Transport failures are the innermost declared case; any
								// exception not accepted here bubbles outward level by level.
								java.lang.Throwable.mapException(_ex, true);
								_rethrow = _ex;
							}
						}
						catch (InstanceAlreadyExistsException _ex)
						{
							// InstanceAlreadyExistsException is stored without wrapping, so the
							// caller can tell a duplicate name apart from other failures.
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (MBeanException _ex)
					{
						// MBeanException also catches its subclass MBeanRegistrationException,
						// which is how that declared type is handled.
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (NotCompliantMBeanException _ex)
				{
					// NotCompliantMBeanException is stored like the other declared cases.
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (ReflectionException _ex)
			{
				// ReflectionException is the outermost declared handler. It sits on the same try
				// as the catch-all, so it is tested before the catch-all.
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Any checked exception outside the five handled types, including
				// InstanceNotFoundException, is collected here for wrapping.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			// For example, an InstanceNotFoundException from the server is not matched above, so
			// it is thrown as UnexpectedException with that exception as its cause.
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			// Only the exception stored by the runtime handler or by one of the five declared
			// handlers reaches this rethrow.
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Overload that adds a second ObjectName after the target name, giving six parameters in
		// all. It declares seven exception types and handles six of them directly, adding
		// InstanceNotFoundException to the five-parameter form's list. MBeanRegistrationException
		// again falls under MBeanException.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceAlreadyExistsException", "javax.management.InstanceNotFoundException", "javax.management.MBeanException", "javax.management.MBeanRegistrationException", "javax.management.NotCompliantMBeanException", "javax.management.ReflectionException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 111, 127, 29, 127, 160, 224, 98, 104, 98, 
			104, 98, 104, 98, 104, 98, 104, 98, 104, 98, 104, 98 })]
		public ObjectInstance createMBean(System.String param0, ObjectName param1, ObjectName param2, java.rmi.MarshalledObject param3, System.String[] param4, javax.security.auth.Subject param5)
		{
			// Same two-slot bookkeeping as the other createMBean overloads.
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								try
								{
									try
									{
										// Six arguments, the longest argument array built in this
										// stub; their order must match the Class list used for
										// createMBean_4.
										object result = @ref.invoke(this, createMBean_4, new object[]{param0, param1, param2, param3, param4, param5}, -6604955182088909937L);
										return ((ObjectInstance) result);
									}
									catch (System.Exception _ex)
									{
										java.lang.RuntimeException _x;
										// A failing cast to ObjectInstance is handled here like
										// any other runtime failure.
										if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
										{
											_rethrow = _x;
										}
										else
											throw;
									}
								}
								catch (java.io.IOException _ex)
								{
									// IOException stays the innermost declared case in every
									// createMBean overload.
									java.lang.Throwable.mapException(_ex, true);
									_rethrow = _ex;
								}
							}
							catch (InstanceAlreadyExistsException _ex)
							{
								// Duplicate-name failures are passed back to the caller unwrapped.
								java.lang.Throwable.mapException(_ex, true);
								_rethrow = _ex;
							}
						}
						catch (InstanceNotFoundException _ex)
						{
							// Unlike the five- and three-parameter overloads, this form handles
							// InstanceNotFoundException and rethrows it as it is.
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (MBeanException _ex)
					{
						// MBeanException handling also covers MBeanRegistrationException.
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (NotCompliantMBeanException _ex)
				{
					// A non-compliant MBean class surfaces to the caller as
					// NotCompliantMBeanException, not as a wrapper.
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (ReflectionException _ex)
			{
				// ReflectionException is the last declared case tried before the catch-all.
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// With six declared types handled, only checked exceptions outside all of them
				// arrive here.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			// An undeclared checked exception is wrapped with the fixed message text.
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			// The stored exception is rethrown after unmapping.
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Four-parameter overload: class name, two ObjectNames and a Subject, without the
		// MarshalledObject and string array. It handles the same six exception types as the
		// six-parameter form, in the same nesting order.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceAlreadyExistsException", "javax.management.InstanceNotFoundException", "javax.management.MBeanException", "javax.management.MBeanRegistrationException", "javax.management.NotCompliantMBeanException", "javax.management.ReflectionException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 160, 73, 127, 19, 127, 160, 224, 98, 104, 98, 
			104, 98, 104, 98, 104, 98, 104, 98, 104, 98, 104, 98 })]
		public ObjectInstance createMBean(System.String param0, ObjectName param1, ObjectName param2, javax.security.auth.Subject param3)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								try
								{
									try
									{
										// Four arguments go out, matching the Class list resolved
										// for createMBean_5.
										object result = @ref.invoke(this, createMBean_5, new object[]{param0, param1, param2, param3}, -8679469989872508324L);
										return ((ObjectInstance) result);
									}
									catch (System.Exception _ex)
									{
										java.lang.RuntimeException _x;
										// A runtime exception is stored and bypasses the six
										// declared handlers.
										if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
										{
											_rethrow = _x;
										}
										else
											throw;
									}
								}
								catch (java.io.IOException _ex)
								{
									java.lang.Throwable.mapException(_ex, true);
									_rethrow = _ex;
								}
							}
							catch (InstanceAlreadyExistsException _ex)
							{
								java.lang.Throwable.mapException(_ex, true);
								_rethrow = _ex;
							}
						}
						catch (InstanceNotFoundException _ex)
						{
							// InstanceNotFoundException is handled for this overload, as it is for
							// the six-parameter one.
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (MBeanException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (NotCompliantMBeanException _ex)
				{
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (ReflectionException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Remaining checked exceptions are collected for wrapping.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			// The runtime or declared exception stored earlier is rethrown.
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Shortest createMBean form: class name, target name and Subject. Its exception handling
		// matches the five-parameter overload, so InstanceNotFoundException is not among the
		// handled cases and would be wrapped.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceAlreadyExistsException", "javax.management.MBeanException", "javax.management.MBeanRegistrationException", "javax.management.NotCompliantMBeanException", "javax.management.ReflectionException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 160, 99, 127, 14, 127, 160, 192, 98, 104, 98, 
			104, 98, 104, 98, 104, 98, 104, 98, 104, 98 })]
		public ObjectInstance createMBean(System.String param0, ObjectName param1, javax.security.auth.Subject param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								try
								{
									try
									{
										// Three arguments go out; the reply is cast to
										// ObjectInstance inside the try.
										object result = @ref.invoke(this, createMBean_6, new object[]{param0, param1, param2}, 2510753813974665446L);
										return ((ObjectInstance) result);
									}
									catch (System.Exception _ex)
									{
										java.lang.RuntimeException _x;
										// A failing cast or server-side runtime error is stored
										// here.
										if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
										{
											_rethrow = _x;
										}
										else
											throw;
									}
								}
								catch (java.io.IOException _ex)
								{
									java.lang.Throwable.mapException(_ex, true);
									_rethrow = _ex;
								}
							}
							catch (InstanceAlreadyExistsException _ex)
							{
								// Duplicate registration is rethrown as
								// InstanceAlreadyExistsException.
								java.lang.Throwable.mapException(_ex, true);
								_rethrow = _ex;
							}
						}
						catch (MBeanException _ex)
						{
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (NotCompliantMBeanException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (ReflectionException _ex)
				{
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// An InstanceNotFoundException from the server would be collected here, because
				// this overload has no handler for it.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			// The stored exception is rethrown after unmapping.
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Polls for notifications with two longs and an int; only IOException is declared. The
		// primitives are boxed into java.lang.Long and java.lang.Integer because invoke takes an
		// object array, while fetchNotifications_7 was resolved with primitive parameter types.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 160, 123, 127, 44, 127, 160, 64, 98, 104, 98, 
			104, 98 })]
		public NotificationResult fetchNotifications(long param0, int param1, long param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					// The boxed values follow the long, int, long order of the resolved method.
					// For example, a call with 5, 10 and 1000 sends Long 5, Integer 10 and Long
					// 1000.
					object result = @ref.invoke(this, fetchNotifications_7, new object[]{new java.lang.Long(param0), new java.lang.Integer(param1), new java.lang.Long(param2)}, -5037523307973544478L);
					// The reply is cast to NotificationResult inside the try, so a mismatched
					// reply goes through the handlers below.
					return ((NotificationResult) result);
				}
				catch (System.Exception _ex)
				{
					java.lang.RuntimeException _x;
					// A runtime exception from the poll is stored and rethrown unwrapped.
					if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
					{
						_rethrow = _x;
					}
					else
						throw;
				}
			}
			catch (java.io.IOException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				// Transport failures during polling reach the caller as IOException.
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Every checked exception other than IOException is wrapped for this method.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			// The stored runtime or IOException is rethrown here.
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Reads one attribute by name and returns the reply as System.Object without a cast, so
		// any value the far side sends passes through. Five exceptions are declared, and each has
		// a handler of its own.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.AttributeNotFoundException", "javax.management.InstanceNotFoundException", "javax.management.MBeanException", "javax.management.ReflectionException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 160, 139, 127, 14, 127, 160, 187, 98, 104, 98, 
			104, 98, 104, 98, 104, 98, 104, 98, 104, 98 })]
		public System.Object getAttribute(ObjectName param0, System.String param1, javax.security.auth.Subject param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								try
								{
									// With no cast on the result, the only failures possible here
									// are those raised by invoke itself.
									object result = @ref.invoke(this, getAttribute_8, new object[]{param0, param1, param2}, -1089783104982388203L);
									return result;
								}
								catch (System.Exception _ex)
								{
									java.lang.RuntimeException _x;
									// Runtime failures skip all five declared handlers.
									if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
									{
										_rethrow = _x;
									}
									else
										throw;
								}
							}
							catch (java.io.IOException _ex)
							{
								java.lang.Throwable.mapException(_ex, true);
								_rethrow = _ex;
							}
						}
						catch (AttributeNotFoundException _ex)
						{
							// A missing attribute is reported as AttributeNotFoundException,
							// separate from a missing MBean below.
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (InstanceNotFoundException _ex)
					{
						// A missing MBean is rethrown as InstanceNotFoundException.
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (MBeanException _ex)
				{
					// Failures inside the MBean's getter arrive as MBeanException and are rethrown
					// as they are.
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (ReflectionException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// With five declared types handled, only other checked exceptions arrive here.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			// The stored exception is rethrown after unmapping.
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Reads several attributes named by a string array and returns the reply cast to
		// AttributeList. It declares IOException, InstanceNotFoundException and
		// ReflectionException; unlike getAttribute, it has no AttributeNotFoundException or
		// MBeanException handler.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.ReflectionException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 160, 163, 127, 14, 127, 160, 128, 98, 104, 98, 
			104, 98, 104, 98, 104, 98 })]
		public AttributeList getAttributes(ObjectName param0, System.String[] param1, javax.security.auth.Subject param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							// The string array is sent as a single element of the argument array,
							// not spread out.
							object result = @ref.invoke(this, getAttributes_9, new object[]{param0, param1, param2}, 6285293806596348999L);
							return ((AttributeList) result);
						}
						catch (System.Exception _ex)
						{
							java.lang.RuntimeException _x;
							if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
							{
								_rethrow = _x;
							}
							else
								throw;
						}
					}
					catch (java.io.IOException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (InstanceNotFoundException _ex)
				{
					// A missing MBean is reported here rather than per attribute.
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (ReflectionException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Any checked exception outside the three declared types, including
				// MBeanException, is wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Asks the far side for the connection id string. It takes no arguments, so invoke gets
		// null for the argument array. Only IOException is declared.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 160, 183, 124, 127, 160, 64, 98, 104, 98, 
			104, 98 })]
		public System.String getConnectionId()
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					// The reply is cast to System.String inside the try.
					object result = @ref.invoke(this, getConnectionId_10, null, -67907180346059933L);
					return ((System.String) result);
				}
				catch (System.Exception _ex)
				{
					java.lang.RuntimeException _x;
					if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
					{
						_rethrow = _x;
					}
					else
						throw;
				}
			}
			catch (java.io.IOException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Any checked exception other than IOException is wrapped in UnexpectedException.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Passes only the Subject and returns the reply cast to System.String. IOException is the
		// only declared exception.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 160, 199, 127, 6, 127, 160, 64, 98, 104, 98, 
			104, 98 })]
		public System.String getDefaultDomain(javax.security.auth.Subject param0)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					// A one-element argument array still has to be built, because invoke takes an
					// object array.
					object result = @ref.invoke(this, getDefaultDomain_11, new object[]{param0}, 6047668923998658472L);
					return ((System.String) result);
				}
				catch (System.Exception _ex)
				{
					java.lang.RuntimeException _x;
					if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
					{
						_rethrow = _x;
					}
					else
						throw;
				}
			}
			catch (java.io.IOException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Checked exceptions other than IOException are collected for wrapping.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Passes only the Subject and returns the reply cast to a string array. Like
		// getDefaultDomain, it declares only IOException.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 160, 215, 127, 6, 127, 160, 69, 98, 104, 98, 
			104, 98 })]
		public System.String[] getDomains(javax.security.auth.Subject param0)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					object result = @ref.invoke(this, getDomains_12, new object[]{param0}, -6662314179953625551L);
					// An array of another element type fails the cast and goes through the runtime
					// handler.
					return ((System.String[]) result);
				}
				catch (System.Exception _ex)
				{
					java.lang.RuntimeException _x;
					if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
					{
						_rethrow = _x;
					}
					else
						throw;
				}
			}
			catch (java.io.IOException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Returns the count still boxed as java.lang.Integer, exactly as it was cast from the
		// reply; the caller has to unwrap it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 160, 231, 127, 6, 127, 160, 64, 98, 104, 98, 
			104, 98 })]
		public java.lang.Integer getMBeanCount(javax.security.auth.Subject param0)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					// The Subject is the only argument.
					object result = @ref.invoke(this, getMBeanCount_13, new object[]{param0}, -2042362057335820635L);
					return ((java.lang.Integer) result);
				}
				catch (System.Exception _ex)
				{
					java.lang.RuntimeException _x;
					if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
					{
						_rethrow = _x;
					}
					else
						throw;
				}
			}
			catch (java.io.IOException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Everything except IOException and runtime exceptions ends up wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Fetches the MBean's metadata and returns the reply cast to MBeanInfo. It declares
		// IOException, InstanceNotFoundException, IntrospectionException and ReflectionException,
		// and each has a handler.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.IntrospectionException", "javax.management.ReflectionException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 160, 247, 127, 10, 127, 160, 160, 98, 104, 98, 
			104, 98, 104, 98, 104, 98, 104, 98 })]
		public MBeanInfo getMBeanInfo(ObjectName param0, javax.security.auth.Subject param1)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								// The target name and Subject are sent in that order.
								object result = @ref.invoke(this, getMBeanInfo_14, new object[]{param0, param1}, -7404813916326233354L);
								return ((MBeanInfo) result);
							}
							catch (System.Exception _ex)
							{
								java.lang.RuntimeException _x;
								if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
								{
									_rethrow = _x;
								}
								else
									throw;
							}
						}
						catch (java.io.IOException _ex)
						{
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (InstanceNotFoundException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (IntrospectionException _ex)
				{
					// IntrospectionException is rethrown as it is rather than being wrapped.
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (ReflectionException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Remaining checked exceptions are wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Looks up the ObjectInstance for a name. It declares IOException and
		// InstanceNotFoundException, with the latter handled on the same try as the catch-all.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 13, 127, 10, 127, 160, 96, 98, 104, 98, 
			104, 98, 104, 98 })]
		public ObjectInstance getObjectInstance(ObjectName param0, javax.security.auth.Subject param1)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						// The reply is cast to ObjectInstance inside the try.
						object result = @ref.invoke(this, getObjectInstance_15, new object[]{param0, param1}, 6950095694996159938L);
						return ((ObjectInstance) result);
					}
					catch (System.Exception _ex)
					{
						java.lang.RuntimeException _x;
						if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
						{
							_rethrow = _x;
						}
						else
							throw;
					}
				}
				catch (java.io.IOException _ex)
				{
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (InstanceNotFoundException _ex)
			{
				// Being on the same try as the catch-all, this handler is tested first because it
				// is listed earlier.
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Forwards an operation call on a remote MBean: target name, operation name,
		// MarshalledObject, string array and Subject. The result comes back as System.Object
		// without a cast. The method shares its name with the @ref.invoke transport call that it
		// and every other method use.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.MBeanException", "javax.management.ReflectionException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 31, 127, 24, 127, 160, 155, 98, 104, 98, 
			104, 98, 104, 98, 104, 98, 104, 98 })]
		public System.Object invoke(ObjectName param0, System.String param1, java.rmi.MarshalledObject param2, System.String[] param3, javax.security.auth.Subject param4)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								// The JMX invoke is itself sent through RemoteRef.invoke, with
								// invoke_16 naming the remote operation.
								object result = @ref.invoke(this, invoke_16, new object[]{param0, param1, param2, param3, param4}, 1434350937885235744L);
								return result;
							}
							catch (System.Exception _ex)
							{
								java.lang.RuntimeException _x;
								if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
								{
									_rethrow = _x;
								}
								else
									throw;
							}
						}
						catch (java.io.IOException _ex)
						{
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (InstanceNotFoundException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (MBeanException _ex)
				{
					// Exceptions raised by the MBean operation arrive as MBeanException and are
					// rethrown as they are.
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (ReflectionException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Checked exceptions outside IOException, InstanceNotFoundException,
				// MBeanException and ReflectionException are wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Tests whether the named MBean is an instance of a class named by string. The reply
		// arrives as java.lang.Boolean and is unwrapped with booleanValue. It declares IOException
		// and InstanceNotFoundException.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 53, 127, 14, 127, 160, 101, 98, 104, 98, 
			104, 98, 104, 98 })]
		public bool isInstanceOf(ObjectName param0, System.String param1, javax.security.auth.Subject param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							object result = @ref.invoke(this, isInstanceOf_17, new object[]{param0, param1, param2}, -2147516868461740814L);
							// The unboxing runs inside the try, so a null or non-Boolean reply is
							// caught by the same handlers as a transport failure.
							return ((java.lang.Boolean) result).booleanValue();
						}
						catch (System.Exception _ex)
						{
							java.lang.RuntimeException _x;
							if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
							{
								_rethrow = _x;
							}
							else
								throw;
						}
					}
					catch (java.io.IOException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (InstanceNotFoundException _ex)
				{
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Other checked exceptions are wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Asks whether a name is registered. It declares only IOException, so unlike isInstanceOf,
		// an InstanceNotFoundException would arrive wrapped.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 71, 127, 10, 127, 160, 69, 98, 104, 98, 
			104, 98 })]
		public bool isRegistered(ObjectName param0, javax.security.auth.Subject param1)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					object result = @ref.invoke(this, isRegistered_18, new object[]{param0, param1}, 8325683335228268564L);
					// The java.lang.Boolean reply is unwrapped inside the try.
					return ((java.lang.Boolean) result).booleanValue();
				}
				catch (System.Exception _ex)
				{
					java.lang.RuntimeException _x;
					if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
					{
						_rethrow = _x;
					}
					else
						throw;
				}
			}
			catch (java.io.IOException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Everything but IOException and runtime exceptions is collected here.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Queries MBeans with an ObjectName and a MarshalledObject and returns the reply cast to
		// the raw java.util.Set. Only IOException is declared.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 87, 127, 14, 127, 160, 64, 98, 104, 98, 
			104, 98 })]
		public java.util.Set queryMBeans(ObjectName param0, java.rmi.MarshalledObject param1, javax.security.auth.Subject param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					// The element types of the returned set are not checked here; only the Set
					// cast is.
					object result = @ref.invoke(this, queryMBeans_19, new object[]{param0, param1, param2}, 2915881009400597976L);
					return ((java.util.Set) result);
				}
				catch (System.Exception _ex)
				{
					java.lang.RuntimeException _x;
					if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
					{
						_rethrow = _x;
					}
					else
						throw;
				}
			}
			catch (java.io.IOException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Other checked exceptions are wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Same shape as queryMBeans, but with its own Method handle and constant. The reply is
		// also cast to java.util.Set.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 103, 127, 14, 127, 160, 64, 98, 104, 98, 
			104, 98 })]
		public java.util.Set queryNames(ObjectName param0, java.rmi.MarshalledObject param1, javax.security.auth.Subject param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					// The set's elements are not inspected here; only the outer cast is checked.
					object result = @ref.invoke(this, queryNames_20, new object[]{param0, param1, param2}, 9152567528369059802L);
					return ((java.util.Set) result);
				}
				catch (System.Exception _ex)
				{
					java.lang.RuntimeException _x;
					if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
					{
						_rethrow = _x;
					}
					else
						throw;
				}
			}
			catch (java.io.IOException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Other checked exceptions are wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Five-parameter listener removal mirroring addNotificationListener's arguments. It
		// declares IOException, InstanceNotFoundException and ListenerNotFoundException, each with
		// its own handler.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.ListenerNotFoundException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 119, 255, 160, 164, 75, 229, 54, 98, 104, 
			98, 104, 98, 104, 98, 104, 98, 146 })]
		public void  removeNotificationListener(ObjectName param0, ObjectName param1, java.rmi.MarshalledObject param2, java.rmi.MarshalledObject param3, javax.security.auth.Subject param4)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								// The reply is void, so a successful call returns straight away.
								@ref.invoke(this, removeNotificationListener_21, new object[]{param0, param1, param2, param3, param4}, 2578029900065214857L);
								return;
							}
							catch (System.Exception _ex)
							{
								java.lang.RuntimeException _x;
								if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
								{
									_rethrow = _x;
								}
								else
									throw;
							}
						}
						catch (java.io.IOException _ex)
						{
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (InstanceNotFoundException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (ListenerNotFoundException _ex)
				{
					// A listener that is not registered is reported as ListenerNotFoundException
					// without wrapping.
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Other checked exceptions are wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Three-parameter removal using only the two ObjectNames and the Subject. Exception
		// handling is identical to the five-parameter overload.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.ListenerNotFoundException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 138, 255, 160, 154, 75, 229, 54, 98, 104, 
			98, 104, 98, 104, 98, 104, 98, 146 })]
		public void  removeNotificationListener(ObjectName param0, ObjectName param1, javax.security.auth.Subject param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								// removeNotificationListener_22 is the handle for this
								// three-parameter overload.
								@ref.invoke(this, removeNotificationListener_22, new object[]{param0, param1, param2}, 6604721169198089513L);
								return;
							}
							catch (System.Exception _ex)
							{
								java.lang.RuntimeException _x;
								if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
								{
									_rethrow = _x;
								}
								else
									throw;
							}
						}
						catch (java.io.IOException _ex)
						{
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (InstanceNotFoundException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (ListenerNotFoundException _ex)
				{
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Other checked exceptions are wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Removes listeners by a boxed Integer array, the same type addNotificationListeners
		// returns. It handles the same three declared exceptions as the single-listener removals.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.ListenerNotFoundException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 157, 255, 160, 154, 75, 229, 54, 98, 104, 
			98, 104, 98, 104, 98, 104, 98, 146 })]
		public void  removeNotificationListeners(ObjectName param0, java.lang.Integer[] param1, javax.security.auth.Subject param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								// The Integer array travels as one element of the argument array.
								@ref.invoke(this, removeNotificationListeners_23, new object[]{param0, param1, param2}, 2549120024456183446L);
								return;
							}
							catch (System.Exception _ex)
							{
								java.lang.RuntimeException _x;
								if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
								{
									_rethrow = _x;
								}
								else
									throw;
							}
						}
						catch (java.io.IOException _ex)
						{
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (InstanceNotFoundException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (ListenerNotFoundException _ex)
				{
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Other checked exceptions are wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Sets one attribute carried inside a MarshalledObject. It declares and handles six
		// exception types, the most of any method here, which is why it has seven nested try
		// levels.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.AttributeNotFoundException", "javax.management.InstanceNotFoundException", "javax.management.InvalidAttributeValueException", "javax.management.MBeanException", "javax.management.ReflectionException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 176, 255, 160, 250, 81, 229, 48, 98, 104, 
			98, 104, 98, 104, 98, 104, 98, 104, 98, 104, 98, 
			104, 98, 146 })]
		public void  setAttribute(ObjectName param0, java.rmi.MarshalledObject param1, javax.security.auth.Subject param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								try
								{
									try
									{
										// No reply value; success returns immediately.
										@ref.invoke(this, setAttribute_24, new object[]{param0, param1, param2}, 6738606893952597516L);
										return;
									}
									catch (System.Exception _ex)
									{
										java.lang.RuntimeException _x;
										if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
										{
											_rethrow = _x;
										}
										else
											throw;
									}
								}
								catch (java.io.IOException _ex)
								{
									java.lang.Throwable.mapException(_ex, true);
									_rethrow = _ex;
								}
							}
							catch (AttributeNotFoundException _ex)
							{
								java.lang.Throwable.mapException(_ex, true);
								_rethrow = _ex;
							}
						}
						catch (InstanceNotFoundException _ex)
						{
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (InvalidAttributeValueException _ex)
					{
						// A rejected value is reported as InvalidAttributeValueException, separate
						// from AttributeNotFoundException for an unknown attribute.
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (MBeanException _ex)
				{
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (ReflectionException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Only checked exceptions outside the six handled types arrive here.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Sets several attributes carried in a MarshalledObject and returns the reply cast to
		// AttributeList. It declares IOException, InstanceNotFoundException and
		// ReflectionException, the same list as getAttributes.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.ReflectionException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 201, 127, 14, 127, 160, 128, 98, 104, 98, 
			104, 98, 104, 98, 104, 98 })]
		public AttributeList setAttributes(ObjectName param0, java.rmi.MarshalledObject param1, javax.security.auth.Subject param2)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							// The MarshalledObject goes out unopened; its contents are not
							// examined here.
							object result = @ref.invoke(this, setAttributes_25, new object[]{param0, param1, param2}, -230470228399681820L);
							return ((AttributeList) result);
						}
						catch (System.Exception _ex)
						{
							java.lang.RuntimeException _x;
							if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
							{
								_rethrow = _x;
							}
							else
								throw;
						}
					}
					catch (java.io.IOException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (InstanceNotFoundException _ex)
				{
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (ReflectionException _ex)
			{
				java.lang.Throwable.mapException(_ex, true);
				_rethrow = _ex;
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Checked exceptions such as MBeanException are not declared here, so they are
				// wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Unregisters a named MBean. It declares IOException, InstanceNotFoundException and
		// MBeanRegistrationException, and here MBeanRegistrationException has its own handler.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "javax.management.InstanceNotFoundException", "javax.management.MBeanRegistrationException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{ 161, 221, 255, 160, 150, 75, 229, 54, 98, 104, 
			98, 104, 98, 104, 98, 104, 98, 146 })]
		public void  unregisterMBean(ObjectName param0, javax.security.auth.Subject param1)
		{
			System.Exception _rethrow = null;
			java.lang.Exception _undeclared = null;
			try
			{
				try
				{
					try
					{
						try
						{
							try
							{
								// The name and Subject go out; the void reply is discarded.
								@ref.invoke(this, unregisterMBean_26, new object[]{param0, param1}, -159498580868721452L);
								return;
							}
							catch (System.Exception _ex)
							{
								java.lang.RuntimeException _x;
								if ((System.Object) (_x = (java.lang.RuntimeException) java.lang.Throwable.mapException(_ex, typeof(java.lang.RuntimeException), true)) != null)
								{
									_rethrow = _x;
								}
								else
									throw;
							}
						}
						catch (java.io.IOException _ex)
						{
							java.lang.Throwable.mapException(_ex, true);
							_rethrow = _ex;
						}
					}
					catch (InstanceNotFoundException _ex)
					{
						java.lang.Throwable.mapException(_ex, true);
						_rethrow = _ex;
					}
				}
				catch (MBeanRegistrationException _ex)
				{
					// Unlike createMBean, this method catches MBeanRegistrationException by its
					// own type.
					java.lang.Throwable.mapException(_ex, true);
					_rethrow = _ex;
				}
			}
			catch (System.Exception _ex)
			{
				java.lang.Exception _x;
				// Other checked exceptions are wrapped.
				if ((System.Object) (_x = (java.lang.Exception) java.lang.Throwable.mapException(_ex, typeof(java.lang.Exception), true)) != null)
				{
					_undeclared = _x;
				}
				else
					throw;
			}
			if (_undeclared != null)
			{
				string @string = "undeclared checked exception";
				java.lang.Throwable.suppressFillInStackTrace();
				throw new java.rmi.UnexpectedException(@string, _undeclared);
			}
			// The stored exception is rethrown after unmapping.
			throw java.lang.Throwable.unmapException(_rethrow);
		}
		// Explicit IDisposable implementation, so it is reachable only through an IDisposable
		// reference or a using statement. It calls close through java.io.Closeable, which makes
		// the remote close call and propagates whatever close throws.
		[System.Runtime.CompilerServices.SpecialName]
		void  System.IDisposable.Dispose()
		{
			((java.io.Closeable) this).close();
		}
	}
}
