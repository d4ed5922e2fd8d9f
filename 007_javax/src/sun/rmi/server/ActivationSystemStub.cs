/*
 * Implements the client side of a remote activation system: every call on ActivationSystemStub is
 * forwarded through the inherited remote reference to a server object. The static constructor runs
 * once per class. It loads the activation types by name and looks up one reflected Method for each
 * of the ten remote operations, caching them in static fields that every stub instance shares.
 * Each public method packs its arguments into an object array and passes the matching cached
 * Method and a fixed operation hash to RemoteRef.invoke. It then casts the reply to the declared
 * result type and filters exceptions: declared ones pass through unchanged, and other checked ones
 * are wrapped in UnexpectedException.
 */
using System.Runtime.CompilerServices;

namespace sun.rmi.server
{
        /// <summary>
        /// The Implements attribute lists the Java interfaces this type satisfies, and they match
        /// the C# base list below. If an interface is added or removed in one place, change the
        /// other as well.
        /// </summary>
        [global::IKVM.Attributes.Implements(new string[] {
            "java.rmi.activation.ActivationSystem",
            "java.rmi.Remote"
        })]
        [global::IKVM.Attributes.SourceFile(null)]
        public sealed class ActivationSystemStub : global::java.rmi.server.RemoteStub, global::java.rmi.Remote, global::java.rmi.activation.ActivationSystem
        {
                // The reflected Methods from here down to unregisterObjectMethod are set only by
                // the static constructor. After that they are only read, and each one is passed to
                // RemoteRef.invoke by the stub method of the same name.
                private static global::java.lang.reflect.Method activeGroupMethod;
                
                private static global::java.lang.reflect.Method getActivationDescMethod;
                
                private static global::java.lang.reflect.Method getActivationGroupDescMethod;
                
                private static global::java.lang.reflect.Method registerGroupMethod;
                
                private static global::java.lang.reflect.Method registerObjectMethod;
                
                private static global::java.lang.reflect.Method setActivationDescMethod;
                
                private static global::java.lang.reflect.Method setActivationGroupDescMethod;
                
                private static global::java.lang.reflect.Method shutdownMethod;
                
                private static global::java.lang.reflect.Method unregisterGroupMethod;
                
                private static global::java.lang.reflect.Method unregisterObjectMethod;
                
                // These Class handles are filled lazily by the static constructor, and only while
                // they are still null. They are internal, so other code in the assembly can read
                // them, and it can also preset them before the class initializes.
                internal static global::java.lang.Class ActivationDescClass;
                
                internal static global::java.lang.Class ActivationGroupDescClass;
                
                internal static global::java.lang.Class ActivationGroupIdClass;
                
                internal static global::java.lang.Class ActivationIdClass;
                
                internal static global::java.lang.Class ActivationInstantiatorClass;
                
                internal static global::java.lang.Class ActivationSystemClass;
                
                // This is the Java serialization version identifier for the stub class. Changing
                // it breaks compatibility with stub instances serialized under the current value.
                private const long serialVersionUID = 2L;
                
                // The caller identity is created first in the static constructor, because
                // LoadClass and every getMethod lookup pass it as the calling context.
                [global::System.Runtime.CompilerServices.SpecialName]
                private static readonly global::ikvm.@internal.CallerID callerId;
                
                // The body is empty. Because the class declares an explicit static constructor, C#
                // runs that constructor before the first call to this method, so calling
                // Initialize forces the reflective lookups to happen at a chosen point.
                [global::System.Runtime.CompilerServices.SpecialName]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public static void Initialize()
                {
                }
                
                // Resolves a class by its fully qualified name, using this stub's caller identity.
                // ClassNotFoundException is checked, so it is turned into NoClassDefFoundError
                // here. That way a missing type escapes the static constructor, which catches only
                // NoSuchMethodException.
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static global::java.lang.Class LoadClass(string name)
                {
                    global::java.lang.Class result;
                    try
                    {
                        result = global::java.lang.Class.forName(name, global::sun.rmi.server.ActivationSystemStub.callerId);
                    }
                    catch (global::java.lang.ClassNotFoundException x)
                    {
                        global::java.lang.ClassNotFoundException ex = x;
                        // Only the message text is carried over into the error. The original
                        // exception object is not attached as a cause.
                        throw new global::java.lang.NoClassDefFoundError(global::java.lang.Throwable.instancehelper_getMessage(ex));
                    }
                    return result;
                }
                
