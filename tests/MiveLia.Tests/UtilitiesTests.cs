/*
 * Exercises the add-in's shared session configuration, its per-user file helpers, and its colour
 * type through xUnit facts. ConfigAppDomain keeps values in one store shared by all facts, and
 * those values drive the folders that ApplicationData builds. Facts that change a key therefore
 * reset it before they end, either inline or in a finally block. File facts run inside a
 * disposable TestSession, whose AppData and Product values are the expected roots for every built
 * path. The colour facts use fixed HSL inputs whose RGB results can be worked out by hand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ac.Products;
using Autodesk.Revit.UI;
using MiveLia.ElementExtentions.StorageClasses;
using MiveLia.ProgressBar;
using MiveLia.Utilities.AppDomainUtils;
using MiveLia.Utilities.ColorUtilities;
using Xunit;
using static MiveLia.Utilities.AppDomainUtils.ApplicationData;

namespace MiveLia.Tests
{
    /// <summary>
    /// Checks the session values that InitAppDomain sets and the defaults the getters fall back to
    /// when a key is empty.
    /// </summary>
    public class ConfigAppDomainTests
    {
        [Fact]
        public void InitAppDomainSetsTheSessionValues()
        {
            ConfigAppDomain.SetActiveFunction("Copy");
            ConfigAppDomain.InitAppDomain("de", "Product", "DOCUMENTATION", "https://help.example/x", "Framing");

            Assert.Equal("https://help.example/x", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Framing", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.False(Progress.IsCancelButtonVisible);
            Assert.True(ConfigAppDomain.IsSmartDocumentation());
            Assert.False(ConfigAppDomain.IsWoodFramingClt());
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());

            // This call omits the fifth argument, so the display name parameter is optional. The
            // product string "OAK" switches on the wood framing flag.
            ConfigAppDomain.InitAppDomain("en", "Product", "OAK", "");
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            // The lowercase "documentation" switches neither flag on, so the test expects the
            // product match to be case-sensitive.
            ConfigAppDomain.InitAppDomain("en", "Product", "documentation", "");
            Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        }

        [Fact]
        public void NamesVersionAndLanguageFallBackToTheirDefaults()
        {
            // Setting the component name key to null makes GetComponentName return its built-in
            // default.
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsG82.ComponentName", null);
            Assert.Equal("tools4revit", ConfigAppDomain.GetComponentName());
            ConfigAppDomain.SetComponentName("T4RSmartCopyPaste");
            ConfigAppDomain.SetDisplayVersion("1.2.3.4");
            Assert.Equal("T4RSmartCopyPaste", ConfigAppDomain.GetComponentName());
            Assert.Equal("1.2.3.4", ConfigAppDomain.GetDisplayVersion());

            // With a whitespace-only language stored, the getter returns "en" even though "fr" is
            // passed in. The stored setting is checked before the argument is used.
            ConfigAppDomain.SetDesiredLanguage("  ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("fr"));
            ConfigAppDomain.SetDesiredLanguage("fr");
            Assert.Equal("fr", ConfigAppDomain.GetDesiredLanguage());
            // Restores "en" because the language lives in the shared store and would leak into
            // other facts.
            ConfigAppDomain.SetDesiredLanguage("en");

            Assert.Equal("TOOLS 4 BIM", ConfigAppDomain.GetPanelNameBySmartDock());
            ConfigAppDomain.SetValue(ConfigAppDomain.SmartDockVendorPanelNameDomainKey, "Vendor");
            Assert.Equal("Vendor", ConfigAppDomain.GetPanelNameBySmartDock());
            ConfigAppDomain.SetValue(ConfigAppDomain.SmartDockVendorPanelNameDomainKey, null);
        }

        [Fact]
        public void HelpAddressIsReadUnderTheComponentsAppGuid()
        {
            var component = new Component();
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            component.Parameters.Add(new KeyValue("AppGuid", "{42}"));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            // The lookup key is the AppGuid value with "HelpUrl" appended directly, with no
            // separator.
            ConfigAppDomain.SetValue("{42}HelpUrl", "https://help.example/42");
            Assert.Equal("https://help.example/42", ConfigAppDomain.GetHelpAdress(component));
        }
    }

    /// <summary>
    /// Checks how ApplicationData builds file paths under the session's product folder and what it
    /// does when a file already exists.
    /// </summary>
    public class ApplicationDataFileNameTests
    {
        [Fact]
        public void FileNameGoesUnderProductAndToolFolderWithSubfolders()
        {
            using var session = new TestSession();
            // A relative subfolder is kept and created on disk, while the colon is replaced by an
            // underscore in the file name.
            string path = GetFileName("Sub\\a:b.xml", FileExistsAction.None);

            Assert.Equal(Path.Combine(session.AppData, session.Product, "Tools", "Sub") + "\\a_b.xml", path);
            Assert.True(Directory.Exists(Path.Combine(session.AppData, session.Product, "Tools", "Sub")));
            Assert.Equal(Path.Combine(session.AppData, session.Product, "Tools"), GetApplicationDataAndToolFolder());
        }

        [Fact]
        public void ExistingFileIsKeptDeletedOrIndexed()
        {
            using var session = new TestSession();
            string path = GetFileName("a.xml", FileExistsAction.None);
            File.WriteAllText(path, "x");

            // FileExistsAction.None returns the same path and leaves the existing file alone.
            Assert.Equal(path, GetFileName("a.xml", FileExistsAction.None));
            Assert.True(File.Exists(path));

            // AddIndex puts a number before the extension. With a.xml present it returns a1.xml,
            // and once a1.xml exists it returns a2.xml, without touching either file.
            string indexed = GetFileName("a.xml", FileExistsAction.AddIndex);
            Assert.EndsWith("a1.xml", indexed);
            Assert.True(File.Exists(path));

            File.WriteAllText(indexed, "x");
            Assert.EndsWith("a2.xml", GetFileName("a.xml", FileExistsAction.AddIndex));

            Assert.Equal(path, GetFileName("a.xml", FileExistsAction.DeleteOrAddIndex));
            Assert.False(File.Exists(path));

            File.WriteAllText(path, "x");
            Assert.Equal(path, GetFileName("a.xml", true));
            Assert.False(File.Exists(path));
        }

        /// <summary>
        /// In a DOCUMENTATION session, the static sub-folder key is inserted after the product
        /// folder. When the _HACK key is also set, it takes precedence.
        /// </summary>
        [Fact]
        public void DocumentationSessionUsesTheStaticFolderAndHackWins()
        {
            using var session = new TestSession("DOCUMENTATION");
            ConfigAppDomain.SetValue("ApplicationData_SubProductG82StaticFolder", "Static");
            try
            {
                Assert.Contains(Path.Combine(session.Product, "Static"), GetFileName("a.xml", FileExistsAction.None));
                ConfigAppDomain.SetValue("ApplicationData_SubProductG82_HACK", "Hack");
                Assert.Contains(Path.Combine(session.Product, "Hack"), GetFileName("a.xml", FileExistsAction.None));
            }
            finally
            {
                // Both keys are cleared in finally so that a failed assertion cannot leave the
                // shared store changed.
                ConfigAppDomain.SetValue("ApplicationData_SubProductG82StaticFolder", null);
                ConfigAppDomain.SetValue("ApplicationData_SubProductG82_HACK", null);
            }
        }

        [Fact]
        public void UserLocalToolsAndGivenFolders()
        {
            using var session = new TestSession();
            string local = "MiveLiaTests" + Guid.NewGuid().ToString("N");
            string localRoot = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            try
            {
                // This path is rooted in the user's LocalApplicationData folder, not in the
                // session's folder. The nested folder is created there, so the finally block must
                // remove it.
                string inLocal = GetFileNameInUserLocal(local + "\\Revit", "u.txt", FileExistsAction.Delete);
                Assert.True(Directory.Exists(Path.Combine(localRoot, local, "Revit")));
                Assert.EndsWith("u.txt", inLocal);

                // The tools-folder helper places the file directly in the product folder, one
                // level above the Tools folder that GetApplicationDataAndToolFolder returns.
                string tools = GetFileNameInToolsFolder("t.txt", FileExistsAction.None);
                Assert.Equal(Path.Combine(session.AppData, session.Product) + "\\t.txt", tools);

                string given = Path.Combine(session.AppData, session.Product, "Given");
                // GetFileNameInFolder accepts any base folder and still creates the relative
                // subfolder and applies the same index rule (g.txt becomes g1.txt).
                string inFolder = GetFileNameInFolder("n1\\g.txt", given, FileExistsAction.None);
                Assert.True(Directory.Exists(Path.Combine(given, "n1")));
                File.WriteAllText(inFolder, "x");
                Assert.EndsWith("g1.txt", GetFileNameInFolder("n1\\g.txt", given, FileExistsAction.AddIndex));

            }
            finally
            {
                Directory.Delete(Path.Combine(localRoot, local), true);
            }
        }
    }

    /// <summary>
    /// Round-trips objects through the XML helpers by name, by product and subfolder, and by full
    /// path.
    /// </summary>
    public class ApplicationDataXmlTests
    {
        /// <summary>
        /// Settings and Other are plain public property bags used as payloads. Other has a
        /// different shape, so it is used to test reading a file into the wrong type.
        /// </summary>
        public class Settings
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        public class Other
        {
            public string Value { get; set; }
        }

        [Fact]
        public void SavesAndLoadsByNameProductFolderAndPath()
        {
            using var session = new TestSession();
            SerializeXml(new Settings { Name = "a", Count = 3 }, "Sub\\s.xml");
            var loaded = (Settings)DeserializeXml(typeof(Settings), "Sub\\s.xml");
            Assert.Equal("a", loaded.Name);
            Assert.Equal(3, loaded.Count);
            // A missing file yields null instead of an exception.
            Assert.Null(DeserializeXml(typeof(Settings), "missing.xml"));

            SerializeXml(new Settings { Name = "b" }, "p.xml", session.Product, "Other\\Deep");
            Assert.Equal("b", ((Settings)DeserializeXml(typeof(Settings), "p.xml", session.Product, "Other\\Deep")).Name);

            string fullPath = GetFilePath("full.xml");
            SerializeXmlWithPath(new Settings { Name = "c" }, fullPath);
            Assert.Equal("c", ((Settings)DeserializeXmlFromPath(typeof(Settings), fullPath)).Name);
            // With useCanDeserializeToCheck, a file whose root does not match the requested type
            // gives null. Without it, the same read throws InvalidOperationException.
            Assert.Null(DeserializeXmlFromPath(typeof(Other), fullPath, useCanDeserializeToCheck: true));
            Assert.Throws<InvalidOperationException>(() => DeserializeXmlFromPath(typeof(Other), fullPath));
        }

        [Fact]
        public void BrokenFileIsSwallowedOnlyByTheCatchingOverload()
        {
            using var session = new TestSession();
            // The content is deliberately truncated XML. Only the overload given true catches the
            // failure and returns null, while the default overload lets it propagate.
            File.WriteAllText(GetFilePath("bad.xml"), "<Settings><Name>");
            Assert.Null(DeserializeXml(typeof(Settings), "bad.xml", true));
            Assert.ThrowsAny<Exception>(() => DeserializeXml(typeof(Settings), "bad.xml"));
        }

        [Fact]
        public void SaveWithPreservedDatesKeepsTheLastWriteTime()
        {
            using var session = new TestSession();
            string path = GetFilePath("dated.xml");
            SerializeXmlWithPath(new Settings { Name = "old" }, path);
            var written = new DateTime(2020, 1, 2, 3, 4, 5);
            // The fixed timestamp is written first so that, after the save, the test can compare
            // it exactly.
            File.SetLastWriteTime(path, written);

            SerializeXmlWithPreservedDates(new Settings { Name = "new" }, path);

            Assert.Equal("new", ((Settings)DeserializeXmlFromPath(typeof(Settings), path)).Name);
            Assert.Equal(written, File.GetLastWriteTime(path));
            // Exactly one file remains, so the preserving save leaves no temporary or backup file
            // beside the target.
            Assert.Single(Directory.GetFiles(Path.GetDirectoryName(path)));
        }

        [Fact]
        public void RenameCopyInAndDelete()
        {
            using var session = new TestSession();
            SerializeXml(new Settings { Name = "r" }, "old.xml");
            Assert.True(RenameFile("old.xml", "new.xml"));
            Assert.False(File.Exists(GetFilePath("old.xml")));
            Assert.Equal("r", ((Settings)DeserializeXml(typeof(Settings), "new.xml")).Name);
            Assert.False(RenameFile("old.xml", "new.xml"));
            Assert.Equal("r", ((Settings)DeserializeXml(typeof(Settings), "new.xml")).Name);

            string copied = CopyFile2IsolatedStorage(GetFilePath("new.xml"), "copy.xml");
            Assert.Equal(GetFilePath("copy.xml"), copied);
            Assert.True(File.Exists(copied));
            Assert.Equal(string.Empty, CopyFile2IsolatedStorage(GetFilePath("none.xml"), "copy.xml"));
            Assert.True(File.Exists(copied));

            DeleteFile("copy.xml");
            Assert.False(File.Exists(copied));
        }
    }

    /// <summary>
    /// Covers the write-permission probe and how the library path entries are named and replaced.
    /// </summary>
    public class ApplicationDataPermissionAndLibraryTests
    {
        [Fact]
        public void WritePermissionIsProbedWithAThrowawayFile()
        {
            using var session = new TestSession();
            Assert.True(CheckWritePermissionsInApplicationDataFolder());

            string folder = GetFolderInApplicationDataAndToolFolder("Writable");
            Assert.True(CheckWritePermissionsInApplicationDataFolder(folder));
            // After the probe succeeds, the folder is still empty, so the throwaway file is
            // deleted.
            Assert.Empty(Directory.GetFiles(folder));
            // A folder that does not exist still counts as writable.
            Assert.True(CheckWritePermissionsInApplicationDataFolder(Path.Combine(folder, "missing")));
            // The probe fails on a read-only system path.
            Assert.False(CheckWritePermissionsInApplicationDataFolder("/proc"));
        }

        [Fact]
        public void LibraryPathIsRegisteredUnderT4BAndOldEntriesRemoved()
        {
            var application = new UIControlledApplication();
            application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            {
                { "Framing", "old" }, { "T4R Framing", "older" }, { "Other", "keep" }
            });

            // Registering "Framing" stores it under "T4B Framing". It also removes the older plain
            // and "T4R" entries and leaves unrelated keys in place.
            SetLibraryPaths(application, "Framing", "/lib/framing");
            var paths = application.ControlledApplication.GetLibraryPaths();
            // The keys are sorted so the assertion does not depend on dictionary order.
            Assert.Equal(new[] { "Other", "T4B Framing" }, paths.Keys.OrderBy(k => k));
            Assert.Equal("/lib/framing", paths["T4B Framing"]);

            RemoveFromLibraryPath(application, "Framing");
            Assert.Equal(new[] { "Other" }, application.ControlledApplication.GetLibraryPaths().Keys);
        }
    }

    public class ColorRGBTests
    {
        [Fact]
        public void HslConvertsToRgbAndBack()
        {
            // Hue, saturation and lightness are fractions from 0 to 1. Hue 0 at full saturation
            // and half lightness is pure red, and H, S and L read back the same inputs.
            ColorRGB red = ColorRGB.FromHSL(0, 1, 0.5);
            Assert.Equal((255, 0, 0, 255), (red.R, red.G, red.B, red.A));
            Assert.Equal(0f, red.H);
            Assert.Equal(1f, red.S);
            Assert.Equal(0.5f, red.L);

            // A hue of 4/6 is blue. An alpha of 0.5 maps to 0.5 × 255 = 127.5, which becomes 128.
            ColorRGB blue = ColorRGB.FromHSLA(4.0 / 6, 1, 0.5, 0.5);
            Assert.Equal((0, 0, 255, 128), (blue.R, blue.G, blue.B, blue.A));
            Assert.Equal(2f / 3f, blue.H, 3);

            System.Drawing.Color color = blue;
            Assert.Equal(System.Drawing.Color.FromArgb(128, 0, 0, 255), color);
            Assert.Equal(255, ((ColorRGB)System.Drawing.Color.Lime).G);
        }

        [Fact]
        public void EdgeValuesOfHslFollowTheStatedRules()
        {
            // Lightness 0 gives black whatever the hue.
            ColorRGB black = ColorRGB.FromHSL(0.3, 1, 0);
            Assert.Equal((0, 0, 0), (black.R, black.G, black.B));
            // Hue 1.0 wraps around to the same red as hue 0.
            ColorRGB red = ColorRGB.FromHSL(1.0, 1, 0.5);
            Assert.Equal((255, 0, 0), (red.R, red.G, red.B));
            // An alpha above 1 comes out as 255, but a negative alpha throws OverflowException.
            Assert.Equal(255, ColorRGB.FromHSLA(0, 0, 1, 7).A);
            Assert.Throws<OverflowException>(() => ColorRGB.FromHSLA(0, 0, 1, -1));
        }
    }
}
