/*
 * A menu command that is shown and enabled only while the license is a trial. When run, it starts
 * the purchase flow with the IDE's main window as parent.
 */
using MonoDevelop.Components.Commands;
using MonoDevelop.Core;
using MonoDevelop.DesignerSupport.PropertyGrid;
using MonoDevelop.Ide;
using MonoDevelop.Ide.Desktop;
using MonoDevelop.Ide.Gui;
using MonoDevelop.Projects;

using Xamarin.Components.Ide.Activation;

namespace MonoDevelop.MonoDroid
{
	class PurchaseHandler : CommandHandler
	{
		protected override void Update (CommandInfo info)
		{
			info.Visible = info.Enabled = ActivationService.MonoDroidEntitlements.IsTrial;
		}

		protected override void Run ()
		{
			ActivationService.PurchaseInTrial (IdeApp.Workbench.RootWindow, XamarinProduct.MonoDroid);
		}
	}
}