                // The order of steps matters here. Each Class handle must be loaded before any
                // getMethod call that lists it as a parameter type, or the parameter array would
                // hold null. For example, ActivationIdClass is loaded just before
                // getActivationDescMethod, and both ActivationIdClass and ActivationDescClass
                // exist by the time setActivationDescMethod is looked up.
                static ActivationSystemStub()
                {
                    global::sun.rmi.server.ActivationSystemStub.callerId = new global::sun.rmi.server.ActivationSystemStub.StubCallerId();
                    try
                    {
                        // ActivationSystemClass is the type every lookup below is made against, so
                        // it has to be resolved before anything else in this block.
                        if (ActivationSystemClass == null)
                        {
                            ActivationSystemClass = LoadClass("java.rmi.activation.ActivationSystem");
                        }
                        if (ActivationGroupIdClass == null)
                        {
                            ActivationGroupIdClass = LoadClass("java.rmi.activation.ActivationGroupID");
                        }
                        if (ActivationInstantiatorClass == null)
                        {
                            ActivationInstantiatorClass = LoadClass("java.rmi.activation.ActivationInstantiator");
                        }
                        // The primitive long parameter is matched with Long.TYPE, not the boxed
                        // Long class. Using the boxed class would make the lookup fail with
                        // NoSuchMethodException.
                        activeGroupMethod = ActivationSystemClass.getMethod("activeGroup", new global::java.lang.Class[] { ActivationGroupIdClass, ActivationInstantiatorClass, global::java.lang.Long.TYPE }, callerId);
                        if (ActivationIdClass == null)
                        {
                            ActivationIdClass = LoadClass("java.rmi.activation.ActivationID");
                        }
                        // ActivationGroupIdClass was already loaded for activeGroup, so the
                        // group-descriptor lookup on the next line can reuse it without a null
                        // check.
                        getActivationDescMethod = ActivationSystemClass.getMethod("getActivationDesc", new global::java.lang.Class[] { ActivationIdClass }, callerId);
                        getActivationGroupDescMethod = ActivationSystemClass.getMethod("getActivationGroupDesc", new global::java.lang.Class[] { ActivationGroupIdClass }, callerId);
                        if (ActivationGroupDescClass == null)
                        {
                            ActivationGroupDescClass = LoadClass("java.rmi.activation.ActivationGroupDesc");
                        }
                        // registerGroup takes only the group descriptor, so
                        // ActivationGroupDescClass must be non-null here. It is loaded just above.
                        registerGroupMethod = ActivationSystemClass.getMethod("registerGroup", new global::java.lang.Class[] { ActivationGroupDescClass }, callerId);
                        if (ActivationDescClass == null)
                        {
                            ActivationDescClass = LoadClass("java.rmi.activation.ActivationDesc");
                        }
                        registerObjectMethod = ActivationSystemClass.getMethod("registerObject", new global::java.lang.Class[] { ActivationDescClass }, callerId);
                        // Both setters take an identifier and a descriptor, in that order. The
                        // Class array order must match the Java signature exactly, or the lookup
                        // fails.
                        setActivationDescMethod = ActivationSystemClass.getMethod("setActivationDesc", new global::java.lang.Class[] { ActivationIdClass, ActivationDescClass }, callerId);
                        setActivationGroupDescMethod = ActivationSystemClass.getMethod("setActivationGroupDesc", new global::java.lang.Class[] { ActivationGroupIdClass, ActivationGroupDescClass }, callerId);
                        // shutdown takes no parameters, so an empty Class array is passed rather
                        // than null.
                        shutdownMethod = ActivationSystemClass.getMethod("shutdown", new global::java.lang.Class[0], callerId);
                        unregisterGroupMethod = ActivationSystemClass.getMethod("unregisterGroup", new global::java.lang.Class[] { ActivationGroupIdClass }, callerId);
                        unregisterObjectMethod = ActivationSystemClass.getMethod("unregisterObject", new global::java.lang.Class[] { ActivationIdClass }, callerId);
                    }
                    catch (global::java.lang.NoSuchMethodException)
                    {
                        // A missing remote method is converted into an error, so class
                        // initialization fails. After that, no stub of this type can be used.
                        throw new global::java.lang.NoSuchMethodError("stub class initialization failed");
                    }
                }
                
