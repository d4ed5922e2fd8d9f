namespace Stetic
{
	/// <summary>
	/// The GUI designer's start-up helper that each Gtk# assembly carries; this assembly has no
	/// icons of its own to register, so it has nothing to do.
	/// </summary>
	internal class Gui
	{
		internal static void Initialize (Gtk.Widget iconRenderer)
		{
		}
	}

	/// <summary>
	/// Lets a Gtk.Bin designed in the GUI designer lay out: hands the bin's size request and
	/// allocation to its child.
	/// </summary>
	internal class BinContainer
	{
		Gtk.Widget child;

		public static BinContainer Attach (Gtk.Bin bin)
		{
			var container = new BinContainer ();
			bin.SizeRequested += container.OnSizeRequested;
			bin.SizeAllocated += container.OnSizeAllocated;
			bin.Added += container.OnAdded;
			return container;
		}

		void OnSizeRequested (object sender, Gtk.SizeRequestedArgs args)
		{
			if (child != null)
				args.Requisition = child.SizeRequest ();
		}

		void OnSizeAllocated (object sender, Gtk.SizeAllocatedArgs args)
		{
			if (child != null)
				child.Allocation = args.Allocation;
		}

		void OnAdded (object sender, Gtk.AddedArgs args)
		{
			child = args.Widget;
		}
	}
}
