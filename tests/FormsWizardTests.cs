/*
 * GTK tests for the first page of the forms project wizard. Show sets the CreateSolution
 * parameter, builds the page, puts its native widget in a real window and runs pending events.
 * Fields are found by widget name, and typing inserts one character at a time, so the page reacts
 * as it would to a user. The tests read wizard.Parameters to see the effect of each input.
 * AuthorInformation.Default and the property service are global, so the tests restore them in
 * finally blocks.
 */
using System.IO;
using System.Linq;
using MonoDevelop.Core;
using MonoDevelop.Ide.Templates;
using MonoDevelop.Projects;
using XamarinStudio.Forms;
using Xunit;

namespace Tests
{
	public class FormsWizardTests : System.IDisposable
	{
		/// <summary>
		/// Every shown window is kept so Dispose can destroy all of them, because one test may call
		/// Show several times.
		/// </summary>
		readonly System.Collections.Generic.List<Gtk.Window> windows = new System.Collections.Generic.List<Gtk.Window> ();
		readonly XamarinFormsProjectTemplateWizard wizard = new XamarinFormsProjectTemplateWizard ();
		/// <summary>
		/// page and widget always refer to the most recent Show.
		/// </summary>
		WizardPage page;
		Gtk.Widget widget;

		public FormsWizardTests ()
		{
			// GTK is started before any widget is created.
			GtkHost.Start ();
		}

		/// <summary>
		/// Shows the wizard's first page in the new-project dialog, as the IDE does.
		/// </summary>
		Gtk.Window Show (bool newSolution = true)
		{
			// The parameter holds the bool as the string "True" or "False".
			wizard.Parameters ["CreateSolution"] = newSolution.ToString ();
			page = wizard.GetPage (0);
			widget = page.GetNativeWidget<Gtk.Widget> ();
			var window = new Gtk.Window (page.Title);
			window.Add (widget);
			window.ShowAll ();
			windows.Add (window);
			// Running pending events lets the window lay out its widgets before the tests read
			// sizes or take screenshots.
			GtkHost.RunPendingEvents ();
			return window;
		}

		public void Dispose ()
		{
			foreach (var window in windows)
				window.Destroy ();
		}

		Gtk.Entry Field (string name)
		{
			return GtkHost.Find<Gtk.Entry> (widget, name);
		}

		void Type (string fieldName, string text)
		{
			var field = Field (fieldName);
			// Each character is appended at the end on its own, so every keystroke raises its own
			// change, as typing does. Setting Text replaces everything in a single change.
			foreach (char c in text) {
				int position = field.Text.Length;
				field.InsertText (c.ToString (), ref position);
			}
		}

		[Fact]
		public void PageShowsFieldsTooltipsAndThePreviewWithTheAppLabel ()
		{
			var window = Show ();
			Type ("appNameTextBox", "Zed");
			GtkHost.RunPendingEvents ();

			Assert.Equal ("Configure your Xamarin.Forms app", window.Title);
			Assert.True (Field ("appNameTextBox").Visible && Field ("identifierTextBox").Visible);
			Assert.StartsWith ("This uniquely identifies the app", GtkHost.Find<Gtk.EventBox> (widget, "identifierInfoEventBox").TooltipText);
			Assert.StartsWith ("A Shared Library", GtkHost.Find<Gtk.EventBox> (widget, "useSharedLibraryInfoEventBox").TooltipText);
			// The preview is the only ImageView whose image is 460 pixels high. Single fails if
			// there is no such view or more than one.
			var preview = GtkHost.Descendants (widget).OfType<MonoDevelop.Components.ImageView> ().Single (v => v.Image != null && v.Image.Height == 460);
			Assert.True (preview.Allocation.Width > 0);

			// The label is drawn in white over the grey preview, about 145, 239 from its top-left corner.
			int yOffset = (preview.Allocation.Height - 460) / 2;
			// yOffset accounts for the image being centred vertically. For example, an allocation
			// height of 500 gives an offset of 20, so the 90×24 capture starts at Y+259.
			var shot = Gdk.Pixbuf.FromDrawable (preview.GdkWindow, preview.GdkWindow.Colormap, preview.Allocation.X + 145, preview.Allocation.Y + 239 + yOffset, 0, 0, 90, 24);
			Assert.True (WhitePixels (shot) > 10);
		}

		/// <summary>
		/// Counts the pixels whose first two channels both exceed 0xf0, which are red and green for
		/// an RGB pixbuf. The offset uses Rowstride because rows can be padded: with a rowstride of
		/// 272 and 3 channels, pixel (2,1) starts at byte 278.
		/// </summary>
		static int WhitePixels (Gdk.Pixbuf pixbuf)
		{
			int count = 0;
			for (int y = 0; y < pixbuf.Height; y++)
				for (int x = 0; x < pixbuf.Width; x++) {
					int offset = y * pixbuf.Rowstride + x * pixbuf.NChannels;
					if (System.Runtime.InteropServices.Marshal.ReadByte (pixbuf.Pixels, offset) > 0xf0 && System.Runtime.InteropServices.Marshal.ReadByte (pixbuf.Pixels, offset + 1) > 0xf0)
						count++;
				}
			return count;
		}

