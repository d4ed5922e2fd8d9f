using System.Collections.Generic;
using System.Linq;

namespace Tests
{
	/// <summary>
	/// Gtk# for tests under Xvfb: started once, with the pending events run on demand.
	/// </summary>
	public static class GtkHost
	{
		static bool started;

		public static void Start ()
		{
			if (!started)
				Gtk.Application.Init ();
			started = true;
		}

		public static void RunPendingEvents ()
		{
			for (int i = 0; i < 20; i++) {
				while (Gtk.Application.EventsPending ())
					Gtk.Application.RunIteration ();
				System.Threading.Thread.Sleep (10);
			}
		}

		public static IEnumerable<Gtk.Widget> Descendants (Gtk.Widget widget)
		{
			yield return widget;
			var container = widget as Gtk.Container;
			if (container == null)
				yield break;
			foreach (var child in container.AllChildren.Cast<Gtk.Widget> ())
				foreach (var descendant in Descendants (child))
					yield return descendant;
		}

		/// <summary>
		/// Once a dialog of that name is up, picks the row of its list and presses its OK button, as a user would.
		/// </summary>
		public static void AnswerDialog (string dialogName, int row)
		{
			GLib.Timeout.Add (100, () => {
				var dialog = Gtk.Window.ListToplevels ().OfType<Gtk.Dialog> ().FirstOrDefault (d => d.Name == dialogName && d.Visible);
				if (dialog == null)
					return true;
				Descendants (dialog).OfType<Gtk.TreeView> ().Single ().SetCursor (new Gtk.TreePath (new [] { row }), null, false);
				Find<Gtk.Button> (dialog, "okButton").Click ();
				return false;
			});
		}

		public static T Find<T> (Gtk.Widget widget, string name) where T : Gtk.Widget
		{
			return Descendants (widget).OfType<T> ().Single (w => w.Name == name);
		}
	}
}
