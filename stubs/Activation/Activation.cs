// Stand-in for the licence and store service, which is not here. It always answers unpaid: a trial
// with no business features. Nothing in a run can change that; only a test's own call may set other
// answers. The store records a purchase request and buys nothing.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MonoDevelop.Projects;

[assembly: InternalsVisibleTo ("Tests")]

namespace Xamarin.Components.Ide.Activation
{
	public enum XamarinProduct
	{
		MonoDroid,
		MonoTouch,
	}

	public class Entitlements
	{
		internal Entitlements (bool isTrial, bool supportsBusinessFeatures, string editionName)
		{
			IsTrial = isTrial;
			SupportsBusinessFeatures = supportsBusinessFeatures;
			EditionName = editionName;
		}

		public bool IsTrial { get; private set; }
		public bool SupportsBusinessFeatures { get; private set; }
		public string EditionName { get; private set; }
	}

	public static class ActivationService
	{
		static readonly Entitlements unpaid = new Entitlements (true, false, "Trial");
		static readonly List<XamarinProduct> purchaseRequests = new List<XamarinProduct> ();

		public static Entitlements MonoDroidEntitlements { get; private set; } = unpaid;

		/// <summary>
		/// The products whose purchase was asked for; none was bought.
		/// </summary>
		public static IList<XamarinProduct> PurchaseRequests {
			get { return purchaseRequests.AsReadOnly (); }
		}

		public static void PurchaseInTrial (Gtk.Window parent, XamarinProduct product)
		{
			purchaseRequests.Add (product);
		}

		/// <summary>
		/// For a test's own call only: other answers than unpaid, until ResetForTest.
		/// </summary>
		internal static void SetForTest (bool isTrial, bool supportsBusinessFeatures, string editionName)
		{
			MonoDroidEntitlements = new Entitlements (isTrial, supportsBusinessFeatures, editionName);
		}

		internal static void ResetForTest ()
		{
			MonoDroidEntitlements = unpaid;
		}
	}
}

namespace Xamarin.Components.Ide
{
	public static class TranslationCatalog
	{
		/// <summary>
		/// No translations are here: the text comes back as it is.
		/// </summary>
		public static string GetString (string text)
		{
			return text;
		}
	}
}

namespace Xamarin.Ide
{
	public static class ActivationHelper
	{
		static readonly List<BuildResult> handledResults = new List<BuildResult> ();

		/// <summary>
		/// The build results handed over for licence errors from the tools.
		/// </summary>
		public static IList<BuildResult> HandledResults {
			get { return handledResults.AsReadOnly (); }
		}

		public static void HandleToolErrors (BuildResult result, bool interactive)
		{
			handledResults.Add (result);
		}
	}
}
