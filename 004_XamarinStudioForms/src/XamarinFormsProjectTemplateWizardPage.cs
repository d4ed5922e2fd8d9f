/*
 * Collects an app name, an identifier, the target platforms and a shared-code choice for a
 * Xamarin.Forms template, and writes each choice into the wizard's Parameters as strings. The
 * property setters drive the flow: each one updates its field, writes one or more parameter keys,
 * and recomputes dependent values, such as the identifier from the app name, the UI test flags
 * from the platforms, and whether the wizard may move on. The portable-library choice is saved
 * through PropertyService so that later runs start with it. The Gtk view is created lazily and is
 * given a reference back to this page.
 */
using System;
using System.Text.RegularExpressions;
using MonoDevelop.Core;
using MonoDevelop.Ide.Templates;
using MonoDevelop.Ide.Projects;
using MonoDevelop.Projects;

namespace XamarinStudio.Forms
{
    public class XamarinFormsProjectTemplateWizardPage : WizardPage
    {
        XamarinFormsProjectTemplateWizard wizard;
        IXamarinFormsProjectConfigurationViewBackend view;
        string appName = string.Empty;
        string identifier = string.Empty;
        /// <summary>
        /// Identifier built from the author's company, or the fallback; UpdateIdentifier compares
        /// against it to tell an identifier it generated from one the user typed.
        /// </summary>
        string defaultIdentifier;
        bool isIOSTargetPlatformChecked;
        bool isAndroidTargetPlatformChecked;
        bool isPortableClassLibrarySelected;
        bool isSharedProjectSelected;
        bool shouldCreateUITestProject;
        /// <summary>
        /// Key under which the shared-code choice is saved between wizard runs.
        /// </summary>
        static readonly string UsePortableClassLibraryPropertyName = "Xamarin.Forms.ProjectConfigurationWizard.UsePortableClassLibrary";

        public XamarinFormsProjectTemplateWizardPage(XamarinFormsProjectTemplateWizard wizard)
        {
            this.wizard = wizard;
            // The defaults are applied through setters that write to wizard.Parameters, so the
            // wizard must be assigned before this call.
            SetDefaultParameters();
            IsNewSolution = IsSolutionBeingCreated();
            // This must follow SetDefaultParameters, because the Identifier setter there calls
            // UpdateCanMoveNext while IsNewSolution is still false and enables navigation; a new
            // solution starts blocked until a name is typed.
            CanMoveToNextPage = !IsNewSolution;
        }

        void SetDefaultParameters()
        {
            // Falls back to a portable class library when no choice has been saved.
            IsPortableClassLibrarySelected = PropertyService.Get(UsePortableClassLibraryPropertyName, true);
            IsSharedProjectSelected = !IsPortableClassLibrarySelected;
            // iOS is checked and enabled only when a MonoTouch project can be created; Android is
            // always both.
            IsIOSTargetPlatformChecked = AreIOSProjectsSupported();
            IsIOSTargetPlatformEnabled = IsIOSTargetPlatformChecked;
            IsAndroidTargetPlatformChecked = true;
            IsAndroidTargetPlatformEnabled = true;
            GenerateDefaultIdentifier();
        }

        bool IsSolutionBeingCreated()
        {
            // When the parameter is absent, a new solution is assumed.
            return wizard.Parameters.GetBoolean("CreateSolution", true);
        }

        bool AreIOSProjectsSupported()
        {
            return MonoDevelop.Projects.Services.ProjectService.CanCreateProject("MonoTouch");
        }

        void GenerateDefaultIdentifier()
        {
            // For example, a company of "Acme Inc" becomes "com.acme inc" and then "com.acme_inc";
            // an empty company gives an empty result, so the fallback is used.
            defaultIdentifier = GetCompanyNameAsIdentifier();
            if (String.IsNullOrEmpty(defaultIdentifier)) {
                defaultIdentifier = "com.companyname"; 
            }
            Identifier = defaultIdentifier;
        }

        string GetCompanyNameAsIdentifier()
        {
            string company = AuthorInformation.Default.Company;
            if (!String.IsNullOrEmpty(company)) {
                return CanonicalizePackageName("com." + company.ToLowerInvariant());
            }
            return String.Empty;
        }

        protected override object CreateNativeWidget()
        {
            // The widget is built once and the same instance is returned on later calls.
            if (view == null) {
                view = new GtkXamarinFormsProjectConfigurationWidget();
                view.WizardPage = this;
            }
            return view;
        }

