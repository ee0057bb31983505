using System.Globalization;
using Autodesk.Revit.UI;
using MiveLia.Utilities.AppDomainUtils;

namespace MiveLia.Revit.FramingExtensions4D
{
    /// <summary>
    /// The add-in's application, named by its .addin manifest: Revit calls it when it starts and
    /// when it shuts down.
    /// </summary>
    public class App : IExternalApplication
    {
        public const string ProductName = "MiveLia";
        public const string SubProductName = "Framing";
        public const string DisplayName = "Framing Extensions 4D";
        public const string HelpUrl = "https://www.mivelia.com/help/framing";
        public const string LibraryFolderName = "Library";

        /// <summary>
        /// Sets up the session (product folders, help link, display name, language) and registers the
        /// component library folder with the host.
        /// </summary>
        public Result OnStartup(UIControlledApplication application)
        {
            // The host's UI language; a machine without one (the invariant culture) runs in English.
            CultureInfo culture = CultureInfo.CurrentUICulture;
            string language = culture.Name.Length == 0 ? "en" : culture.TwoLetterISOLanguageName;
            ConfigAppDomain.InitAppDomain(language, ProductName, SubProductName, HelpUrl, DisplayName);
            ConfigAppDomain.SetDesiredLanguage(language);

            string libraryPath = ApplicationData.GetFolderInApplicationDataAndToolFolder(LibraryFolderName);
            ApplicationData.SetLibraryPaths(application, DisplayName, libraryPath);
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            ApplicationData.RemoveFromLibraryPath(application, DisplayName);
            return Result.Succeeded;
        }
    }
}
