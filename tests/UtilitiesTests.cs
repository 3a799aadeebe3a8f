/*
 * These xUnit tests cover application-domain configuration, the per-product application data
 * folder, XML settings files, Revit library paths, HSL colour conversion and text lookup. Every
 * test runs against a product folder with a unique name under AppData. The constructor sets it up
 * through InitAppDomain, and Dispose deletes it, so tests never see each other's files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ac.Mui;
using Ac.Products;
using Autodesk.Revit.UI;
using VelreTia.SmartBrowser.Mui;
using VelreTia.Utilities.AppDomainUtils;
using VelreTia.Utilities.ColorUtilities;
using Xunit;

namespace VelreTia.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so the constructor and Dispose run around every
    /// single test.
    /// </summary>
    public class UtilitiesTests : IDisposable
    {
        // A product folder of the tests' own under AppData, removed afterwards.
        readonly string _product = "VelreTiaTests" + Guid.NewGuid().ToString("N");

        public UtilitiesTests()
        {
            // The third argument is the sub-product. The file-name tests expect a folder with this
            // name to be created under the application data folder.
            ConfigAppDomain.InitAppDomain("en", _product, "Tools4Revit", "");
        }

        public void Dispose()
        {
            // GetApplicationData points into this test's own product folder. Deleting it
            // recursively removes everything the test wrote.
            if (Directory.Exists(ApplicationData.GetApplicationData()))
                Directory.Delete(ApplicationData.GetApplicationData(), true);
        }

        [Fact]
        public void ConfigAppDomain_ReadsWhatInitAppDomainAndSettersStored()
        {
            // Each InitAppDomain call replaces the sub-product, so only one of the CLT and
            // DOCUMENTATION checks holds at a time.
            ConfigAppDomain.InitAppDomain("en", _product, "CLT", "");
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            Assert.False(ConfigAppDomain.IsSmartDocumentation());
            ConfigAppDomain.InitAppDomain("en", _product, "DOCUMENTATION", "");
            Assert.True(ConfigAppDomain.IsSmartDocumentation());
            Assert.False(ConfigAppDomain.IsWoodFramingClt());

            // A whitespace-only language is expected to be ignored. The result is the "en" set by
            // InitAppDomain rather than the "xx" passed in.
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));

            // The value is stored under the app GUID followed by "HelpUrl". GetHelpAdress is
            // expected to read the component's AppGuid parameter to build that key, and a
            // component without one gives an empty string.
            ConfigAppDomain.SetValue("tests-guid" + "HelpUrl", "https://help.example/tests");
            var component = new Component { Parameters = [new Parameter { Key = "AppGuid", Value = "tests-guid" }] };
            Assert.Equal("https://help.example/tests", ConfigAppDomain.GetHelpAdress(component));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(new Component()));
        }

        [Fact]
        public void ApplicationData_GetFileNameCreatesTheProductFolderAndAddIndexFindsAFreeName()
        {
            // The false argument picks the overload that takes a bool instead of a
            // FileExistsAction. This call creates the sub-product folder as a side effect.
            string path = ApplicationData.GetFileName("settings.xml", false);
            Assert.True(Directory.Exists(Path.Combine(ApplicationData.GetApplicationData(), "Tools4Revit")));
            Assert.EndsWith("settings.xml", path);

            File.WriteAllText(path, "taken");
            // With "settings.xml" taken, AddIndex is expected to put 1 before the extension. It
            // only returns the name and creates no file.
            string indexed = ApplicationData.GetFileName("settings.xml", ApplicationData.FileExistsAction.AddIndex);
            Assert.EndsWith("settings1.xml", indexed);
            Assert.False(File.Exists(indexed));
        }

        [Fact]
        public void ApplicationData_GetFileNameInFolderCreatesTheSubfolderAndIndexesInsideIt()
        {
            string folder = Path.Combine(ApplicationData.GetApplicationData(), "in-folder");
            Directory.CreateDirectory(folder);
            // The name's folder part, "sub", is created inside the given folder. The index is then
            // added to the file part only, which gives a1.xml.
            string path = ApplicationData.GetFileNameInFolder("sub\\a.xml", folder, ApplicationData.FileExistsAction.None);
            Assert.True(Directory.Exists(folder + "\\sub"));

            File.WriteAllText(path, "taken");
            Assert.Equal(folder + "\\sub\\a1.xml", ApplicationData.GetFileNameInFolder("sub\\a.xml", folder, ApplicationData.FileExistsAction.AddIndex));
        }

        /// <summary>
        /// XmlSerializer only handles public types with a parameterless constructor, which is why
        /// this nested class is public.
        /// </summary>
        public class Settings
        {
            public string Name { get; set; }
            public List<int> Values { get; set; }
        }

        [Fact]
        public void ApplicationData_SerializeXmlThenDeserializeXmlRoundTrips()
        {
            // Both calls take a bare file name and resolve it inside the application data folder.
            // GetFilePath below points at the same file.
            ApplicationData.SerializeXml(new Settings { Name = "walls", Values = [1, 2] }, "settings.xml");
            var read = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");
            Assert.Equal("walls", read.Name);
            Assert.Equal([1, 2], read.Values);
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml"));

            File.WriteAllText(ApplicationData.GetFilePath("settings.xml"), "not xml");
            // With true as the third argument, unreadable XML gives null. Without it the error
            // surfaces, and XmlSerializer reports it as an InvalidOperationException.
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "settings.xml", true));
            Assert.ThrowsAny<InvalidOperationException>(() => ApplicationData.DeserializeXml(typeof(Settings), "settings.xml"));
        }

        [Fact]
        public void ApplicationData_SetLibraryPathsRegistersT4BAndDropsAnOlderT4R()
        {
            var application = new UIControlledApplication();
            // The map already holds an older "T4R " entry for the same name and an unrelated entry
            // that must survive.
            application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string> { ["T4R Walls"] = "/old", ["Other"] = "/other" });

            // Expected result: the path is stored under "T4B Walls", the "T4R Walls" entry is
            // removed and the other entries stay.
            ApplicationData.SetLibraryPaths(application, "Walls", "/new");

            var libs = application.ControlledApplication.GetLibraryPaths();
            Assert.Equal("/new", libs["T4B Walls"]);
            Assert.False(libs.ContainsKey("T4R Walls"));
            Assert.Equal("/other", libs["Other"]);
        }

        [Fact]
        public void ColorRGB_FromHSLGivesPrimariesAndGreyAndRoundTripsDrawingColors()
        {
            static (byte, byte, byte) Rgb(ColorRGB c) => (c.R, c.G, c.B);
            // Hue, saturation and lightness all run from 0 to 1, with hue as a fraction of a full
            // turn: 1/3 is green and 2/3 is blue.
            Assert.Equal(((byte)255, (byte)0, (byte)0), Rgb(ColorRGB.FromHSL(0, 1, 0.5)));
            Assert.Equal(((byte)0, (byte)255, (byte)0), Rgb(ColorRGB.FromHSL(1.0 / 3, 1, 0.5)));
            Assert.Equal(((byte)0, (byte)0, (byte)255), Rgb(ColorRGB.FromHSL(2.0 / 3, 1, 0.5)));
            // With saturation 0 the hue plays no part, and each channel is lightness × 255 =
            // 127.5, which is expected to round to 128.
            Assert.Equal(((byte)128, (byte)128, (byte)128), Rgb(ColorRGB.FromHSL(0.3, 0, 0.5)));

            var color = System.Drawing.Color.FromArgb(10, 20, 30, 40);
            // The conversions go both ways. ToArgb includes alpha, so the alpha of 10 must also
            // survive the round trip.
            System.Drawing.Color back = (ColorRGB)color;
            Assert.Equal(color.ToArgb(), back.ToArgb());
        }

        [Fact]
        public void Localization_FindsTextsFallsBackAndFormats()
        {
            Assert.Equal("Front elements in view", Localization.GetString("labelFrontElementsInView"));
            Assert.Equal("fallback", Localization.GetString("noSuchKey", "fallback"));
            // With no fallback given, a missing key gives back the key itself.
            Assert.Equal("noSuchKey", Localization.GetString("noSuchKey"));
            // This overload formats the text with the arguments. The first argument is looked up
            // as "All", so the result is "All 3".
            Assert.Equal("All 3", Localization.GetString(typeof(Localization).Assembly, "{0} {1}", new object[] { Localization.GetString("globalCaptionAll"), 3 }));
            Assert.Equal("Only hosted", SmartBrowserMui.GetString("globalCaptionOnlyHosted", "x"));
            Assert.Equal("x", SmartBrowserMui.GetString("noSuchKey", "x"));
        }
    }
}
