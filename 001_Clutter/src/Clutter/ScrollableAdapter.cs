/*
 * Bridges the native scrollable GInterface to managed code in both directions. Managed calls to
 * SetAdjustments and GetAdjustments go to native functions on Handle, which is either a raw object
 * pointer checked against the interface type or the handle of a wrapped implementor. For managed
 * types that implement the interface, Initialize fills the native interface vtable with two static
 * callbacks, which look up the managed implementor for the instance pointer and forward to it. The
 * callback delegates are built once by the static constructor and copied into each vtable.
 */
namespace Clutter {
	using System;
	using System.Runtime.InteropServices;
	using GLib;

	public class ScrollableAdapter : GLib.GInterfaceAdapter, Scrollable, GLib.IWrapper {
		
		/// <summary>
		/// Static so the two delegates stay reachable for as long as native vtables point to them.
		/// </summary>
		private static ScrollableAdapter.GtkClutterScrollableIface iface;

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern IntPtr gtk_clutter_scrollable_get_type();

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_scrollable_set_adjustments(IntPtr raw, IntPtr h_adjust, IntPtr v_adjust);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_scrollable_get_adjustments(IntPtr raw, out IntPtr h_adjust, out IntPtr v_adjust);

		static ScrollableAdapter()
		{
			// _gtype is already set here, because static field initializers run before the static
			// constructor body.
			GLib.GType.Register (_gtype, typeof (ScrollableAdapter));
			iface.SetAdjustments = new SetAdjustmentsNativeDelegate (SetAdjustments_cb);
			iface.GetAdjustments = new GetAdjustmentsNativeDelegate (GetAdjustments_cb);
		}

		private static void SetAdjustments_cb (IntPtr inst, IntPtr h_adjust, IntPtr v_adjust)
		{
			try {
				// false: the instance pointer is not an owned reference.
				ScrollableImplementor __obj = GLib.Object.GetObject (inst, false) as ScrollableImplementor;
				__obj.SetAdjustments (GLib.Object.GetObject(h_adjust) as Gtk.Adjustment, GLib.Object.GetObject(v_adjust) as Gtk.Adjustment);
			} catch (Exception e) {
				// Exceptions are reported through ExceptionManager instead of being thrown across
				// the native call boundary.
				GLib.ExceptionManager.RaiseUnhandledException (e, false);
			}
		}

		private static void GetAdjustments_cb (IntPtr inst, IntPtr h_adjust, IntPtr v_adjust)
		{
			try {
				ScrollableImplementor __obj = GLib.Object.GetObject (inst, false) as ScrollableImplementor;
				// The two pointers are return locations, either of which may be null.
				Gtk.Adjustment mycsh_adjust, mycsv_adjust;
				__obj.GetAdjustments (out mycsh_adjust, out mycsv_adjust);
				if (h_adjust != IntPtr.Zero)
					Marshal.WriteIntPtr (h_adjust, mycsh_adjust == null ? IntPtr.Zero : mycsh_adjust.Handle);
				if (v_adjust != IntPtr.Zero)
					Marshal.WriteIntPtr (v_adjust, mycsv_adjust == null ? IntPtr.Zero : mycsv_adjust.Handle);
			} catch (Exception e) {
				GLib.ExceptionManager.RaiseUnhandledException (e, false);
			}
		}

		public ScrollableAdapter ()
		{
			InitHandler = new GLib.GInterfaceInitHandler (Initialize);
		}

		/// <summary>
		/// Skips the two pointer-sized GType fields that open every GLib interface struct, e.g. 16
		/// bytes in a 64-bit process, to reach the first function pointer.
		/// </summary>
		static int class_offset = 2 * IntPtr.Size;

		ScrollableImplementor implementor;

		public ScrollableAdapter (ScrollableImplementor implementor)
		{
			if (implementor == null)
				throw new ArgumentNullException ("implementor");
			this.implementor = implementor;
		}

		static GLib.GType _gtype = new GLib.GType (gtk_clutter_scrollable_get_type ());

