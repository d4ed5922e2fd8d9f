/*
 * Exposes a managed Clutter.Callback to native code as a CallbackNative delegate that maps the
 * actor pointer back to its managed wrapper. PersistUntilCalled pins the wrapper with a GCHandle
 * until the first call, and GetManagedDelegate recovers the managed callback from a native
 * delegate's target.
 */
namespace ClutterSharp {
	using System;
	using System.Runtime.InteropServices;

	internal class CallbackWrapper {
		bool release_on_call = false;
		GCHandle gch;

		internal CallbackNative NativeDelegate;
		private Clutter.Callback managed;
		public CallbackWrapper (Clutter.Callback managed)
		{
			this.managed = managed;
			if (managed != null)
				NativeDelegate = new CallbackNative (NativeCallback);
		}

		public void NativeCallback (IntPtr actor, IntPtr data)
		{
			try {
				managed(GLib.Object.GetObject (actor) as Clutter.Actor);
				// The handle is freed only after the managed callback returns, and only when
				// PersistUntilCalled ran.
				if (release_on_call)
					gch.Free ();
			} catch (Exception e) {
				GLib.ExceptionManager.RaiseUnhandledException (e, false);
			}
		}

		public void PersistUntilCalled ()
		{
			release_on_call = true;
			gch = GCHandle.Alloc (this);
		}

		static public Clutter.Callback GetManagedDelegate (CallbackNative native)
		{
			if (native == null)
				return null;

			CallbackWrapper wrapper = (CallbackWrapper) native.Target;
			if (wrapper == null)
				return null;
			return wrapper.managed;
		}
	}
}
