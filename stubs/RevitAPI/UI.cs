// Plain stand-in for the Revit host's UI API (Autodesk.Revit.UI, Autodesk.Revit.ApplicationServices):
// what the add-in's application class and the library-path helpers call. Revit is not rebuilt.
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>The host's application: keeps the library paths that the family browser shows.</summary>
    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        /// <summary>A copy of the current paths, as the host hands them out.</summary>
        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);

        public void SetLibraryPaths(IDictionary<string, string> libraryPaths) =>
            _libraryPaths = new Dictionary<string, string>(libraryPaths);
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded }

    public class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }
}
