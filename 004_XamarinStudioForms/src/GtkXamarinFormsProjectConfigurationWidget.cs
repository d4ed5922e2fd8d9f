/*
 * Builds a GTK panel for a cross-platform app wizard page. The left side is a form for the app
 * name, identifier, target platforms and shared code style. The right side is a preview image with
 * the app's label drawn over it. Build creates the widget tree; the constructor then styles it,
 * adds information icons with tooltips, wires change handlers and removes the maps row. Assigning
 * WizardPage copies the page's state into the controls, and from then on each handler writes its
 * control's value back to that page, so the page must be assigned before the user can edit
 * anything. Editing the app name also pulls the page's identifier back into its entry and repaints
 * the preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Gdk;
using Gtk;
using MonoDevelop.Components;
using MonoDevelop.Core;
using MonoDevelop.Ide;
using MonoDevelop.Ide.Tasks;
using Pango;
using Xwt.Drawing;

namespace XamarinStudio.Forms
{
	/// <summary>
	/// Gtk.Bin acting as the view backend for the wizard page: apart from the widgets it keeps no
	/// form state of its own, reading initial values from the page and writing every change back to
	/// it.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	internal class GtkXamarinFormsProjectConfigurationWidget : Gtk.Bin, IXamarinFormsProjectConfigurationViewBackend
	{
		/// <summary>
		/// Preview on the right; it redraws the app label from the wizard page each time it is
		/// exposed.
		/// </summary>
		DeviceLargeBackgroundImageView backgroundImageView;
		/// <summary>
		/// Page that supplies the initial values and receives every edit; null until the WizardPage
		/// setter runs.
		/// </summary>
		XamarinFormsProjectTemplateWizardPage wizardPage;

		/// <summary>
		/// Preview bitmap loaded once in the constructor and released in Dispose.
		/// </summary>
		Xwt.Drawing.Image backgroundImage;
		/// <summary>
		/// Tooltips attached to the three information icons, kept so Dispose can release them.
		/// </summary>
		EventBoxTooltip identifierTooltip;
		EventBoxTooltip portableLibraryTooltip;
		EventBoxTooltip sharedLibraryTooltip;

		/// <summary>
		/// Widgets created by Build; the maps separator and maps box are removed and disposed by
		/// the constructor right after Build returns.
		/// </summary>
		Gtk.HBox mainHBox;
		Gtk.EventBox leftBorderEventBox;
		Gtk.VBox configurationVBox;
		Gtk.EventBox configurationTopEventBox;
		Gtk.EventBox configurationTableEventBox;
		Gtk.Table configurationTable;
		Gtk.Label appNameLabel;
		Gtk.Entry appNameTextBox;
		Gtk.EventBox identifierInfoEventBox;
		Gtk.Label identifierLabel;
		Gtk.Entry identifierTextBox;
		Gtk.DrawingArea mapsSeparator;
		Gtk.Label paddingLabel;
		Gtk.Label sharedCodeLabel;
		Gtk.DrawingArea sharedCodeSeparator;
		Gtk.VBox sharedCodeVBox;
		Gtk.HBox usePortableClassLibraryHBox;
		Gtk.RadioButton portableClassLibraryRadioButton;
		Gtk.VBox usePortableLibraryInfoVBox;
		Gtk.Label usePortableLibraryInfoIconPaddingLabel;
		Gtk.EventBox usePortableLibraryInfoEventBox;
		Gtk.HBox useSharedLibraryHBox;
		Gtk.RadioButton sharedProjectRadioButton;
		Gtk.VBox useSharedLibraryInfoVBox;
		Gtk.Label useSharedLibraryInfoIconPaddingLabel;
		Gtk.EventBox useSharedLibraryInfoEventBox;
		Gtk.Label targetPlatformsLabel;
		Gtk.DrawingArea targetPlatformsSeparator;
		Gtk.VBox targetPlatformsVBox;
		Gtk.CheckButton iOSCheckButton;
		Gtk.CheckButton androidCheckButton;
		Gtk.VBox useMapsVBox;
		Gtk.CheckButton useMapsCheckButton;
		Gtk.Label mapsIncreasesBuildTimesLabel;
		Gtk.EventBox configurationBottomEventBox;
		Gtk.EventBox deviceLargeImageEventBox;
		Gtk.VBox deviceLargeImageVBox;

		/// <summary>
		/// Fill shared by the border, the panels and the information icons so they read as one
		/// surface; CreateTooltip uses it too, and field initialization guarantees it is set before
		/// the constructor runs.
		/// </summary>
		Gdk.Color backgroundColor = new Gdk.Color(0xe1, 0xe4, 0xe8);

		public GtkXamarinFormsProjectConfigurationWidget()
		{
			// Build must run first, because every later step touches the widgets it creates.
			Build();

			// On macOS the platforms label sits slightly above the bottom alignment Build gives it
			// (0.8 instead of 1), and each info icon's spacer grows from 1 to 2 pixels, shifting
			// the icons down.
			if (MonoDevelop.Core.Platform.IsMac) {
				targetPlatformsLabel.Yalign = 0.8f;
				usePortableLibraryInfoIconPaddingLabel.HeightRequest = 2;
				useSharedLibraryInfoIconPaddingLabel.HeightRequest = 2;
			}

			// The preview is right- and bottom-aligned and packed to expand and fill, so it takes
			// the space the form column leaves.
			backgroundImage = Xwt.Drawing.Image.FromResource("preview-xamarinforms.png");
			backgroundImageView = new DeviceLargeBackgroundImageView();
			backgroundImageView.Xalign = 1.0f;
			backgroundImageView.Yalign = 1.0f;
			backgroundImageView.Image = backgroundImage;

			deviceLargeImageVBox.PackStart(backgroundImageView, true, true, 0);

			// Runs after Build so the info event boxes exist to receive their icons.
			AddInfoImagesAndTooltips();

			// The separators are 1-pixel drawing areas that draw nothing themselves, so the
			// background colour set here is the line the user sees.
			Gdk.Color separatorColor = new Gdk.Color(0xb0, 0xb2, 0xb5);
			targetPlatformsSeparator.ModifyBg(StateType.Normal, separatorColor);
			sharedCodeSeparator.ModifyBg(StateType.Normal, separatorColor);
			mapsSeparator.ModifyBg(StateType.Normal, separatorColor);

			leftBorderEventBox.ModifyBg(StateType.Normal, backgroundColor);
			configurationTopEventBox.ModifyBg(StateType.Normal, backgroundColor);
			configurationTableEventBox.ModifyBg(StateType.Normal, backgroundColor);
			configurationBottomEventBox.ModifyBg(StateType.Normal, backgroundColor);
			deviceLargeImageEventBox.ModifyBg(StateType.Normal, backgroundColor);

			// Handlers are attached only after Build, so the initial Active = true on the check
			// buttons never reaches wizardPage, which is still null at this point.
			appNameTextBox.TextInserted += AppNameTextInserted;
			appNameTextBox.Changed += AppNameTextBoxChanged;
			identifierTextBox.Changed += IdentifierTextBoxChanged;
			androidCheckButton.Toggled += AndroidCheckButtonToggled;
			iOSCheckButton.Toggled += IOSCheckButtonToggled;
			sharedProjectRadioButton.Toggled += SharedProjectRadioButtonToggled;
			portableClassLibraryRadioButton.Toggled += PortableClassLibraryRadioButtonToggled;

			// This allows the Create button to be activated from a control if a user
			// press the Enter key.
			appNameTextBox.ActivatesDefault = true;
			identifierTextBox.ActivatesDefault = true;
			// Pasted multi-line text is cut to its first line; AppNameTextInserted additionally
			// removes carriage returns from the app name.
			appNameTextBox.TruncateMultiline = true;
			identifierTextBox.TruncateMultiline = true;

			// Remove the maps section.
			configurationTable.Remove(mapsSeparator);
			// Removing the maps separator and box leaves table rows 8 and 9 empty. The maps check
			// button and its note lived inside useMapsVBox, so nothing in this class reads them
			// afterwards.
			mapsSeparator.Dispose();
			configurationTable.Remove(useMapsVBox);
			useMapsVBox.Dispose();
		}

		/// <summary>
		/// Puts an information icon with explanatory text into each of the three info boxes and
		/// keeps the returned tooltips for Dispose. The texts go through GettextCatalog for
		/// translation.
		/// </summary>
		void AddInfoImagesAndTooltips()
		{
			identifierTooltip = CreateTooltip(identifierInfoEventBox, GettextCatalog.GetString(
				"This uniquely identifies the app on the device. The identifier is typically of the form " +
				"'com.yourcompanyname.productname'.\r\n\r\n" +
				"For Android it will be the package name and will uniquely identify your app in the Google Play Store.\r\n\r\n" +
				"For iOS it will be the bundle identifier and will be used by Apple to identify your app."));
			portableLibraryTooltip = CreateTooltip(usePortableLibraryInfoEventBox, GettextCatalog.GetString(
				"A Portable Class Library targets specific profiles that support a known set of classes and features. " +
				"A good solution if you plan to share the resulting assembly with other developers."));
			sharedLibraryTooltip = CreateTooltip(useSharedLibraryInfoEventBox, GettextCatalog.GetString(
				"A Shared Library will use a single set of files and offers a quick and simple way in which to share code " +
				"within a solution and generally employs conditional compilation directives to specify code paths for " +
				"various platforms that will use it. A good solution for app developers writing code that is only intended " +
				"for sharing in their app (and not distributing to other developers)."));
		}

		/// <summary>
		/// Gives the box the panel colour, puts the standard information icon in it and wraps it in
		/// a tooltip with Information severity. ShowAll is needed because Build's ShowAll ran
		/// before this icon existed, so the icon would otherwise stay hidden. The caller owns the
		/// returned tooltip.
		/// </summary>
		EventBoxTooltip CreateTooltip(Gtk.EventBox eventBox, string tooltipText)
		{
			var image = ImageService.GetIcon("md-information");
			eventBox.ModifyBg(StateType.Normal, backgroundColor);
			eventBox.Add(new MonoDevelop.Components.ImageView(image));
			eventBox.ShowAll();

			return new EventBoxTooltip(eventBox) {
				ToolTip = tooltipText,
				Severity = TaskSeverity.Information
			};
		}

		/// <summary>
		/// Assigning the page immediately loads its values into the controls, so the value must not
		/// be null.
		/// </summary>
		public XamarinFormsProjectTemplateWizardPage WizardPage {
			get { return wizardPage; }
			set { 
				wizardPage = value;
				LoadWizardPageInfo();
			}
		}

		/// <summary>
		/// Copies the page's state into the controls. Each assignment can fire the matching change
		/// handler, which writes the value back to the page; for example, setting
		/// identifierTextBox.Text raises Changed, and IdentifierTextBoxChanged stores the same text
		/// as Identifier again. The app name entry is not filled here. Sensitive follows the page's
		/// enabled flags, so a platform can be shown checked yet locked.
		/// </summary>
		void LoadWizardPageInfo()
		{
			backgroundImageView.WizardPage = wizardPage;

			identifierTextBox.Text = wizardPage.Identifier;

			iOSCheckButton.Active = wizardPage.IsIOSTargetPlatformChecked;
			iOSCheckButton.Sensitive = wizardPage.IsIOSTargetPlatformEnabled;
			androidCheckButton.Active = wizardPage.IsAndroidTargetPlatformChecked;
			androidCheckButton.Sensitive = wizardPage.IsAndroidTargetPlatformEnabled;

			// Both radio buttons share one group, so activating one deactivates the other, and
			// each toggle fires its own handler.
			sharedProjectRadioButton.Active = wizardPage.IsSharedProjectSelected;
			portableClassLibraryRadioButton.Active = wizardPage.IsPortableClassLibrarySelected;
		}

		/// <summary>
		/// When the inserted text contains a carriage return, the entry's whole text is rewritten
		/// with every '\r' removed. Assigning Text raises Changed, which forwards the result to the
		/// page through AppNameTextBoxChanged.
		/// </summary>
		void AppNameTextInserted(object o, TextInsertedArgs args)
		{
			if (args.Text.IndexOf('\r') >= 0) {
				var entry = (Gtk.Entry)o;
				entry.Text = entry.Text.Replace("\r", string.Empty);
			}
		}

		/// <summary>
		/// Pushes the new name to the page, then reads back the page's Identifier, so the
		/// identifier entry follows whatever the page derives from the name. That assignment in
		/// turn fires IdentifierTextBoxChanged and stores the value again. The preview is repainted
		/// because its label comes from the page.
		/// </summary>
		void AppNameTextBoxChanged(object sender, EventArgs e)
		{
			wizardPage.AppName = appNameTextBox.Text;
			identifierTextBox.Text = wizardPage.Identifier;

			// Before realization the widget has no window to draw into, so the repaint request is
			// skipped; the first expose draws the current label anyway.
			if (IsRealized) {
				backgroundImageView.QueueDraw();
			}
		}

		/// <summary>
		/// Focus given to the panel is passed on to the app name entry so the user can type at
		/// once; base is not called.
		/// </summary>
		protected override void OnFocusGrabbed ()
		{
			appNameTextBox.GrabFocus ();
		}

		/// <summary>
		/// This handler and the four below each copy one control's value into one page property,
		/// with no checks here.
		/// </summary>
		void IdentifierTextBoxChanged(object sender, EventArgs e)
		{
			wizardPage.Identifier = identifierTextBox.Text;
		}

		void AndroidCheckButtonToggled(object sender, EventArgs e)
		{
			wizardPage.IsAndroidTargetPlatformChecked = androidCheckButton.Active;
		}

		void IOSCheckButtonToggled(object sender, EventArgs e)
		{
			wizardPage.IsIOSTargetPlatformChecked = iOSCheckButton.Active;
		}

		/// <summary>
		/// Fires both for the button being activated and for the one being deactivated, so the page
		/// receives one true and one false value per switch.
		/// </summary>
		void SharedProjectRadioButtonToggled(object sender, EventArgs e)
		{
			wizardPage.IsSharedProjectSelected = sharedProjectRadioButton.Active;
		}

		void PortableClassLibraryRadioButtonToggled(object sender, EventArgs e)
		{
			wizardPage.IsPortableClassLibrarySelected = portableClassLibraryRadioButton.Active;
		}

		/// <summary>
		/// Image view that, after drawing its image, lays the page's app icon label over it in
		/// white.
		/// </summary>
		class DeviceLargeBackgroundImageView : MonoDevelop.Components.ImageView
		{
			public XamarinFormsProjectTemplateWizardPage WizardPage { get; set; }

			/// <summary>
			/// The base class draws the image first so the text lands on top. Text is drawn only
			/// when there is both an image and a page to read the label from. The base result is
			/// returned unchanged.
			/// </summary>
			protected override bool OnExposeEvent(EventExpose evnt)
			{
				bool result = base.OnExposeEvent(evnt);

				if (Image != null) {
					if (WizardPage != null) {
						DrawText();
					}
				}

				return result;
			}

			/// <summary>
			/// Lays out the label centred in a box 90 pixels wide, ending in an ellipsis if it is
			/// longer; Pango widths are in Pango units, hence the multiplication by PangoScale. The
			/// vertical position adds half the spare height to a fixed offset: an allocation 500
			/// high with a 400-high image gives difference 100, yOffset 50 and y = Allocation.Y +
			/// 289. The x position is a fixed 145 pixels from the allocation's left edge.
			/// </summary>
			void DrawText()
			{
				using (var layout = new Pango.Layout(PangoContext)) {
					int difference = Allocation.Height - (int)Image.Height;
					int yOffset = difference / 2;

					layout.Alignment = Pango.Alignment.Center;
					layout.Ellipsize = Pango.EllipsizeMode.End;
					layout.Width = (int)(90 * Pango.Scale.PangoScale);
					layout.SetMarkup("<span foreground='#FFFFFF' size='larger'>" + WizardPage.GetAppIconLabel() + "</span>");

					int xPosition = Allocation.X + 145;
					int yPosition = (Allocation.Y + 239) + yOffset;
					GdkWindow.DrawLayout(Style.TextGC(StateType.Normal), xPosition, yPosition, layout);
				}
			}
		}

		/// <summary>
		/// Releases the preview image and the three tooltips before the base widget is disposed.
		/// </summary>
		public override void Dispose()
		{
			Dispose(backgroundImage);
			Dispose(identifierTooltip);
			Dispose(portableLibraryTooltip);
			Dispose(sharedLibraryTooltip);
			base.Dispose();
		}

		/// <summary>
		/// Dispose helper that skips null values.
		/// </summary>
		void Dispose(IDisposable disposable)
		{
			if (disposable != null) {
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Creates the whole widget tree in code. Its left column is a 30-pixel border, its middle
		/// a 440-pixel VBox holding a top spacer, the form table and a bottom spacer, and its right
		/// the preview column. It is called from the constructor before any other setup.
		/// </summary>
		protected virtual void Build()
		{
			Stetic.Gui.Initialize(this);
			Stetic.BinContainer.Attach(this);
			Name = "XamarinStudio.Forms.GtkXamarinFormsProjectConfigurationWidget";

			mainHBox = new Gtk.HBox();
			mainHBox.Name = "mainHBox";

			leftBorderEventBox = new Gtk.EventBox();
			leftBorderEventBox.WidthRequest = 30;
			leftBorderEventBox.Name = "leftBorderEventBox";
			mainHBox.Add(leftBorderEventBox);
			var leftBorderChild = (Gtk.Box.BoxChild)mainHBox[leftBorderEventBox];
			leftBorderChild.Position = 0;
			leftBorderChild.Expand = false;

			configurationVBox = new Gtk.VBox();
			configurationVBox.WidthRequest = 440;
			configurationVBox.Name = "configurationVBox";

			configurationTopEventBox = new Gtk.EventBox();
			configurationTopEventBox.Name = "configurationTopEventBox";
			configurationVBox.Add(configurationTopEventBox);
			var configurationTopChild = (Gtk.Box.BoxChild)configurationVBox[configurationTopEventBox];
			configurationTopChild.Position = 0;

			configurationTableEventBox = new Gtk.EventBox();
			configurationTableEventBox.Name = "configurationTableEventBox";

			// Ten rows by three columns: column 0 holds the right-aligned labels, column 1 the
			// inputs and column 2 the info icon. Rows run app name (0), identifier (1), separator
			// (2), target platforms (3-4), separator (5), shared code (6-7), maps separator (8)
			// and maps option (9). Children that set no TopAttach or LeftAttach stay at row 0 or
			// column 0, where Add attaches them.
			configurationTable = new Gtk.Table(10, 3, false);
			configurationTable.Name = "configurationTable";
			configurationTable.RowSpacing = 7;
			configurationTable.ColumnSpacing = 6;

			appNameLabel = new Gtk.Label();
			appNameLabel.Name = "appNameLabel";
			appNameLabel.Xpad = 5;
			appNameLabel.Xalign = 1f;
			appNameLabel.LabelProp = Mono.Unix.Catalog.GetString("App Name:");
			appNameLabel.Justify = Gtk.Justification.Right;
			configurationTable.Add(appNameLabel);
			var appNameLabelChild = (Gtk.Table.TableChild)configurationTable[appNameLabel];
			appNameLabelChild.XOptions = Gtk.AttachOptions.Fill;
			appNameLabelChild.YOptions = Gtk.AttachOptions.Fill;

			appNameTextBox = new Gtk.Entry();
			appNameTextBox.CanFocus = true;
			appNameTextBox.Name = "appNameTextBox";
			appNameTextBox.IsEditable = true;
			appNameTextBox.InvisibleChar = '●';
			configurationTable.Add(appNameTextBox);
			var appNameTextBoxChild = (Gtk.Table.TableChild)configurationTable[appNameTextBox];
			appNameTextBoxChild.LeftAttach = 1;
			appNameTextBoxChild.RightAttach = 2;
			appNameTextBoxChild.YOptions = Gtk.AttachOptions.Fill;

			identifierInfoEventBox = new Gtk.EventBox();
			identifierInfoEventBox.WidthRequest = 16;
			identifierInfoEventBox.HeightRequest = 16;
			identifierInfoEventBox.Name = "identifierInfoEventBox";
			identifierInfoEventBox.VisibleWindow = false;
			configurationTable.Add(identifierInfoEventBox);
			var identifierInfoChild = (Gtk.Table.TableChild)configurationTable[identifierInfoEventBox];
			identifierInfoChild.TopAttach = 1;
			identifierInfoChild.BottomAttach = 2;
			identifierInfoChild.LeftAttach = 2;
			identifierInfoChild.RightAttach = 3;
			// Shrink only, so the icon cell does not stretch beyond the 16 by 16 box.
			identifierInfoChild.XOptions = Gtk.AttachOptions.Shrink;
			identifierInfoChild.YOptions = Gtk.AttachOptions.Shrink;

			identifierLabel = new Gtk.Label();
			identifierLabel.Name = "identifierLabel";
			identifierLabel.Xpad = 5;
			identifierLabel.Xalign = 1f;
			identifierLabel.LabelProp = Mono.Unix.Catalog.GetString("Identifier:");
			identifierLabel.Justify = Gtk.Justification.Right;
			configurationTable.Add(identifierLabel);
			var identifierLabelChild = (Gtk.Table.TableChild)configurationTable[identifierLabel];
			identifierLabelChild.TopAttach = 1;
			identifierLabelChild.BottomAttach = 2;
			identifierLabelChild.XOptions = Gtk.AttachOptions.Fill;
			identifierLabelChild.YOptions = Gtk.AttachOptions.Fill;

			identifierTextBox = new Gtk.Entry();
			identifierTextBox.CanFocus = true;
			identifierTextBox.Name = "identifierTextBox";
			identifierTextBox.IsEditable = true;
			identifierTextBox.InvisibleChar = '●';
			configurationTable.Add(identifierTextBox);
			var identifierTextBoxChild = (Gtk.Table.TableChild)configurationTable[identifierTextBox];
			identifierTextBoxChild.TopAttach = 1;
			identifierTextBoxChild.BottomAttach = 2;
			identifierTextBoxChild.LeftAttach = 1;
			identifierTextBoxChild.RightAttach = 2;
			identifierTextBoxChild.XOptions = Gtk.AttachOptions.Fill;
			identifierTextBoxChild.YOptions = Gtk.AttachOptions.Fill;

			mapsSeparator = new Gtk.DrawingArea();
			mapsSeparator.HeightRequest = 1;
			mapsSeparator.Name = "mapsSeparator";
			configurationTable.Add(mapsSeparator);
			var mapsSeparatorChild = (Gtk.Table.TableChild)configurationTable[mapsSeparator];
			mapsSeparatorChild.TopAttach = 8;
			mapsSeparatorChild.BottomAttach = 9;
			mapsSeparatorChild.RightAttach = 3;
			mapsSeparatorChild.YPadding = 10;
			mapsSeparatorChild.XOptions = Gtk.AttachOptions.Fill;
			// YOptions 0 means neither expand nor fill, so the separator keeps its 1-pixel height,
			// with 10 pixels of padding above and below; RightAttach 3 spans all three columns.
			mapsSeparatorChild.YOptions = 0;

			paddingLabel = new Gtk.Label();
			// Empty label whose 132-pixel width request sets the minimum width of the label
			// column.
			paddingLabel.WidthRequest = 132;
			paddingLabel.Name = "paddingLabel";
			paddingLabel.Justify = Gtk.Justification.Right;
			configurationTable.Add(paddingLabel);
			var paddingLabelChild = (Gtk.Table.TableChild)configurationTable[paddingLabel];
			paddingLabelChild.TopAttach = 4;
			paddingLabelChild.BottomAttach = 5;
			paddingLabelChild.XOptions = Gtk.AttachOptions.Fill;
			paddingLabelChild.YOptions = Gtk.AttachOptions.Fill;

			sharedCodeLabel = new Gtk.Label();
			sharedCodeLabel.Name = "sharedCodeLabel";
			sharedCodeLabel.Xpad = 5;
			sharedCodeLabel.Xalign = 1f;
			sharedCodeLabel.Yalign = 0.4f;
			sharedCodeLabel.LabelProp = Mono.Unix.Catalog.GetString("Shared Code:");
			sharedCodeLabel.Justify = Gtk.Justification.Right;
			configurationTable.Add(sharedCodeLabel);
			var sharedCodeLabelChild = (Gtk.Table.TableChild)configurationTable[sharedCodeLabel];
			sharedCodeLabelChild.TopAttach = 6;
			sharedCodeLabelChild.BottomAttach = 7;
			sharedCodeLabelChild.XOptions = Gtk.AttachOptions.Fill;
			sharedCodeLabelChild.YOptions = Gtk.AttachOptions.Fill;

			sharedCodeSeparator = new Gtk.DrawingArea();
			sharedCodeSeparator.HeightRequest = 1;
			sharedCodeSeparator.Name = "sharedCodeSeparator";
			configurationTable.Add(sharedCodeSeparator);
			var sharedCodeSeparatorChild = (Gtk.Table.TableChild)configurationTable[sharedCodeSeparator];
			sharedCodeSeparatorChild.TopAttach = 5;
			sharedCodeSeparatorChild.BottomAttach = 6;
			sharedCodeSeparatorChild.RightAttach = 3;
			sharedCodeSeparatorChild.YPadding = 10;
			sharedCodeSeparatorChild.XOptions = Gtk.AttachOptions.Fill;
			sharedCodeSeparatorChild.YOptions = 0;

			sharedCodeVBox = new Gtk.VBox();
			sharedCodeVBox.Name = "sharedCodeVBox";

			usePortableClassLibraryHBox = new Gtk.HBox();
			usePortableClassLibraryHBox.Name = "usePortableClassLibraryHBox";

			portableClassLibraryRadioButton = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("Use Portable Class Library"));
			portableClassLibraryRadioButton.CanFocus = true;
			portableClassLibraryRadioButton.Name = "portableClassLibraryRadioButton";
			portableClassLibraryRadioButton.DrawIndicator = true;
			portableClassLibraryRadioButton.UseUnderline = true;
			// An empty list starts a new radio group; the shared library button joins it below,
			// which makes the two options exclusive.
			portableClassLibraryRadioButton.Group = new GLib.SList(IntPtr.Zero);
			usePortableClassLibraryHBox.Add(portableClassLibraryRadioButton);
			var portableRadioChild = (Gtk.Box.BoxChild)usePortableClassLibraryHBox[portableClassLibraryRadioButton];
			portableRadioChild.Position = 0;

			usePortableLibraryInfoVBox = new Gtk.VBox();
			usePortableLibraryInfoVBox.Name = "usePortableLibraryInfoVBox";

			// A 1-pixel spacer above the 16 by 16 info box shifts the icon down; the constructor
			// raises it to 2 on macOS.
			usePortableLibraryInfoIconPaddingLabel = new Gtk.Label();
			usePortableLibraryInfoIconPaddingLabel.HeightRequest = 1;
			usePortableLibraryInfoIconPaddingLabel.Name = "usePortableLibraryInfoIconPaddingLabel";
			usePortableLibraryInfoVBox.Add(usePortableLibraryInfoIconPaddingLabel);
			var portablePaddingChild = (Gtk.Box.BoxChild)usePortableLibraryInfoVBox[usePortableLibraryInfoIconPaddingLabel];
			portablePaddingChild.Position = 0;
			portablePaddingChild.Expand = false;
			portablePaddingChild.Fill = false;

			usePortableLibraryInfoEventBox = new Gtk.EventBox();
			usePortableLibraryInfoEventBox.WidthRequest = 16;
			usePortableLibraryInfoEventBox.HeightRequest = 16;
			usePortableLibraryInfoEventBox.Name = "usePortableLibraryInfoEventBox";
			usePortableLibraryInfoEventBox.VisibleWindow = false;
			usePortableLibraryInfoVBox.Add(usePortableLibraryInfoEventBox);
			var portableInfoEventBoxChild = (Gtk.Box.BoxChild)usePortableLibraryInfoVBox[usePortableLibraryInfoEventBox];
			portableInfoEventBoxChild.Position = 1;

			usePortableClassLibraryHBox.Add(usePortableLibraryInfoVBox);
			var portableInfoVBoxChild = (Gtk.Box.BoxChild)usePortableClassLibraryHBox[usePortableLibraryInfoVBox];
			portableInfoVBoxChild.Position = 1;
			portableInfoVBoxChild.Expand = false;

			sharedCodeVBox.Add(usePortableClassLibraryHBox);
			var portableHBoxChild = (Gtk.Box.BoxChild)sharedCodeVBox[usePortableClassLibraryHBox];
			portableHBoxChild.Position = 0;
			portableHBoxChild.Expand = false;
			portableHBoxChild.Fill = false;
			portableHBoxChild.Padding = 1;

			useSharedLibraryHBox = new Gtk.HBox();
			useSharedLibraryHBox.Name = "useSharedLibraryHBox";

			sharedProjectRadioButton = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("Use Shared Library"));
			sharedProjectRadioButton.CanFocus = true;
			sharedProjectRadioButton.Name = "sharedProjectRadioButton";
			sharedProjectRadioButton.DrawIndicator = true;
			sharedProjectRadioButton.UseUnderline = true;
			// Joining the portable button's group ties the two choices together.
			sharedProjectRadioButton.Group = portableClassLibraryRadioButton.Group;
			useSharedLibraryHBox.Add(sharedProjectRadioButton);
			var sharedRadioChild = (Gtk.Box.BoxChild)useSharedLibraryHBox[sharedProjectRadioButton];
			sharedRadioChild.Position = 0;

			useSharedLibraryInfoVBox = new Gtk.VBox();
			useSharedLibraryInfoVBox.Name = "useSharedLibraryInfoVBox";

			useSharedLibraryInfoIconPaddingLabel = new Gtk.Label();
			useSharedLibraryInfoIconPaddingLabel.HeightRequest = 1;
			useSharedLibraryInfoIconPaddingLabel.Name = "useSharedLibraryInfoIconPaddingLabel";
			useSharedLibraryInfoVBox.Add(useSharedLibraryInfoIconPaddingLabel);
			var sharedPaddingChild = (Gtk.Box.BoxChild)useSharedLibraryInfoVBox[useSharedLibraryInfoIconPaddingLabel];
			sharedPaddingChild.Position = 0;
			sharedPaddingChild.Expand = false;
			sharedPaddingChild.Fill = false;

			useSharedLibraryInfoEventBox = new Gtk.EventBox();
			useSharedLibraryInfoEventBox.WidthRequest = 16;
			useSharedLibraryInfoEventBox.HeightRequest = 16;
			useSharedLibraryInfoEventBox.Name = "useSharedLibraryInfoEventBox";
			useSharedLibraryInfoEventBox.VisibleWindow = false;
			useSharedLibraryInfoVBox.Add(useSharedLibraryInfoEventBox);
			var sharedInfoEventBoxChild = (Gtk.Box.BoxChild)useSharedLibraryInfoVBox[useSharedLibraryInfoEventBox];
			sharedInfoEventBoxChild.Position = 1;

			useSharedLibraryHBox.Add(useSharedLibraryInfoVBox);
			var sharedInfoVBoxChild = (Gtk.Box.BoxChild)useSharedLibraryHBox[useSharedLibraryInfoVBox];
			sharedInfoVBoxChild.Position = 1;
			sharedInfoVBoxChild.Expand = false;

			sharedCodeVBox.Add(useSharedLibraryHBox);
			var sharedHBoxChild = (Gtk.Box.BoxChild)sharedCodeVBox[useSharedLibraryHBox];
			sharedHBoxChild.Position = 1;
			sharedHBoxChild.Expand = false;
			sharedHBoxChild.Fill = false;
			sharedHBoxChild.Padding = 1;

			configurationTable.Add(sharedCodeVBox);
			var sharedCodeVBoxChild = (Gtk.Table.TableChild)configurationTable[sharedCodeVBox];
			sharedCodeVBoxChild.TopAttach = 6;
			// Spans rows 6-7 and columns 1-2, because each option carries its own info icon inside
			// its HBox rather than in column 2.
			sharedCodeVBoxChild.BottomAttach = 8;
			sharedCodeVBoxChild.LeftAttach = 1;
			sharedCodeVBoxChild.RightAttach = 3;
			sharedCodeVBoxChild.XOptions = Gtk.AttachOptions.Fill;
			sharedCodeVBoxChild.YOptions = 0;

			targetPlatformsLabel = new Gtk.Label();
			targetPlatformsLabel.Name = "targetPlatformsLabel";
			targetPlatformsLabel.Xpad = 5;
			targetPlatformsLabel.Xalign = 1f;
			targetPlatformsLabel.Yalign = 1f;
			targetPlatformsLabel.LabelProp = Mono.Unix.Catalog.GetString("Target Platforms:");
			targetPlatformsLabel.Justify = Gtk.Justification.Right;
			configurationTable.Add(targetPlatformsLabel);
			var targetPlatformsLabelChild = (Gtk.Table.TableChild)configurationTable[targetPlatformsLabel];
			targetPlatformsLabelChild.TopAttach = 3;
			targetPlatformsLabelChild.BottomAttach = 4;
			targetPlatformsLabelChild.XOptions = Gtk.AttachOptions.Fill;
			targetPlatformsLabelChild.YOptions = Gtk.AttachOptions.Fill;

			targetPlatformsSeparator = new Gtk.DrawingArea();
			targetPlatformsSeparator.HeightRequest = 1;
			targetPlatformsSeparator.Name = "targetPlatformsSeparator";
			configurationTable.Add(targetPlatformsSeparator);
			var targetPlatformsSeparatorChild = (Gtk.Table.TableChild)configurationTable[targetPlatformsSeparator];
			targetPlatformsSeparatorChild.TopAttach = 2;
			targetPlatformsSeparatorChild.BottomAttach = 3;
			targetPlatformsSeparatorChild.RightAttach = 3;
			targetPlatformsSeparatorChild.YPadding = 10;
			targetPlatformsSeparatorChild.XOptions = Gtk.AttachOptions.Fill;
			targetPlatformsSeparatorChild.YOptions = 0;

			targetPlatformsVBox = new Gtk.VBox();
			targetPlatformsVBox.Name = "targetPlatformsVBox";

			iOSCheckButton = new Gtk.CheckButton();
			iOSCheckButton.CanFocus = true;
			iOSCheckButton.Name = "iOSCheckButton";
			iOSCheckButton.Label = Mono.Unix.Catalog.GetString("iOS");
			// Both platforms start checked; LoadWizardPageInfo later overwrites this with the
			// page's values.
			iOSCheckButton.Active = true;
			iOSCheckButton.DrawIndicator = true;
			iOSCheckButton.UseUnderline = true;
			targetPlatformsVBox.Add(iOSCheckButton);
			var iOSCheckButtonChild = (Gtk.Box.BoxChild)targetPlatformsVBox[iOSCheckButton];
			iOSCheckButtonChild.Position = 0;
			iOSCheckButtonChild.Expand = false;
			iOSCheckButtonChild.Fill = false;
			iOSCheckButtonChild.Padding = 1;

			androidCheckButton = new Gtk.CheckButton();
			androidCheckButton.CanFocus = true;
			androidCheckButton.Name = "androidCheckButton";
			androidCheckButton.Label = Mono.Unix.Catalog.GetString("Android");
			androidCheckButton.Active = true;
			androidCheckButton.DrawIndicator = true;
			androidCheckButton.UseUnderline = true;
			targetPlatformsVBox.Add(androidCheckButton);
			var androidCheckButtonChild = (Gtk.Box.BoxChild)targetPlatformsVBox[androidCheckButton];
			androidCheckButtonChild.Position = 1;
			androidCheckButtonChild.Expand = false;
			androidCheckButtonChild.Fill = false;
			androidCheckButtonChild.Padding = 1;

			configurationTable.Add(targetPlatformsVBox);
			var targetPlatformsVBoxChild = (Gtk.Table.TableChild)configurationTable[targetPlatformsVBox];
			targetPlatformsVBoxChild.TopAttach = 3;
			// The platform box spans rows 3 and 4 so its two stacked check buttons fit beside the
			// label in row 3.
			targetPlatformsVBoxChild.BottomAttach = 5;
			targetPlatformsVBoxChild.LeftAttach = 1;
			targetPlatformsVBoxChild.RightAttach = 2;
			targetPlatformsVBoxChild.XOptions = Gtk.AttachOptions.Fill;
			targetPlatformsVBoxChild.YOptions = Gtk.AttachOptions.Fill;

			// The maps section is still built here, but the constructor removes it again.
			useMapsVBox = new Gtk.VBox();
			useMapsVBox.Name = "useMapsVBox";
			useMapsVBox.Spacing = 6;

			useMapsCheckButton = new Gtk.CheckButton();
			useMapsCheckButton.CanFocus = true;
			useMapsCheckButton.Name = "useMapsCheckButton";
			useMapsCheckButton.Label = Mono.Unix.Catalog.GetString("This app uses maps.");
			useMapsCheckButton.Active = true;
			useMapsCheckButton.DrawIndicator = true;
			useMapsCheckButton.UseUnderline = true;
			useMapsVBox.Add(useMapsCheckButton);
			var useMapsCheckButtonChild = (Gtk.Box.BoxChild)useMapsVBox[useMapsCheckButton];
			useMapsCheckButtonChild.Position = 0;
			useMapsCheckButtonChild.Expand = false;
			useMapsCheckButtonChild.Fill = false;

			mapsIncreasesBuildTimesLabel = new Gtk.Label();
			mapsIncreasesBuildTimesLabel.Name = "mapsIncreasesBuildTimesLabel";
			mapsIncreasesBuildTimesLabel.Xalign = 0f;
			mapsIncreasesBuildTimesLabel.LabelProp = Mono.Unix.Catalog.GetString("<span foreground='#6A6A6A'>Adding maps increases build times for Android.</span>");
			mapsIncreasesBuildTimesLabel.UseMarkup = true;
			useMapsVBox.Add(mapsIncreasesBuildTimesLabel);
			var mapsBuildTimesLabelChild = (Gtk.Box.BoxChild)useMapsVBox[mapsIncreasesBuildTimesLabel];
			mapsBuildTimesLabelChild.Position = 1;
			mapsBuildTimesLabelChild.Expand = false;
			mapsBuildTimesLabelChild.Fill = false;

			configurationTable.Add(useMapsVBox);
			var useMapsVBoxChild = (Gtk.Table.TableChild)configurationTable[useMapsVBox];
			useMapsVBoxChild.TopAttach = 9;
			useMapsVBoxChild.BottomAttach = 10;
			useMapsVBoxChild.LeftAttach = 1;
			useMapsVBoxChild.RightAttach = 2;
			useMapsVBoxChild.XOptions = Gtk.AttachOptions.Fill;
			useMapsVBoxChild.YOptions = Gtk.AttachOptions.Fill;

			configurationTableEventBox.Add(configurationTable);
			configurationVBox.Add(configurationTableEventBox);
			var configurationTableChild = (Gtk.Box.BoxChild)configurationVBox[configurationTableEventBox];
			configurationTableChild.Position = 1;
			// With Expand and Fill off, the table keeps its natural height; the top and bottom
			// spacers expand by default and share the extra vertical space, which centres the
			// form.
			configurationTableChild.Expand = false;
			configurationTableChild.Fill = false;

			configurationBottomEventBox = new Gtk.EventBox();
			configurationBottomEventBox.Name = "configurationBottomEventBox";
			configurationVBox.Add(configurationBottomEventBox);
			var configurationBottomChild = (Gtk.Box.BoxChild)configurationVBox[configurationBottomEventBox];
			configurationBottomChild.Position = 2;

			mainHBox.Add(configurationVBox);
			var configurationVBoxChild = (Gtk.Box.BoxChild)mainHBox[configurationVBox];
			configurationVBoxChild.Position = 1;
			// The form column keeps its requested width, while the preview column, added with
			// default packing, takes the remaining horizontal space.
			configurationVBoxChild.Expand = false;
			configurationVBoxChild.Fill = false;

			deviceLargeImageEventBox = new Gtk.EventBox();
			deviceLargeImageEventBox.Name = "deviceLargeImageEventBox";

			deviceLargeImageVBox = new Gtk.VBox();
			deviceLargeImageVBox.Name = "deviceLargeImageVBox";
			deviceLargeImageEventBox.Add(deviceLargeImageVBox);

			mainHBox.Add(deviceLargeImageEventBox);
			var deviceLargeImageChild = (Gtk.Box.BoxChild)mainHBox[deviceLargeImageEventBox];
			deviceLargeImageChild.Position = 2;

			// The children are shown, but the widget itself is hidden, so it only appears when its
			// container shows it.
			Add(mainHBox);
			if (Child != null) {
				Child.ShowAll();
			}
			Hide();
		}
	}
}