		IntPtr handle = IntPtr.Zero;
		public override IntPtr Handle {
			get {
				if (handle != IntPtr.Zero)
					return handle;
				// A handle given to the raw-pointer constructor wins; otherwise the implementor's
				// handle is used, or zero if there is neither.
				return implementor == null ? IntPtr.Zero : implementor.Handle;
			}
		}

		public ScrollableAdapter (IntPtr handle)
		{
			// Rejects pointers whose object does not implement this adapter's GType.
			if (!GTypeExtensions.IsInstance (_gtype, handle))
				throw new ArgumentException ("The gobject doesn't implement the GInterface of this adapter", "handle");
			this.handle = handle;
		}

		public static Scrollable GetObject (IntPtr handle, bool owned)
		{
			GLib.Object obj = GLib.Object.GetObject (handle, owned);
			return GetObject (obj);
		}

		public static Scrollable GetObject (GLib.Object obj)
		{
			if (obj == null)
				return null;

			// Checked before Scrollable, so a managed implementor is wrapped in an adapter rather
			// than returned as it is.
			if (obj is ScrollableImplementor)
				return new ScrollableAdapter (obj as ScrollableImplementor);

			// If the object is already an interface, just return it.
			if (obj is Scrollable)
				return obj as Scrollable;

			// Any other object is wrapped by its raw handle, and the constructor throws
			// ArgumentException if the object lacks the interface.
			return new ScrollableAdapter (obj.Handle);
		}

		public ScrollableImplementor Implementor {
			get {
				return implementor;
			}
		}

		public override GLib.GType GType {
			get {
				return _gtype;
			}
		}

		private static void Initialize (IntPtr ptr, IntPtr data)
		{
			// ptr is the native interface struct; only its two function pointers are replaced, the
			// rest is read and written back unchanged, and the GCHandle passed as data is freed
			// once the vtable is written.
			IntPtr iface_ptr = new IntPtr (ptr.ToInt64() + class_offset);
			GtkClutterScrollableIface iface = (GtkClutterScrollableIface) Marshal.PtrToStructure (iface_ptr, typeof (GtkClutterScrollableIface));
			iface.SetAdjustments = ScrollableAdapter.iface.SetAdjustments;
			iface.GetAdjustments = ScrollableAdapter.iface.GetAdjustments;
			// false leaves the previous field values alone instead of releasing them.
			Marshal.StructureToPtr (iface, iface_ptr, false);
			((GCHandle) data).Free ();
		}

		[GLib.CDeclCallback]
		delegate void SetAdjustmentsNativeDelegate (IntPtr inst, IntPtr h_adjust, IntPtr v_adjust);

		[GLib.CDeclCallback]
		delegate void GetAdjustmentsNativeDelegate (IntPtr inst, IntPtr h_adjust, IntPtr v_adjust);

		/// <summary>
		/// Sequential layout so the two delegates map, in order, onto the native function-pointer
		/// slots that follow the interface header.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		struct GtkClutterScrollableIface {
			public SetAdjustmentsNativeDelegate SetAdjustments;
			public GetAdjustmentsNativeDelegate GetAdjustments;
		}

		public void SetAdjustments (Gtk.Adjustment h_adjust, Gtk.Adjustment v_adjust)
		{
			gtk_clutter_scrollable_set_adjustments (Handle, h_adjust == null ? IntPtr.Zero : h_adjust.Handle, v_adjust == null ? IntPtr.Zero : v_adjust.Handle);
		}

		public void GetAdjustments (out Gtk.Adjustment h_adjust, out Gtk.Adjustment v_adjust)
		{
			IntPtr native_h_adjust, native_v_adjust;
			gtk_clutter_scrollable_get_adjustments (Handle, out native_h_adjust, out native_v_adjust);
			// A returned pointer that does not wrap a Gtk.Adjustment yields null through the as
			// cast.
			h_adjust = GLib.Object.GetObject (native_h_adjust) as Gtk.Adjustment;
			v_adjust = GLib.Object.GetObject (native_v_adjust) as Gtk.Adjustment;
		}
	}
}
