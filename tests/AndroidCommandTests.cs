/*
 * Tests the Android device-target, AVD manager and purchase command handlers by creating each one
 * by its class name and calling its update and run methods directly. xUnit builds a new instance
 * for each test. The constructor starts the Gtk host, creates an app and puts the SDK in place,
 * then registers two devices. Tests then change the selected project, the SDK, the player or the
 * entitlements through the shared setup, and check what each handler shows or does. Dialog answers
 * are queued through GtkHost before a run, and console output is captured to see what a handler
 * starts.
 */
using System;
using System.IO;
using System.Linq;
using MonoDevelop.Components.Commands;
using MonoDevelop.Ide;
using MonoDevelop.MonoDroid;
using MonoDevelop.Projects;
using Xamarin.Components.Ide.Activation;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The device and purchase commands, run as the IDE's command system runs them.
	/// </summary>
	public class AndroidCommandTests : IDisposable
	{
		readonly AndroidSetup setup = new AndroidSetup ();
		readonly MonoDroidProject app;

		public AndroidCommandTests ()
		{
			GtkHost.Start ();
			app = setup.CreateApp ();
			setup.InstallSdk ();
			// Two devices, separated by ';'. The first is written as serial=name and the second as
			// a bare serial; the listing test expects exactly these two, in this order.
			setup.Devices ("emulator-5554=Nexus_5 (API 21);0123456789ABCDEF");
		}

		public void Dispose ()
		{
			setup.Dispose ();
		}

		static CommandHandler Handler (string name)
		{
			return AndroidSetup.CreateHandler<CommandHandler> (name);
		}

		/// <summary>
		/// Captures what the action writes to Console.Out. The original writer is restored even if
		/// the action throws, so later tests still print normally.
		/// </summary>
		static string Output (Action action)
		{
			var writer = new StringWriter ();
			var original = Console.Out;
			Console.SetOut (writer);
			try {
				action ();
			} finally {
				Console.SetOut (original);
			}
			return writer.ToString ();
		}

		[Fact]
		public void SelectDeviceTargetListsTheDevicesAndSetsTheChosenOne ()
		{
			// Select makes app the selected project and returns the configuration that device
			// targets are stored under.
			var debug = setup.Select (app);
			app.SetDeviceTarget (debug, "0123456789ABCDEF");
			var handler = Handler ("SelectDeviceTargetHandler");

			var entries = handler.UpdateArrayCommand ().ToList ();
			// The named device shows its name with the underscore doubled, followed by its serial
			// in parentheses. The unnamed device shows only its serial. Only the device already
			// set as target is checked.
			Assert.Equal (new [] { "Nexus__5 (API 21) (emulator-5554)", "0123456789ABCDEF" }, entries.Select (e => e.Text));
			Assert.Equal (new [] { false, true }, entries.Select (e => e.Checked));

			// Running with the first entry's data item switches the target to the emulator's
			// serial.
			handler.RunCommand (entries [0].DataItem);
			Assert.Equal ("emulator-5554", app.GetDeviceTarget (debug));
		}

		[Fact]
		public void NoDevicesAreListedWithoutAnAndroidProjectOrTheSdk ()
		{
			var handler = Handler ("SelectDeviceTargetHandler");
			// A plain DotNetProject gets no device list even with the SDK present.
			IdeApp.ProjectOperations.CurrentSelectedProject = new DotNetProject ();
			Assert.Empty (handler.UpdateArrayCommand ());

			setup.Select (app);
			// With app selected but the SDK gone, the list is still empty and both handlers hide.
			setup.InstallSdk (false);
			Assert.Empty (handler.UpdateArrayCommand ());
			Assert.False (Handler ("ManageDevicesHandler").UpdateCommand ().Visible);
			Assert.False (Handler ("DefaultOpenAvdManagerHandler").UpdateCommand ().Visible);
		}

		[Fact]
		public void ManageDevicesSetsTheDeviceChosenInTheDialog ()
		{
			var debug = setup.Select (app);
			var handler = Handler ("ManageDevicesHandler");
			Assert.True (handler.UpdateCommand ().Visible);

			// The answer is queued before RunCommand, and index 1 picks the second device. Pending
			// events are run before the target is checked.
			GtkHost.AnswerDialog ("DeviceChooserDialog", 1);
			handler.RunCommand ();
			GtkHost.RunPendingEvents ();

			Assert.Equal ("0123456789ABCDEF", app.GetDeviceTarget (debug));
		}

		[Fact]
		public void ManageDevicesInTheTargetMenuNeedsAnAndroidApplicationAndPrefersThePlayer ()
		{
			var handler = Handler ("ManageDevicesInTargetMenuHandler");
			Assert.False (handler.UpdateCommand ().Visible);
			// The handler stays hidden with nothing selected and for a second project made from
			// bare C# options. It shows only for the app from CreateApp.
			var library = (MonoDroidProject)AndroidSetup.Create (new MonoDroidProjectBinding (), setup.Folder, "Library", "<Options language=\"C#\" />");
			setup.Select (library);
			Assert.False (handler.UpdateCommand ().Visible);

			var debug = setup.Select (app);
			Assert.True (handler.UpdateCommand ().Visible);
			// With the player installed, running prints the player's manager and leaves the target
			// unset. Without the player, it falls back to the device chooser.
			setup.InstallPlayer ();
			Assert.Contains ("player/manager", Output (() => handler.RunCommand ()));
			Assert.Null (app.GetDeviceTarget (debug));

			setup.InstallPlayer (false);
			GtkHost.AnswerDialog ("DeviceChooserDialog", 0);
			handler.RunCommand ();
			GtkHost.RunPendingEvents ();
			Assert.Equal ("emulator-5554", app.GetDeviceTarget (debug));
		}

		[Fact]
		public void ChangeDeviceTargetNeedsAConfigurationAndTheSdk ()
		{
			// With no active configuration, the command is visible but disabled.
			setup.Select (app, activeConfiguration: false);
			var handler = Handler ("ChangeDeviceTargetHandler");
			var info = handler.UpdateCommand ();
			Assert.True (info.Visible);
			Assert.False (info.Enabled);

			var debug = setup.Select (app);
			Assert.True (handler.UpdateCommand ().Enabled);
			setup.InstallSdk (false);
			// Without the SDK, running leaves the device target unset.
			handler.RunCommand ();
			Assert.Null (app.GetDeviceTarget (debug));

			setup.InstallSdk ();
			GtkHost.AnswerDialog ("DeviceChooserDialog", 1);
			handler.RunCommand ();
			Assert.Equal ("0123456789ABCDEF", app.GetDeviceTarget (debug));
		}

		[Fact]
		public void OpenAvdManagerStartsTheSdkProgramOnceTheSdkIsThere ()
		{
			var handler = Handler ("DefaultOpenAvdManagerHandler");
			// The printed command runs the SDK's tools/android program with the avd argument.
			// After the SDK is removed, nothing is started.
			Assert.Contains (Path.Combine ("sdk", "tools", "android") + " avd", Output (() => handler.RunCommand ()));

			setup.InstallSdk (false);
			Assert.DoesNotContain ("Starting", Output (() => handler.RunCommand ()));
		}

		[Fact]
		public void PurchaseIsOfferedInATrialAndTheStoreAnswersUnpaid ()
		{
			var handler = Handler ("PurchaseHandler");
			var info = handler.UpdateCommand ();
			Assert.True (info.Visible && info.Enabled);

			// Counted before the run, so the check proves exactly one new request, for MonoDroid.
			int requests = ActivationService.PurchaseRequests.Count;
			handler.RunCommand ();
			Assert.Equal (XamarinProduct.MonoDroid, ActivationService.PurchaseRequests.Last ());
			Assert.Equal (requests + 1, ActivationService.PurchaseRequests.Count);
			Assert.True (ActivationService.MonoDroidEntitlements.IsTrial);
			Assert.False (ActivationService.MonoDroidEntitlements.SupportsBusinessFeatures);

			// Once SetForTest changes the entitlements, the command is neither visible nor
			// enabled.
			ActivationService.SetForTest (false, true, "Business");
			info = handler.UpdateCommand ();
			Assert.False (info.Visible || info.Enabled);
		}
	}
}
