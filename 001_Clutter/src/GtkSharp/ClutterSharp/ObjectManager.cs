namespace GtkSharp.ClutterSharp {
	public class ObjectManager {
		static bool initialized = false;

		// Call this method from the appropriate module init function.
		public static void Initialize ()
		{
			// Guards against repeated calls, because more than one static constructor may call
			// this.
			if (initialized)
				return;

			initialized = true;
			// Map GType IDs to managed types
			GLib.GType.Register(Clutter.Embed.GType, typeof(Clutter.Embed));
			GLib.GType.Register(Clutter.Viewport.GType, typeof(Clutter.Viewport));
		}
	}
}
