// Stand-in for the IDE host's Gtk# components and image service (the IDE is not here), and for the
// few Xwt drawing types the add-ins use. Plain: images are Gdk pixbufs; icons are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using MonoDevelop.Ide.Tasks;

namespace MonoDevelop.Components
{
	/// <summary>
	/// Draws its image, placed in its allocation by its alignment.
	/// </summary>
	public class ImageView : Gtk.Misc
	{
		Xwt.Drawing.Image image;

		public ImageView ()
		{
			WidgetFlags |= Gtk.WidgetFlags.NoWindow;
		}

		public ImageView (Xwt.Drawing.Image image) : this ()
		{
			Image = image;
		}

		public Xwt.Drawing.Image Image {
			get { return image; }
			set {
				image = value;
				QueueResize ();
			}
		}

		protected override void OnSizeRequested (ref Gtk.Requisition requisition)
		{
			requisition.Width = image != null ? (int)image.Width : 0;
			requisition.Height = image != null ? (int)image.Height : 0;
		}

		protected override bool OnExposeEvent (Gdk.EventExpose evnt)
		{
			if (image != null) {
				int x = Allocation.X + (int)((Allocation.Width - image.Width) * Xalign);
				int y = Allocation.Y + (int)((Allocation.Height - image.Height) * Yalign);
				GdkWindow.DrawPixbuf (Style.BaseGC (Gtk.StateType.Normal), image.Pixbuf, 0, 0, x, y, -1, -1, Gdk.RgbDither.None, 0, 0);
			}
			return true;
		}
	}

	/// <summary>
	/// Shows its text as the tooltip of the event box.
	/// </summary>
	public class EventBoxTooltip : IDisposable
	{
		readonly Gtk.EventBox eventBox;

		public EventBoxTooltip (Gtk.EventBox eventBox)
		{
			this.eventBox = eventBox;
		}

		public string ToolTip {
			get { return eventBox.TooltipText; }
			set { eventBox.TooltipText = value; }
		}

		public TaskSeverity Severity { get; set; }

		public void Dispose ()
		{
			eventBox.TooltipText = null;
		}
	}
}

namespace MonoDevelop.Ide
{
	public static class ImageService
	{
		/// <summary>
		/// The IDE's icons are not here: every icon is a blank 16x16 placeholder.
		/// </summary>
		public static Xwt.Drawing.Image GetIcon (string name)
		{
			var pixbuf = new Gdk.Pixbuf (Gdk.Colorspace.Rgb, true, 8, 16, 16);
			pixbuf.Fill (0);
			return new Xwt.Drawing.Image (pixbuf);
		}
	}
}

namespace Xwt
{
	/// <summary>
	/// A widget whose native Gtk# widget is made by the subclass.
	/// </summary>
	public class Widget : IDisposable
	{
		public Widget (Gtk.Widget nativeWidget)
		{
			NativeWidget = nativeWidget;
		}

		internal Gtk.Widget NativeWidget { get; private set; }

		public virtual void Dispose ()
		{
			NativeWidget.Destroy ();
		}
	}

	/// <summary>
	/// The Gtk# engine, the only one here.
	/// </summary>
	public class Toolkit
	{
		public static Toolkit CurrentEngine { get; } = new Toolkit ();

		public Gtk.Widget GetNativeWidget (Widget widget)
		{
			return widget.NativeWidget;
		}

		public object GetNativeImage (Drawing.Image image)
		{
			return image.Pixbuf;
		}
	}

	public class TransferDataType
	{
		TransferDataType (string id)
		{
			Id = id;
		}

		public string Id { get; private set; }

		public static TransferDataType FromType (Type type)
		{
			return new TransferDataType ("application/x-xwt-" + type.FullName);
		}
	}

	public class TransferDataSource
	{
		readonly List<object> values = new List<object> ();

		public IList<object> Values {
			get { return values; }
		}

		public void AddValue<T> (T value)
		{
			values.Add (value);
		}
	}

	public static class Application
	{
		/// <summary>
		/// Runs the action on the UI thread's main loop.
		/// </summary>
		public static void Invoke (Action action)
		{
			Gtk.Application.Invoke (delegate { action (); });
		}
	}
}

namespace Xwt.GtkBackend
{
	public static class Util
	{
		public static Gtk.TargetEntry[] BuildTargetTable (TransferDataType[] types)
		{
			return types.Select ((t, i) => new Gtk.TargetEntry (t.Id, Gtk.TargetFlags.App, (uint)i)).ToArray ();
		}

		/// <summary>
		/// Writes the values of the drag into the selection asked for, as text.
		/// </summary>
		public static void SetDragData (TransferDataSource data, Gtk.DragDataGetArgs args)
		{
			args.SelectionData.Text = string.Join ("\n", data.Values);
		}
	}
}

namespace Xwt.Drawing
{
	public class Image : IDisposable
	{
		internal Image (Gdk.Pixbuf pixbuf)
		{
			Pixbuf = pixbuf;
		}

		public Gdk.Pixbuf Pixbuf { get; private set; }

		public double Width {
			get { return Pixbuf.Width; }
		}

		public double Height {
			get { return Pixbuf.Height; }
		}

		/// <summary>
		/// Loads an image embedded in the calling assembly under the given name.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Image FromResource (string resource)
		{
			using (var stream = Assembly.GetCallingAssembly ().GetManifestResourceStream (resource))
				return new Image (new Gdk.Pixbuf (stream));
		}

		public void Dispose ()
		{
			Pixbuf.Dispose ();
		}
	}
}
