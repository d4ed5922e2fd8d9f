/*
 * Wraps a native callback and its user data as a managed Clutter.Callback; each Handler delegate
 * forwards the actor's handle and the stored data to native code, and the finalizer passes the
 * data to the destroy notify, if one was given, once the invoker is collected.
 */
namespace ClutterSharp {
	using System;

	internal class CallbackInvoker {
		private CallbackNative native_cb;
		private IntPtr __data;
		private GLib.DestroyNotify __notify;

		internal CallbackInvoker (CallbackNative native_cb) : this (native_cb, IntPtr.Zero, null) {}

		internal CallbackInvoker (CallbackNative native_cb, IntPtr data) : this (native_cb, data, null) {}

		internal CallbackInvoker (CallbackNative native_cb, IntPtr data, GLib.DestroyNotify notify)
		{
			this.native_cb = native_cb;
			__data = data;
			__notify = notify;
		}

		~CallbackInvoker ()
		{
			if (__notify != null)
				__notify (__data);
		}

		internal Clutter.Callback Handler {
			get {
				return new Clutter.Callback (InvokeNative);
			}
		}

		void InvokeNative (Clutter.Actor actor)
		{
			native_cb((actor == null) ? IntPtr.Zero : ((Clutter.Actor) actor).Handle, __data);
		}
	}
}
