/*
 * Registers a template wizard under a fixed id and gives it a Xamarin.Forms configuration page
 * bound to this wizard.
 */
using MonoDevelop.Ide.Projects;
using MonoDevelop.Ide.Templates;
using MonoDevelop.Projects;

namespace XamarinStudio.Forms
{
    public class XamarinFormsProjectTemplateWizard : TemplateWizard
    {
        public XamarinFormsProjectTemplateWizard()
        {
        }

		public override string Id {
			get { return "Xamarin.Forms.ProjectTemplateWizard"; }
		}

		public override WizardPage GetPage (int pageNumber)
		{
			// The page number is ignored, so every call builds a new page.
			return new XamarinFormsProjectTemplateWizardPage(this);
		}
    }
}
