/*
 * Lets a disposable view keep a reference back to the wizard page it renders.
 */
using System;

namespace XamarinStudio.Forms
{
    public interface IXamarinFormsProjectConfigurationViewBackend : IDisposable
    {
        XamarinFormsProjectTemplateWizardPage WizardPage { get; set; }
    }
}
