/*
 * Loads a named icon at a stock size. It tries the widget's stock icons first, then the default
 * icon theme, then the missing-image icon, and as a last resort draws a placeholder.
 */
using Gtk;
using Gdk;
using System;

namespace Stetic
{
	internal class IconLoader
	{
		public static Gdk.Pixbuf LoadIcon (Widget widget, string name, IconSize size)
		{
			Gdk.Pixbuf icon = widget.RenderIcon (name, size, null);
			if (icon != null) return icon;
			
			int width, height;
			// Converts the stock size to pixels, which the theme lookup and the placeholder both
			// use.
			Icon.SizeLookup (size, out width, out height);

			try {
				return IconTheme.Default.LoadIcon (name, width, (IconLookupFlags) 0);
			} catch (Exception) {
				if( name != "gtk-missing-image" ) {
					// Retries once with the missing-image name. If that also fails, the else
					// branch draws the placeholder instead of recursing again.
					return LoadIcon(widget, "gtk-missing-image", size);
				} else {
					// The placeholder is a square with sides of width: a white fill, a black
					// border, and a red X inset by a quarter of the side, e.g. from 4 to 11 for
					// width 16.
					Gdk.Pixmap pixmap = new Gdk.Pixmap (Gdk.Screen.Default.RootWindow, width, width);
					Gdk.GC xorGc = new Gdk.GC (pixmap);

					xorGc.RgbFgColor = new Gdk.Color(0xff, 0xff, 0xff);
					pixmap.DrawRectangle(xorGc, true, 0, 0, width, width);
			
					xorGc.RgbFgColor = new Gdk.Color(0, 0, 0);
					pixmap.DrawRectangle(xorGc, false, 0, 0, width-1, width-1);

					xorGc.SetLineAttributes (3, LineStyle.Solid, CapStyle.Round, JoinStyle.Round);
					xorGc.RgbFgColor = new Gdk.Color(0xff, 0, 0);

					pixmap.DrawLine (xorGc, width / 4, width / 4, width - 1 - width / 4, width - 1 - width / 4);
					pixmap.DrawLine (xorGc, width - 1 - width / 4, width / 4, width / 4, width - 1 - width / 4);

					return Gdk.Pixbuf.FromDrawable (pixmap, pixmap.Colormap, 0, 0, 0, 0, width, width);
				}
			}
		}
	}
}
