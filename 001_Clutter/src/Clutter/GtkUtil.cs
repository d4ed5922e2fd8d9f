/*
 * Static wrappers over the native clutter-gtk library that turn Gtk widget style colours, stock
 * icons, named icons and pixbufs into Clutter colours and texture actors. The colour getters share
 * one pattern: allocate an unmanaged Color-sized buffer, let the native function fill it for the
 * given widget and state, build a managed Color from it, then free the buffer. The texture
 * creators marshal any string to a GLib-allocated copy, call native code, map the returned pointer
 * to its managed Actor wrapper through GLib.Object.GetObject, and free the string. A null widget,
 * texture or pixbuf is passed on as a zero pointer rather than rejected.
 */
namespace Clutter {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Has no instance fields; it serves as a holder for the static calls below, and Zero is its
	/// default value.
	/// </summary>
	public struct GtkUtil {

		/// <summary>
		/// Every import names the same native library; the colour getters take the Gtk state as an
		/// int and write into a color buffer that the caller supplies.
		/// </summary>
		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_get_fg_color(IntPtr widget, int state, IntPtr color);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern IntPtr gtk_clutter_texture_new_from_stock(IntPtr widget, IntPtr stock_id, int size);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_get_base_color(IntPtr widget, int state, IntPtr color);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_get_mid_color(IntPtr widget, int state, IntPtr color);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_texture_set_from_pixbuf(IntPtr texture, IntPtr pixbuf);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_get_light_color(IntPtr widget, int state, IntPtr color);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_get_text_color(IntPtr widget, int state, IntPtr color);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern IntPtr gtk_clutter_texture_new_from_pixbuf(IntPtr pixbuf);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern IntPtr gtk_clutter_texture_new_from_icon_name(IntPtr widget, IntPtr icon_name, int size);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_get_bg_color(IntPtr widget, int state, IntPtr color);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_get_dark_color(IntPtr widget, int state, IntPtr color);

		[DllImport("libclutter-gtk-win32-0.10-0.dll")]
		private static extern void gtk_clutter_get_text_aa_color(IntPtr widget, int state, IntPtr color);


		public static GtkUtil Zero = new GtkUtil ();

		/// <summary>
		/// Returns Zero for a null pointer; otherwise copies the native bytes at raw into a new
		/// struct.
		/// </summary>
		public static GtkUtil New (IntPtr raw)
		{
			if (raw == IntPtr.Zero)
				return GtkUtil.Zero;
			return (GtkUtil) Marshal.PtrToStructure (raw, typeof (GtkUtil));
		}

		public static Color GetFgColor (Gtk.Widget widget, Gtk.StateType state) 
		{
			Color color;
			// The buffer is sized from the managed Color layout, so that layout has to match the
			// native colour struct the library writes into it.
			IntPtr native_color = Marshal.AllocHGlobal (Marshal.SizeOf (typeof(Color)));
			// (int) state passes the Gtk.StateType enum value unchanged, e.g. StateType.Normal as
			// 0.
			gtk_clutter_get_fg_color (widget == null ? IntPtr.Zero : widget.Handle, (int) state, native_color);
			// Color.New reads the buffer here, before FreeHGlobal releases it; swapping these two
			// steps would read freed memory.
			color = Color.New (native_color); 
			Marshal.FreeHGlobal (native_color);
			return color;
		}

		public static Actor TextureNewFromStock (Gtk.Widget widget, string stock_id, Gtk.IconSize size) 
		{
			// StringToPtrGStrdup gives native code its own GLib-allocated copy of the id, which
			// Marshaller.Free releases only after the native call has returned.
			IntPtr native_stock_id = GLib.Marshaller.StringToPtrGStrdup (stock_id);
			// (int) size passes the Gtk.IconSize value as the native int.
			IntPtr raw_ret = gtk_clutter_texture_new_from_stock(widget == null ? IntPtr.Zero : widget.Handle, native_stock_id, (int) size);
			// GetObject finds or creates the managed wrapper for the returned pointer; the as cast
			// yields null when that wrapper is not an Actor.
			Actor ret = GLib.Object.GetObject(raw_ret) as Actor;
			GLib.Marshaller.Free (native_stock_id);
			return ret;
		}

		public static Color GetBaseColor (Gtk.Widget widget, Gtk.StateType state) 
		{
			Color color;
			IntPtr native_color = Marshal.AllocHGlobal (Marshal.SizeOf (typeof(Color)));
			gtk_clutter_get_base_color (widget == null ? IntPtr.Zero : widget.Handle, (int) state, native_color);
			color = Color.New (native_color); 
			Marshal.FreeHGlobal (native_color);
			return color;
		}

