/*
 * Ties InsightsService to the IDE lifecycle: core setup first, IDE-level event hooks once the IDE
 * is up, and termination at core shutdown.
 */
using MonoDevelop.Ide.Extensions;
using Xamarin.Ide.LogReporting;

namespace Xamarin.IdeCustomization
{
	public class XamarinCustomizer : IdeCustomizer
	{
		protected override void Initialize ()
		{
			InsightsService.Initialize ();
		}

		protected override void OnIdeInitialized ()
		{
			InsightsService.InitializeForIde ();
		}

		protected override void OnCoreShutdown ()
		{
			InsightsService.Shutdown ();
		}
	}
}
