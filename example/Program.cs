// What the add-in does when Revit loads it: set up the process-wide configuration, register its
// component library, and keep a frame configuration in the user's settings folder.
// Usage: dotnet run --project example -- <display name> <library folder> <configuration name>
using System;
using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.UI;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using VelreTia.Utilities.AppDomainUtils;

if (args.Length != 3)
{
    Console.WriteLine("Usage: <display name> <library folder> <configuration name>");
    return 1;
}
string displayName = args[0], libraryFolder = args[1], configurationName = args[2];

ConfigAppDomain.InitAppDomain("en", "PelreLiaH82", "Tools4Revit", "https://help.example/tools4revit", displayName);

// Revit hands the add-in its UIControlledApplication; the stand-in plays that part here.
var application = new UIControlledApplication();
ApplicationData.SetLibraryPaths(application, displayName, libraryFolder);

const string fileName = "FrameConfiguration.xml";
ApplicationData.SerializeXml(new FrameConfigurationBase(configurationName, Guid.NewGuid().ToString(), ConfigurationType.NONE, 0), fileName);
var read = (FrameConfigurationBase)ApplicationData.DeserializeXml(typeof(FrameConfigurationBase), fileName);

Console.WriteLine($"Settings file: {ApplicationData.GetFilePath(fileName)}");
Console.WriteLine($"Configuration read back: {read.DisplayName} (Guid {read.Guid}, type {read.Ct}, material {read.StrMaterialType})");
Console.WriteLine("Library paths:");
foreach (var library in application.ControlledApplication.GetLibraryPaths())
    Console.WriteLine($"  {library.Key} = {library.Value}");
return 0;