		public static Color GetMidColor (Gtk.Widget widget, Gtk.StateType state) 
		{
			Color color;
			IntPtr native_color = Marshal.AllocHGlobal (Marshal.SizeOf (typeof(Color)));
			gtk_clutter_get_mid_color (widget == null ? IntPtr.Zero : widget.Handle, (int) state, native_color);
			color = Color.New (native_color); 
			Marshal.FreeHGlobal (native_color);
			return color;
		}

		public static void TextureSetFromPixbuf (Texture texture, Gdk.Pixbuf pixbuf) 
		{
			// Both arguments become zero pointers when null; no check is made here before the
			// native call.
			gtk_clutter_texture_set_from_pixbuf(texture == null ? IntPtr.Zero : texture.Handle, pixbuf == null ? IntPtr.Zero : pixbuf.Handle);
		}

		public static Color GetLightColor (Gtk.Widget widget, Gtk.StateType state) 
		{
			Color color;
			IntPtr native_color = Marshal.AllocHGlobal (Marshal.SizeOf (typeof(Color)));
			gtk_clutter_get_light_color (widget == null ? IntPtr.Zero : widget.Handle, (int) state, native_color);
			color = Color.New (native_color); 
			Marshal.FreeHGlobal (native_color);
			return color;
		}

		public static Color GetTextColor (Gtk.Widget widget, Gtk.StateType state) 
		{
			Color color;
			IntPtr native_color = Marshal.AllocHGlobal (Marshal.SizeOf (typeof(Color)));
			gtk_clutter_get_text_color (widget == null ? IntPtr.Zero : widget.Handle, (int) state, native_color);
			color = Color.New (native_color); 
			Marshal.FreeHGlobal (native_color);
			return color;
		}

		public static Actor TextureNewFromPixbuf (Gdk.Pixbuf pixbuf) 
		{
			// No string is marshalled here, so unlike the stock and icon-name variants there is
			// nothing to free after the call.
			IntPtr raw_ret = gtk_clutter_texture_new_from_pixbuf(pixbuf == null ? IntPtr.Zero : pixbuf.Handle);
			Actor ret = GLib.Object.GetObject(raw_ret) as Actor;
			return ret;
		}

		public static Actor TextureNewFromIconName (Gtk.Widget widget, string icon_name, Gtk.IconSize size) 
		{
			// Same marshalling as TextureNewFromStock: a GLib copy of the name lives only for the
			// duration of the native call.
			IntPtr native_icon_name = GLib.Marshaller.StringToPtrGStrdup (icon_name);
			IntPtr raw_ret = gtk_clutter_texture_new_from_icon_name(widget == null ? IntPtr.Zero : widget.Handle, native_icon_name, (int) size);
			Actor ret = GLib.Object.GetObject(raw_ret) as Actor;
			GLib.Marshaller.Free (native_icon_name);
			return ret;
		}

		public static Color GetBgColor (Gtk.Widget widget, Gtk.StateType state) 
		{
			Color color;
			IntPtr native_color = Marshal.AllocHGlobal (Marshal.SizeOf (typeof(Color)));
			gtk_clutter_get_bg_color (widget == null ? IntPtr.Zero : widget.Handle, (int) state, native_color);
			color = Color.New (native_color); 
			Marshal.FreeHGlobal (native_color);
			return color;
		}

		public static Color GetDarkColor (Gtk.Widget widget, Gtk.StateType state) 
		{
			Color color;
			IntPtr native_color = Marshal.AllocHGlobal (Marshal.SizeOf (typeof(Color)));
			gtk_clutter_get_dark_color (widget == null ? IntPtr.Zero : widget.Handle, (int) state, native_color);
			color = Color.New (native_color); 
			Marshal.FreeHGlobal (native_color);
			return color;
		}

		public static Color GetTextAaColor (Gtk.Widget widget, Gtk.StateType state) 
		{
			Color color;
			IntPtr native_color = Marshal.AllocHGlobal (Marshal.SizeOf (typeof(Color)));
			gtk_clutter_get_text_aa_color (widget == null ? IntPtr.Zero : widget.Handle, (int) state, native_color);
			color = Color.New (native_color); 
			Marshal.FreeHGlobal (native_color);
			return color;
		}

		/// <summary>
		/// Reports GType.Pointer as the GLib type for this struct.
		/// </summary>
		static GLib.GType GType {
			get {
				return GLib.GType.Pointer;
			}
		}

	}
}
