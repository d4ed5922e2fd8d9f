using MonoDevelop.Core;
using MonoDevelop.Ide.Gui;

namespace MonoDevelop.MonoDroid.Gui
{
	/// <summary>
	/// The layout's source, attached beside the designer for the same file. It shows the session's text
	/// when it is selected, and pushes its edits back into the session before a save.
	/// </summary>
	class LayoutSourceEditorView : AbstractAttachableViewContent
	{
		readonly AndroidDesignerView designerView;
		readonly Gtk.TextView textView = new Gtk.TextView ();
		readonly Gtk.ScrolledWindow control = new Gtk.ScrolledWindow ();

		public LayoutSourceEditorView (AndroidDesignerView designerView)
		{
			this.designerView = designerView;
			control.Add (textView);
		}

		public override Gtk.Widget Control {
			get { return control; }
		}

		public override string TabPageLabel {
			get { return GettextCatalog.GetString ("Source"); }
		}

		public bool IsSelected { get; private set; }

		public string Text {
			get { return textView.Buffer.Text; }
			set { textView.Buffer.Text = value; }
		}

		public override void Selected ()
		{
			IsSelected = true;
			Text = designerView.Session.Text;
		}

		public override void Deselected ()
		{
			if (IsSelected)
				SaveContent ();
			IsSelected = false;
		}

		/// <summary>
		/// Pushes the edited text into the designer session.
		/// </summary>
		public void SaveContent ()
		{
			designerView.Session.Text = Text;
		}

		/// <summary>
		/// Takes the session's text, as it is about to be saved, as the text the source starts from.
		/// </summary>
		public void SaveCheckpoint ()
		{
			Text = designerView.Session.Text;
		}
	}
}