        public override string Title {
            get {
                return GettextCatalog.GetString("Configure your Xamarin.Forms app");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only a view that was actually created is disposed.
            if (view != null) {
                view.Dispose();
            }
        }

        public string AppName {
            get { return appName; }
            set {
                // This must run before appName changes, because IdentifierEndsWithAppName compares
                // the identifier against the previous name.
                UpdateIdentifier(value);
                wizard.Parameters["AppIdentifier"] = identifier;
                appName = value;
                wizard.Parameters["AppName"] = appName;
                wizard.Parameters["ProjectName"] = NewProjectConfiguration.GenerateValidProjectName(appName);
                UpdateCanMoveNext();
            }
        }

        public string GetAppIconLabel()
        {
            // A name made only of whitespace is labelled with the localized "Untitled".
            string label = AppName.Trim();
            if (!String.IsNullOrEmpty(label)) {
                return label;
            }
            return GettextCatalog.GetString("Untitled");
        }

        public string Identifier {
            get { return identifier; }
            set {
                identifier = value;
                wizard.Parameters["AppIdentifier"] = value;
                UpdateCanMoveNext();
            }
        }

        void UpdateIdentifier(string newAppName)
        {
            // Trace with a default of com.acme: typing "M" gives com.acme.m; typing "My" matches
            // com.acme.m, so it resets to the default and appends to give com.acme.my. An
            // identifier the user edited matches neither case and is left as it is.
            if (identifier == defaultIdentifier) {
                AppendNewAppNameToIdentifier(newAppName);
            } else if (IdentifierEndsWithAppName()) {
                identifier = defaultIdentifier;
                AppendNewAppNameToIdentifier(newAppName);
            }
        }

        bool IdentifierEndsWithAppName()
        {
            string appNameIdentifier = CanonicalizePackageName(defaultIdentifier + "." + AppName.ToLowerInvariant());
            return identifier == appNameIdentifier;
        }

        void AppendNewAppNameToIdentifier(string newAppName)
        {
            // An empty name leaves the identifier as it is, so clearing the name resets it to the
            // default.
            if (newAppName.Length > 0) {
                identifier = identifier + "." + newAppName.ToLowerInvariant();
                identifier = CanonicalizePackageName(identifier);
            }
        }

        void UpdateCanMoveNext()
        {
            // Adding to an existing solution is always allowed; a new solution needs a non-empty
            // name and identifier, where whitespace counts as content.
            CanMoveToNextPage = !IsNewSolution || ((AppName.Length > 0) && (Identifier.Length > 0));
        }

        public string GetShortAppName()
        {
            // "MyApp" gives "My"; names of two characters or fewer are returned whole.
            if (AppName.Length > 2) {
                return AppName.Substring(0, 2);
            }
            return AppName;
        }

        static string CanonicalizePackageName(string packageNameOrAssemblyName)
        {
            // RemoveEmptyEntries drops empty parts such as the one in "a..b", so every component
            // has a first character to test below.
            string[] components = packageNameOrAssemblyName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < components.Length; i++) {
                // Each character outside ASCII letters, digits and underscore becomes an
                // underscore, so "my-app" becomes "my_app".
                components[i] = Regex.Replace(components[i], "[^A-Za-z0-9_]", "_");
                // Components that start with a digit or an underscore get a leading "x", so
                // "9lives" becomes "x9lives".
                if (Char.IsDigit(components[i], 0) || components[i] [0] == '_')
                    components[i] = "x" + components[i];
            }
            // A single component is doubled, so "app" becomes "app.app"; input made only of dots
            // gives an empty string.
            return components.Length == 1 ? components[0] + "." + components[0] : string.Join(".", components);
        }

        public bool IsIOSTargetPlatformEnabled {
            get; private set;
        }

        public bool IsIOSTargetPlatformChecked {
            get { return isIOSTargetPlatformChecked; }
            set {
                isIOSTargetPlatformChecked = value;
                // bool.ToString writes the values as "True" or "False".
                wizard.Parameters["CreateMonoTouchProject"] = value.ToString();
                UpdateShouldCreateUITestProject();
            }
        }

        public bool IsAndroidTargetPlatformEnabled {
            get; private set;
        }

        public bool IsAndroidTargetPlatformChecked {
            get { return isAndroidTargetPlatformChecked; }
            set {
                isAndroidTargetPlatformChecked = value;
                wizard.Parameters["CreateAndroidProject"] = value.ToString();
                UpdateShouldCreateUITestProject();
            }
        }

        public bool IsSharedProjectSelected {
            get { return isSharedProjectSelected; }
            set {
                isSharedProjectSelected = value;
                // The two shared-code choices always stay opposite; unlike
                // IsPortableClassLibrarySelected, this setter does not save the choice.
                isPortableClassLibrarySelected = !isSharedProjectSelected;
                UpdateSharedCodeTemplateParameters();
            }
        }

        public bool IsPortableClassLibrarySelected {
            get { return isPortableClassLibrarySelected; }
            set {
                isPortableClassLibrarySelected = value;
                isSharedProjectSelected = !isPortableClassLibrarySelected;
                PropertyService.Set(UsePortableClassLibraryPropertyName, value);
                UpdateSharedCodeTemplateParameters();
            }
        }

        void UpdateSharedCodeTemplateParameters()
        {
            wizard.Parameters["CreateSharedAssetsProject"] = isSharedProjectSelected.ToString();
            wizard.Parameters["CreatePortableDotNetProject"] = isPortableClassLibrarySelected.ToString();
        }

        public bool IsNewSolution {
            get; private set;
        }

        /// <summary>
        /// The flags are derived from the platform fields, so this must be set after those fields
        /// change. With both platforms checked, only the cross-platform test is requested; with
        /// Android alone, only the Android test; with neither, every flag is False.
        /// </summary>
        bool ShouldCreateUITestProject {
            get { return shouldCreateUITestProject; }
            set {
                shouldCreateUITestProject = value;

                bool createCrossPlatformUITest = IsAndroidTargetPlatformChecked && IsIOSTargetPlatformChecked;
                bool createAndroidUITest = IsAndroidTargetPlatformChecked && !createCrossPlatformUITest;
                bool createiOSUITest = IsIOSTargetPlatformChecked && !createCrossPlatformUITest;

                wizard.Parameters["CreateUITestProject"] = value.ToString();
                wizard.Parameters["CreateCrossPlatformUITest"] = createCrossPlatformUITest.ToString();
                wizard.Parameters["CreateAndroidUITest"] = createAndroidUITest.ToString();
                wizard.Parameters["CreateiOSUITest"] = createiOSUITest.ToString();
            }
        }

        void UpdateShouldCreateUITestProject()
        {
            // A UI test project is requested whenever at least one platform is checked.
            ShouldCreateUITestProject = IsAndroidTargetPlatformChecked || IsIOSTargetPlatformChecked;
        }
    }
}