		[Fact]
		public void TypingTheAppNameFillsNameProjectAndIdentifier ()
		{
			// The company only needs to be set while Show runs, and finally restores the default
			// so other tests don't see it.
			AuthorInformation.Default = new AuthorInformation { Company = "Acme Corp" };
			try {
				Show ();
			} finally {
				AuthorInformation.Default = new AuthorInformation ();
			}
			// With no app name entered, Next is blocked.
			Assert.False (page.CanMoveToNextPage);

			Type ("appNameTextBox", "Field App");
			Assert.Equal ("Field App", wizard.Parameters ["AppName"]);
			// The project name drops the space. The identifier lower-cases the words, joins them
			// with underscores and starts with "com.".
			Assert.Equal ("FieldApp", wizard.Parameters ["ProjectName"]);
			Assert.Equal ("com.acme_corp.field_app", wizard.Parameters ["AppIdentifier"]);
			Assert.True (page.CanMoveToNextPage);

			// After the identifier is edited by hand, typing more of the name no longer changes
			// it.
			Field ("identifierTextBox").Text = "org.custom.id";
			Type ("appNameTextBox", "s");
			Assert.Equal ("org.custom.id", wizard.Parameters ["AppIdentifier"]);
			Field ("identifierTextBox").Text = "";
			// An empty identifier blocks Next again.
			Assert.False (page.CanMoveToNextPage);

			// Without the view, the page alone keeps the identifier parameter in step with the name.
			new XamarinFormsProjectTemplateWizardPage (wizard).AppName = "Bare";
			// With the default author information, the company part of the identifier is
			// "companyname".
			Assert.Equal ("com.companyname.bare", wizard.Parameters ["AppIdentifier"]);
		}

		[Fact]
		public void NextIsAlwaysEnabledWhenAddingToASolution ()
		{
			// When adding to an existing solution, Next is enabled even with an empty name.
			Show (newSolution: false);
			Assert.True (page.CanMoveToNextPage);
			Field ("appNameTextBox").Text = "";
			Assert.True (page.CanMoveToNextPage);
		}

		[Fact]
		public void IdentifierIsCanonicalAndFollowsAnUntouchedRename ()
		{
			AuthorInformation.Default = new AuthorInformation { Company = "9 Lives" };
			try {
				Show ();
				Type ("appNameTextBox", "2go");
				// Segments that begin with a digit get an "x" prefix: "9 Lives" becomes x9_lives
				// and "2go" becomes x2go.
				Assert.Equal ("com.x9_lives.x2go", wizard.Parameters ["AppIdentifier"]);
				// Replacing the whole name still updates the identifier, because it was never
				// edited by hand.
				Field ("appNameTextBox").Text = "Bar";
				Assert.Equal ("com.x9_lives.bar", wizard.Parameters ["AppIdentifier"]);

				AuthorInformation.Default = new AuthorInformation { Company = "." };
				Show ();
				// With the company "." and no name entered, the identifier comes out as "com.com".
				Assert.Equal ("com.com", wizard.Parameters ["AppIdentifier"]);
			} finally {
				AuthorInformation.Default = new AuthorInformation ();
			}
		}

		[Fact]
		public void PlatformAndSharedCodeChoicesBecomeParameters ()
		{
			Show ();
			// Without the MonoTouch project type, the iOS box is disabled, so only the Android UI
			// test is chosen.
			Assert.False (GtkHost.Find<Gtk.CheckButton> (widget, "iOSCheckButton").Sensitive);
			Assert.Equal ("False", wizard.Parameters ["CreateMonoTouchProject"]);
			Assert.Equal ("True", wizard.Parameters ["CreateAndroidUITest"]);

			// Registering the type enables iOS. With both platforms on, the cross-platform UI test
			// is chosen.
			Services.ProjectService.RegisterProjectType ("MonoTouch");
			Show ();
			Assert.True (GtkHost.Find<Gtk.CheckButton> (widget, "iOSCheckButton").Sensitive);
			Assert.Equal ("True", wizard.Parameters ["CreateMonoTouchProject"]);
			Assert.Equal ("True", wizard.Parameters ["CreateCrossPlatformUITest"]);

			// Turning Android off switches the UI test to iOS only.
			GtkHost.Find<Gtk.CheckButton> (widget, "androidCheckButton").Active = false;
			Assert.Equal ("False", wizard.Parameters ["CreateAndroidProject"]);
			Assert.Equal ("True", wizard.Parameters ["CreateiOSUITest"]);
			Assert.Equal ("False", wizard.Parameters ["CreateCrossPlatformUITest"]);

			// The shared-project radio button swaps the shared and portable parameters.
			GtkHost.Find<Gtk.RadioButton> (widget, "sharedProjectRadioButton").Active = true;
			Assert.Equal ("True", wizard.Parameters ["CreateSharedAssetsProject"]);
			Assert.Equal ("False", wizard.Parameters ["CreatePortableDotNetProject"]);
			try {
				// The shared choice is still selected on a new page. finally sets the stored
				// property back to the portable library for the tests that follow.
				Show ();
				Assert.True (GtkHost.Find<Gtk.RadioButton> (widget, "sharedProjectRadioButton").Active);
			} finally {
				PropertyService.Set ("Xamarin.Forms.ProjectConfigurationWizard.UsePortableClassLibrary", true);
			}
		}

		[Fact]
		public void RawFileTemplateDropsTheExtension ()
		{
			var template = new RawFileNoExtensionDescriptionTemplate { Name = "${Name}.txt" };
			// The ".txt" in the name pattern is dropped, so "LICENSE" in Assets keeps no
			// extension.
			Assert.Equal (Path.Combine ("Assets", "LICENSE"), template.GetFileName (null, null, "C#", "Assets", "LICENSE"));
		}
	}
}
