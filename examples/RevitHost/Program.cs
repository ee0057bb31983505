/*
 * Main takes the manifest path from the first argument, or else uses a default file next to the
 * executable. It reads the first AddIn element whose Type is Application and resolves its Assembly
 * relative to the manifest's folder. It creates FullClassName as an IExternalApplication and calls
 * OnStartup. It then prints the session values held by ConfigAppDomain and ApplicationData and the
 * library paths, calls OnShutdown and prints the paths again, so the two listings show what
 * shut-down removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.UI;
using MiveLia.Utilities.AppDomainUtils;

/// <summary>
/// Does what Revit does for an add-in and no more: reads the .addin manifest, loads the assembly it
/// names, creates the application class and calls it on start-up and shut-down.
/// </summary>
internal static class Program
{
    private static int Main(string[] args)
    {
        string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        string manifest = args.Length > 0 ? args[0] : Path.Combine(folder, "MiveLia.Revit.FramingExtensions4D.addin");
        // First throws InvalidOperationException when the manifest has no AddIn of Type
        // Application, and only the first such entry is used.
        XElement addIn = XDocument.Load(manifest).Descendants("AddIn").First(a => (string)a.Attribute("Type") == "Application");
        // The assembly path is taken relative to the manifest, not to the working directory;
        // GetFullPath first turns a bare or relative manifest argument into an absolute path, so
        // GetDirectoryName does not return an empty folder.
        string assemblyPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(manifest)), (string)addIn.Element("Assembly"));
        string className = (string)addIn.Element("FullClassName");
        Console.WriteLine("Manifest:        " + manifest);
        Console.WriteLine("Add-in:          " + className + " in " + assemblyPath);

        // With throwOnError true, a wrong FullClassName raises a TypeLoadException instead of
        // giving null to CreateInstance.
        var application = (IExternalApplication)Activator.CreateInstance(Assembly.LoadFrom(assemblyPath).GetType(className, true));
        var host = new UIControlledApplication();

        Console.WriteLine("OnStartup:       " + application.OnStartup(host));
        // These values are read only after OnStartup, because the add-in's start-up is what fills
        // them in the session.
        Console.WriteLine("Display name:    " + ConfigAppDomain.GetComponentDisplayName());
        Console.WriteLine("Help URL:        " + ConfigAppDomain.GetHelpUrl());
        Console.WriteLine("Language:        " + ConfigAppDomain.GetDesiredLanguage());
        Console.WriteLine("Product folder:  " + ApplicationData.GetApplicationDataAndToolFolder());
        PrintLibraryPaths(host);

        Console.WriteLine("OnShutdown:      " + application.OnShutdown(host));
        PrintLibraryPaths(host);
        // Every path that reaches this point returns 0; a failure shows up only as an exception
        // leaving Main.
        return 0;
    }

    private static void PrintLibraryPaths(UIControlledApplication host)
    {
        var paths = host.ControlledApplication.GetLibraryPaths();
        Console.WriteLine("Library paths:   " + paths.Count);
        foreach (var path in paths)
        {
            Console.WriteLine("  " + path.Key + " = " + path.Value);
        }
    }
}
