/*
 * Tests for Android application and binding projects and for the Android build extension, each run
 * in a throwaway environment from AndroidSetup that is disposed when the test ends. Binding
 * projects are created with an options string that names F#, so the tests can tell their language
 * from the app's C#. Build-action tests give paths relative to the project's base directory and
 * check the default action the project picks for each folder and extension. Build tests call
 * BuildItem under different activation, IDE and SDK states and read the project's BuildLog to see
 * which path the build took. TaskOperation completion rules and the player's system-information
 * providers are covered too.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MonoDevelop.Core;
using MonoDevelop.Core.ProgressMonitoring;
using MonoDevelop.Ide;
using MonoDevelop.MonoDroid;
using MonoDevelop.Projects;
using Xamarin.Components.Ide.Activation;
using Xunit;

namespace Tests
{
	public class AndroidProjectTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own setup and folder.
		/// </summary>
		readonly AndroidSetup setup = new AndroidSetup ();
		readonly MonoDroidBuildExtension extension = new MonoDroidBuildExtension ();
		/// <summary>
		/// One Debug selector is shared by every build and target call in these tests.
		/// </summary>
		readonly ConfigurationSelector debug = new ConfigurationSelector ("Debug");

		/// <summary>
		/// xUnit calls this after each test, which releases what setup created.
		/// </summary>
		public void Dispose ()
		{
			setup.Dispose ();
		}

		MonoDroidBindingProject CreateBinding ()
		{
			// The options string sets the project language, so the binding comes out as F# while
			// CreateApp gives C#. The cast expects Create to return a binding project for this
			// binding type.
			return (MonoDroidBindingProject)AndroidSetup.Create (new MonoDroidBindingProjectBinding (), setup.Folder, "Binding", "<Options language=\"F#\" />");
		}

		[Fact]
		public void BindingsCreateAndroidAndBindingProjectsInTheNamedLanguage ()
		{
			var app = setup.CreateApp ();
			var binding = CreateBinding ();

			Assert.Equal ("C#", app.LanguageName);
			Assert.True (app.IsAndroidApplication);
			Assert.IsType<MonoDroidProjectConfiguration> (app.Configurations [0]);
			Assert.Equal ("F#", binding.LanguageName);
			Assert.False (binding.IsAndroidApplication);
			// The project types run from the most specific to the most general.
			Assert.Equal (new [] { "MonoDroidBinding", "MonoDroid", "DotNet", "Project" }, binding.GetProjectTypes ());
			Assert.Equal ("MonoDroid", new MonoDroidProjectBinding ().Name);
			Assert.Equal ("MonoDroidBinding", new MonoDroidBindingProjectBinding ().Name);
		}

		[Fact]
		public void BindingProjectFilesGetTheirBuildActions ()
		{
			var binding = CreateBinding ();
			// Each relative path is combined with the base directory, because the default action
			// depends on the folder inside the project.
			Func<string, string> action = file => binding.GetDefaultBuildAction (binding.BaseDirectory.Combine (file));

			Assert.Equal ("EmbeddedJar", action ("Jars/library.jar"));
			Assert.Equal ("EmbeddedNativeLibrary", action ("libs/armeabi/libnative.so"));
			Assert.Equal ("LibraryProjectZip", action ("library.zip"));
			// Extensions are matched without regard to case, so ".AAR" maps to the same action as
			// ".zip".
			Assert.Equal ("LibraryProjectZip", action ("aars/library.AAR"));
			Assert.Equal ("TransformFile", action ("Transforms/Metadata.xml"));
			Assert.Equal ("LibraryProjectProperties", action ("lib/project.properties"));
			Assert.Equal ("JavaDocIndex", action ("docs/reference/index.html"));
			Assert.Equal ("Compile", action ("Additions/Extra.fs"));
			// Assert.Equal compares the sequences in order, so the order of the actions is checked
			// as well as the set.
			Assert.Equal (new [] { "Compile", "EmbeddedJar", "EmbeddedNativeLibrary", "EmbeddedReferenceJar", "InputJar", "JavaDocIndex", "ReferenceJar", "LibraryProjectProperties", "LibraryProjectZip", "TransformFile", "None" }, binding.GetBuildActions ());
		}

		[Fact]
		public void BuildActionsDependOnTheFolderAndCompileWins ()
		{
			var binding = CreateBinding ();
			Func<string, string> action = file => binding.GetDefaultBuildAction (binding.BaseDirectory.Combine (file));

			// A jar gets EmbeddedJar only under Jars, so one under lib falls back to None.
			Assert.Equal ("None", action ("lib/library.jar"));
			// "../Jars" points outside the base directory, so it does not count as the project's
			// Jars folder.
			Assert.Equal ("None", action ("../Jars/library.jar"));
			Assert.Equal ("None", action ("Resources/values/Strings.xml"));
			// A source file is compiled even inside Jars, so Compile wins over the folder rule.
			Assert.Equal ("Compile", action ("Jars/Library.fs"));
			Assert.Equal ("None", action ("readme.txt"));
		}

		[Fact]
		public void NewBindingConfigurationCopiesTheBaseConfiguration ()
		{
			var binding = CreateBinding ();
			var release = Assert.IsType<MonoDroidBindingProjectConfiguration> (binding.CreateConfiguration ("Release"));
			Assert.False (release.DebugMode);
			Assert.Equal ("TRACE", release.DefineSymbols);
			// Release output goes to bin/Release under the project's base directory.
			Assert.Equal (binding.BaseDirectory.Combine ("bin", "Release").ToString (), release.OutputDirectory.ToString ());
		}

		[Fact]
		public void BuildOutsideTheIdeIsRefusedWithoutBusinessFeatures ()
		{
			// No activation state is set here and the IDE is not started, which means the build is
			// not run from the IDE.
			var app = setup.CreateApp ();
			setup.InstallSdk ();
			var result = extension.BuildItem (new NullProgressMonitor (), app, debug);

			// The refusal is a single error with code XA9008 and an empty file name, even though
			// the SDK is installed.
			var error = Assert.Single (result.Errors);
			Assert.Equal ("XA9008", error.ErrorNumber);
			Assert.Equal (string.Empty, error.FileName);
			Assert.StartsWith ("The Trial Edition of Xamarin.Android does not support building outside of", error.ErrorText);
			// The empty BuildLog shows the build is refused before any build step runs.
			Assert.Empty (app.BuildLog);
		}

		[Fact]
		public void LicenceBranchesOfTheBuild ()
		{
			var app = setup.CreateApp ();
			var monitor = new NullProgressMonitor ();
			// With a Business activation state set, the missing SDK is the only error reported.
			ActivationService.SetForTest (false, true, "Business");
			Assert.Contains ("Android SDK could not be found", extension.BuildItem (monitor, app, debug).Errors.Single ().ErrorText);

			// Once the IDE is started and activation is reset, a missing SDK is still the single
			// error.
			IdeApp.Start ();
			ActivationService.ResetForTest ();
			Assert.Contains ("Android SDK could not be found", extension.BuildItem (monitor, app, debug).Errors.Single ().ErrorText);

			setup.InstallSdk ();
			Assert.False (extension.BuildItem (monitor, app, debug).Failed);
			// "(needs building)" in the log shows the project was still flagged as needing a
			// build.
			Assert.Equal ("Build Debug (needs building)", app.BuildLog.Last ());

			// Creating the output file and clearing the flag makes the next build log plain "Build
			// Debug".
			var output = app.GetOutputFileName (debug);
			Directory.CreateDirectory (Path.GetDirectoryName (output));
			File.WriteAllText (output, "");
			app.SetNeedsBuilding (false, debug);
			extension.BuildItem (monitor, app, debug);
			Assert.Equal ("Build Debug", app.BuildLog.Last ());

			// Even with the output aged by 24 hours and Business activation set again, the log
			// entry stays plain "Build Debug".
			File.SetLastWriteTime (output, DateTime.Now.AddHours (-24));
			ActivationService.SetForTest (false, true, "Business");
			extension.BuildItem (monitor, app, debug);
			Assert.Equal ("Build Debug", app.BuildLog.Last ());
		}

		[Fact]
		public void EveryTargetResultGoesToTheActivationHelper ()
		{
			var app = setup.CreateApp ();
			var result = extension.RunTarget (new NullProgressMonitor (), app, "Clean", debug);

			// Assert.Same checks that RunTarget's own result object reached ActivationHelper.
			Assert.Same (result, Xamarin.Ide.ActivationHelper.HandledResults.Last ());
			Assert.Equal ("Target Clean Debug", app.BuildLog.Last ());
			Assert.True (extension.SupportsItem (app));
			Assert.False (extension.SupportsItem (new DotNetProject ()));
		}

		[Fact]
		public void TaskOperationReportsHowTheTaskEnded ()
		{
			// The null argument means the operation has no cancellation source.
			var done = new TaskOperation<int> (Task.FromResult (7), null);
			done.WaitForCompleted ();
			Assert.True (done.IsCompleted && done.Success);
			Assert.Equal (7, done.Result);
			bool lateHandlerRan = false;
			// A handler added after completion runs at once, since the assert follows immediately.
			done.Completed += op => lateHandlerRan = op == done;
			Assert.True (lateHandlerRan);

			var failed = new TaskOperation (Task.Run (() => { throw new InvalidOperationException ("broken"); }), null);
			failed.WaitForCompleted ();
			Assert.False (failed.Success);
			// The exception thrown by the task is the InnerException of the operation's Exception.
			Assert.IsType<InvalidOperationException> (failed.Exception.InnerException);

			var cts = new CancellationTokenSource ();
			// The continuation waits on a task that never finishes, and it is bound to the token.
			// Cancelling the token ends it as cancelled, not faulted.
			var cancelled = new TaskOperation (new TaskCompletionSource<object> ().Task.ContinueWith (t => { }, cts.Token), cts);
			IAsyncOperation completedWith = null;
			cancelled.Completed += op => completedWith = op;
			cancelled.Cancel ();
			cancelled.WaitForCompleted ();
			Assert.True (cancelled.IsCompleted);
			Assert.False (cancelled.Success);
			// Cancellation is reported as not successful, but without an exception.
			Assert.Null (cancelled.Exception);
			Assert.Same (cancelled, completedWith);

			// A handler added while the result is still being filled in runs once it is there.
			var early = new SubscribingWhileCompleting (Task.FromResult (7));
			early.WaitForCompleted ();
			Assert.Equal (7, early.SeenResult);
		}

		/// <summary>
		/// Subscribes to Completed inside OnTaskCompleted, before the base call, to show that the
		/// handler still sees the finished Result.
		/// </summary>
		class SubscribingWhileCompleting : TaskOperation<int>
		{
			/// <summary>
			/// This stays at -1 unless the handler runs after Result has been filled in.
			/// </summary>
			public int SeenResult = -1;

			public SubscribingWhileCompleting (Task<int> task) : base (task, null)
			{
			}

			protected override void OnTaskCompleted (Task t)
			{
				Completed += op => SeenResult = Result;
				base.OnTaskCompleted (t);
			}
		}

		[Fact]
		public void SystemInformationDescribesThePlayer ()
		{
			// Two providers with the same class name from different namespaces must describe the
			// player in the same way.
			var providers = new ISystemInformationProvider [] { new XAPAboutInformation (), new MonoDevelop.MonoDroid.EmulatorSupport.XAP.XAPAboutInformation () };
			foreach (var provider in providers) {
				Assert.Equal ("Xamarin Android Player", provider.Title);
				Assert.Equal ("Not Installed", provider.Description);
			}
			// After the player is installed, the description gives its version and the location
			// from ANDROID_PLAYER_MANAGER, with each line ending in a newline.
			setup.InstallPlayer ();
			foreach (var provider in providers)
				Assert.Equal ("Version: 0.6.5" + Environment.NewLine + "Location: " + Environment.GetEnvironmentVariable ("ANDROID_PLAYER_MANAGER") + Environment.NewLine, provider.Description);
		}
	}
}