                // The base constructor stores the RemoteRef in the inherited ref field. Every stub
                // method then sends its call through that field, so the stub does nothing useful
                // without it.
                [MethodImpl(MethodImplOptions.NoInlining)]
                public ActivationSystemStub(global::java.rmi.server.RemoteRef rr)
                    : base(rr)
                {
                }
                
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.rmi.RemoteException",
                    "java.rmi.activation.ActivationException",
                    "java.rmi.activation.UnknownGroupException"
                })]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public global::java.rmi.activation.ActivationMonitor activeGroup(global::java.rmi.activation.ActivationGroupID agid, global::java.rmi.activation.ActivationInstantiator ai, long l)
                {
                    try
                    {
                        // The long argument l is boxed so it fits in the object array. For
                        // example, l = 5 is sent as new Long(5). The trailing constant is the
                        // operation hash passed to RemoteRef.invoke. Keep it paired with
                        // activeGroupMethod whenever either one changes.
                        global::java.rmi.activation.ActivationMonitor result = (global::java.rmi.activation.ActivationMonitor)@ref.invoke(this, activeGroupMethod, new object[] { agid, ai, new global::java.lang.Long(l) }, -4575843150759415294L);
                        return result;
                    }
                    catch (global::java.lang.RuntimeException)
                    {
                        // Unchecked exceptions are rethrown unchanged, before the general
                        // Exception handler at the end can wrap them.
                        throw;
                    }
                    catch (global::java.rmi.RemoteException)
                    {
                        // RemoteException covers transport and communication failures, and it is
                        // part of the declared contract, so it passes straight through.
                        throw;
                    }
                    catch (global::java.rmi.activation.ActivationException)
                    {
                        // UnknownGroupException is a subclass of ActivationException, so this one
                        // clause lets both declared activation failures through unchanged.
                        throw;
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        // This is reached only for a checked exception that is not RemoteException
                        // or ActivationException. It is wrapped with the original as its cause, so
                        // callers see only the exceptions the signature declares.
                        throw new global::java.rmi.UnexpectedException("undeclared checked exception", ex);
                    }
                }
                
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.rmi.RemoteException",
                    "java.rmi.activation.ActivationException",
                    "java.rmi.activation.UnknownObjectException"
                })]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public global::java.rmi.activation.ActivationDesc getActivationDesc(global::java.rmi.activation.ActivationID aid)
                {
                    try
                    {
                        // Sends the single activation ID and casts the remote result to
                        // ActivationDesc. If the server returns another type, InvalidCastException
                        // is thrown here.
                        global::java.rmi.activation.ActivationDesc result = (global::java.rmi.activation.ActivationDesc)@ref.invoke(this, getActivationDescMethod, new object[] { aid }, 4830055440982622087L);
                        return result;
                    }
                    catch (global::java.lang.RuntimeException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.RemoteException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.activation.ActivationException)
                    {
                        throw;
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        // UnknownObjectException derives from ActivationException and is caught
                        // above, so only other checked exceptions reach this wrapper.
                        throw new global::java.rmi.UnexpectedException("undeclared checked exception", ex);
                    }
                }
                
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.rmi.RemoteException",
                    "java.rmi.activation.ActivationException",
                    "java.rmi.activation.UnknownGroupException"
                })]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public global::java.rmi.activation.ActivationGroupDesc getActivationGroupDesc(global::java.rmi.activation.ActivationGroupID agid)
                {
                    try
                    {
                        // This forwards in the same way as getActivationDesc, but keyed by group
                        // ID, and the result is cast to ActivationGroupDesc.
                        global::java.rmi.activation.ActivationGroupDesc result = (global::java.rmi.activation.ActivationGroupDesc)@ref.invoke(this, getActivationGroupDescMethod, new object[] { agid }, -8701843806548736528L);
                        return result;
                    }
                    catch (global::java.lang.RuntimeException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.RemoteException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.activation.ActivationException)
                    {
                        throw;
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        throw new global::java.rmi.UnexpectedException("undeclared checked exception", ex);
                    }
                }
                
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.rmi.RemoteException",
                    "java.rmi.activation.ActivationException"
                })]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public global::java.rmi.activation.ActivationGroupID registerGroup(global::java.rmi.activation.ActivationGroupDesc agd)
                {
                    try
                    {
                        // Registers the group descriptor remotely and returns the group ID the
                        // server assigns for it.
                        global::java.rmi.activation.ActivationGroupID result = (global::java.rmi.activation.ActivationGroupID)@ref.invoke(this, registerGroupMethod, new object[] { agd }, 6921515268192657754L);
                        return result;
                    }
                    catch (global::java.lang.RuntimeException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.RemoteException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.activation.ActivationException)
                    {
                        throw;
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        // The only declared checked exceptions here are RemoteException and
                        // ActivationException. Anything else checked arrives wrapped in
                        // UnexpectedException.
                        throw new global::java.rmi.UnexpectedException("undeclared checked exception", ex);
                    }
                }
                
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.rmi.RemoteException",
                    "java.rmi.activation.ActivationException",
                    "java.rmi.activation.UnknownGroupException"
                })]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public global::java.rmi.activation.ActivationID registerObject(global::java.rmi.activation.ActivationDesc ad)
                {
                    try
                    {
                        // Sends the object descriptor and returns the newly assigned ActivationID.
                        // The Throws list includes UnknownGroupException, which the
                        // ActivationException clause below covers.
                        global::java.rmi.activation.ActivationID result = (global::java.rmi.activation.ActivationID)@ref.invoke(this, registerObjectMethod, new object[] { ad }, -3006759798994351347L);
                        return result;
                    }
                    catch (global::java.lang.RuntimeException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.RemoteException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.activation.ActivationException)
                    {
                        throw;
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        throw new global::java.rmi.UnexpectedException("undeclared checked exception", ex);
                    }
                }
                
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.rmi.RemoteException",
                    "java.rmi.activation.ActivationException",
                    "java.rmi.activation.UnknownGroupException",
                    "java.rmi.activation.UnknownObjectException"
                })]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public global::java.rmi.activation.ActivationDesc setActivationDesc(global::java.rmi.activation.ActivationID aid, global::java.rmi.activation.ActivationDesc ad)
                {
                    try
                    {
                        // The argument order, identifier then descriptor, must match
                        // setActivationDescMethod's parameter types. The result is cast to
                        // ActivationDesc.
                        global::java.rmi.activation.ActivationDesc result = (global::java.rmi.activation.ActivationDesc)@ref.invoke(this, setActivationDescMethod, new object[] { aid, ad }, 7128043237057180796L);
                        return result;
                    }
                    catch (global::java.lang.RuntimeException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.RemoteException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.activation.ActivationException)
                    {
                        // UnknownGroupException and UnknownObjectException, both listed in the
                        // Throws attribute, are subclasses of ActivationException and leave
                        // through this clause.
                        throw;
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        throw new global::java.rmi.UnexpectedException("undeclared checked exception", ex);
                    }
                }
                
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.rmi.RemoteException",
                    "java.rmi.activation.ActivationException",
                    "java.rmi.activation.UnknownGroupException"
                })]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public global::java.rmi.activation.ActivationGroupDesc setActivationGroupDesc(global::java.rmi.activation.ActivationGroupID agid, global::java.rmi.activation.ActivationGroupDesc agd)
                {
                    try
                    {
                        // This sends the group ID and the new group descriptor together, and casts
                        // the reply to ActivationGroupDesc.
                        global::java.rmi.activation.ActivationGroupDesc result = (global::java.rmi.activation.ActivationGroupDesc)@ref.invoke(this, setActivationGroupDescMethod, new object[] { agid, agd }, 1213918527826541191L);
                        return result;
                    }
                    catch (global::java.lang.RuntimeException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.RemoteException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.activation.ActivationException)
                    {
                        throw;
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        throw new global::java.rmi.UnexpectedException("undeclared checked exception", ex);
                    }
                }
                
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.rmi.RemoteException"
                })]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void shutdown()
                {
                    try
                    {
                        // The parameter array is null because shutdown takes no arguments. The
                        // return value of invoke is ignored, since the method is void.
                        @ref.invoke(this, shutdownMethod, null, -7207851917985848402L);
                    }
                    catch (global::java.lang.RuntimeException)
                    {
                        // There is no ActivationException clause in this method, so an
                        // ActivationException raised during the call would be wrapped by the
                        // general handler below rather than passed through.
                        throw;
                    }
                    catch (global::java.rmi.RemoteException)
                    {
                        throw;
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        // Only RuntimeException and RemoteException escape unchanged from
                        // shutdown. Every other checked exception is wrapped here.
                        throw new global::java.rmi.UnexpectedException("undeclared checked exception", ex);
                    }
                }
                
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.rmi.RemoteException",
                    "java.rmi.activation.ActivationException",
                    "java.rmi.activation.UnknownGroupException"
                })]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void unregisterGroup(global::java.rmi.activation.ActivationGroupID agid)
                {
                    try
                    {
                        // This is a void call with one group ID argument. Any result from invoke
                        // is discarded.
                        @ref.invoke(this, unregisterGroupMethod, new object[] { agid }, 3768097077835970701L);
                    }
                    catch (global::java.lang.RuntimeException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.RemoteException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.activation.ActivationException)
                    {
                        throw;
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        throw new global::java.rmi.UnexpectedException("undeclared checked exception", ex);
                    }
                }
                
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.rmi.RemoteException",
                    "java.rmi.activation.ActivationException",
                    "java.rmi.activation.UnknownObjectException"
                })]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void unregisterObject(global::java.rmi.activation.ActivationID aid)
                {
                    try
                    {
                        // Sends the activation ID to remove. As in the other methods, failures are
                        // split into passed-through declared exceptions and wrapped undeclared
                        // ones.
                        @ref.invoke(this, unregisterObjectMethod, new object[] { aid }, -6843850585331411084L);
                    }
                    catch (global::java.lang.RuntimeException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.RemoteException)
                    {
                        throw;
                    }
                    catch (global::java.rmi.activation.ActivationException)
                    {
                        throw;
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        throw new global::java.rmi.UnexpectedException("undeclared checked exception", ex);
                    }
                }
                
                // This private subclass exists only so the static constructor has a CallerID
                // instance to pass to Class.forName and getMethod. Its constructor is empty.
                private sealed class StubCallerId : global::ikvm.@internal.CallerID
                {
                    internal StubCallerId()
                    {
                    }
                }
        }
}
