/*
 * Tests for the shared AppDomain configuration values, the per-product application data files,
 * library path registration and HSL colour conversion. Test parallelization is turned off for the
 * whole assembly because these tests and the tab tests change process-wide state: AppDomain data,
 * the XDG_CONFIG_HOME environment variable, the UI language and static globals.
 * ApplicationDataTests points the data folder at a fresh temporary directory for each test. It
 * sets the product and sub-product keys so that files land under <temp>/Prod/Walls.
 */
using System;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using CyriZa.ProgressBar;
using CyriZa.Utilities.AppDomainUtils;
using CyriZa.Utilities.ColorUtilities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests;

public class ConfigAppDomainTests
{
    [Fact]
    public void InitAppDomain_SharesValuesThroughTheAppDomain_AndHidesTheCancelButton()
    {
        ConfigAppDomain.SetActiveFunction("Framing");
        // After InitAppDomain, the product is stored under the given AppDomain key and the help
        // URL and display name can be read back. The active function set just before comes back
        // empty, and the progress cancel button is hidden.
        ConfigAppDomain.InitAppDomain("de", "Prod", "CLT", "https://help.local/", "Smart Walls");

        Assert.Equal("Prod", AppDomain.CurrentDomain.GetData("ApplicationData_ProductH78"));
        Assert.Equal("https://help.local/", ConfigAppDomain.GetHelpUrl());
        Assert.Equal("Smart Walls", ConfigAppDomain.GetComponentDisplayName());
        Assert.Equal("", ConfigAppDomain.GetActiveFunction());
        Assert.False(Progress.CancelButtonVisible);
    }

    [Theory]
    [InlineData("DOCUMENTATION", "", true, false)]
    [InlineData("OTHER", "DOCUMENTATION", true, false)]
    [InlineData("OAK", "DOCUMENTATION", true, true)]
    [InlineData("documentation", "CLT", false, false)]
    public void ProductChecks_ReadTheSubProductKeys(string subProduct, string subProductClt, bool documentation, bool clt)
    {
        // Both sub-product keys are written on every row, so no value from an earlier row carries
        // over.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH78", subProduct);
        ConfigAppDomain.SetValue("ApplicationData_SubProductH78CLT", subProductClt);

        // The rows show a case-sensitive match: "DOCUMENTATION" in either key counts as
        // documentation, while lower case does not. Only the OAK row counts as CLT. The combined
        // check is the OR of the other two.
        Assert.Equal(documentation, ConfigAppDomain.IsSmartDocumentation());
        Assert.Equal(clt, ConfigAppDomain.IsWoodFramingClt());
        Assert.Equal(documentation || clt, ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
    }

    [Fact]
    public void SetDesiredLanguage_FallsBackToEnglish()
    {
        ConfigAppDomain.SetDesiredLanguage("fi");
        Assert.Equal("fi", ConfigAppDomain.GetDesiredLanguage("x"));
        // A blank language falls back to "en".
        ConfigAppDomain.SetDesiredLanguage(" ");
        Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("x"));
    }

    [Fact]
    public void GetHelpAdress_ReadsTheUrlStoredUnderTheComponentsAppGuid()
    {
        // The help URL is stored under the component's AppGuid value followed by "HelpUrl".
        ConfigAppDomain.SetValue("1234HelpUrl", "https://help.local/walls");
        var component = new Component();
        component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "1234" });

        Assert.Equal("https://help.local/walls", ConfigAppDomain.GetHelpAdress(component));
        // A component without an AppGuid parameter, default or with an empty array, gives an empty
        // string rather than an exception.
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(new Component()));
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(new Component { Parameters = new Parameter[0] }));
    }
}

public class ApplicationDataTests : IDisposable
{
    /// <summary>
    /// A unique folder name for each test instance keeps files from different tests apart.
    /// </summary>
    private readonly string _appData = Path.Combine(Path.GetTempPath(), "appdata-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// The previous XDG_CONFIG_HOME value is kept so that Dispose can put it back, even if it was
    /// unset.
    /// </summary>
    private readonly string _oldXdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

    public ApplicationDataTests()
    {
        Directory.CreateDirectory(_appData);
        // The application data folder is resolved from XDG_CONFIG_HOME, so pointing it here moves
        // all files into the temporary folder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _appData);
        ConfigAppDomain.SetValue("ApplicationData_ProductH78", "Prod");
        ConfigAppDomain.SetValue("ApplicationData_SubProductH78", "Walls");
        ConfigAppDomain.SetValue("ApplicationData_SubProductH78CLT", "");
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldXdg);
        // Recursive delete removes the product subfolders and any files created by the test.
        Directory.Delete(_appData, true);
    }

    public class Settings
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    [Fact]
    public void GetFileName_SettlesAnExistingFileByItsAction()
    {
        var folder = Path.Combine(_appData, "Prod", "Walls");
        // The colon in the requested name becomes an underscore in the returned path.
        var existing = ApplicationData.GetFileName("a:b.xml", ApplicationData.FileExistsAction.None);
        File.WriteAllText(existing, "x");

        // The returned path may contain backslashes. They are turned into forward slashes before
        // comparing with a Path.Combine result.
        Assert.Equal(Path.Combine(folder, "a_b.xml"), Path.GetFullPath(existing.Replace('\\', '/')));
        // With None, an existing file keeps its name and is not touched.
        Assert.Equal(existing, ApplicationData.GetFileName("a:b.xml", ApplicationData.FileExistsAction.None));
        Assert.True(File.Exists(existing));
        // AddIndex inserts 1 before the extension and keeps the existing file.
        Assert.EndsWith("a_b1.xml", ApplicationData.GetFileName("a:b.xml", ApplicationData.FileExistsAction.AddIndex));
        Assert.True(File.Exists(existing));
        // DeleteOrAddIndex deletes the existing file and returns its name again.
        Assert.Equal(existing, ApplicationData.GetFileName("a:b.xml", ApplicationData.FileExistsAction.DeleteOrAddIndex));
        Assert.False(File.Exists(existing));
        File.WriteAllText(existing, "x");
        ApplicationData.GetFileName("a:b.xml", ApplicationData.FileExistsAction.Delete);
        Assert.False(File.Exists(existing));

        // The relative name is combined with the given folder instead of the product folder.
        var inFolder = ApplicationData.GetFileNameInFolder("sub\\c.xml", _appData, ApplicationData.FileExistsAction.None);
        File.WriteAllText(inFolder, "x");
        Assert.Equal(Path.Combine(_appData, "sub", "c.xml"), inFolder.Replace('\\', '/'));
    }

    [Fact]
    public void SerializeXml_ThenDeserializeXml_GivesTheObjectBack()
    {
        ApplicationData.SerializeXml(new Settings { Name = "studs", Count = 3 }, "settings.xml");
        // The second write to the same file name replaces the first.
        ApplicationData.SerializeXml(new Settings { Name = "plates", Count = 4 }, "settings.xml");

        var back = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");

        Assert.Equal("plates", back.Name);
        Assert.Equal(4, back.Count);
        // A file that does not exist gives null.
        Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml"));
        File.WriteAllText(ApplicationData.GetFilePath("broken.xml"), "<Settings>");
        // With the extra true argument, a malformed file gives null instead of failing the call.
        Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "broken.xml", true));
        Assert.Null(ApplicationData.DeserializeXmlFromPath(typeof(Settings), ApplicationData.GetFilePath("settings.xml").Replace("settings", "other"), true));
    }

    [Fact]
    public void CheckWritePermissionsInApplicationDataFolder_WritesAndRemovesItsProbe()
    {
        // The probe file is removed again, leaving the folder empty. A folder that does not exist
        // yet also passes.
        Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder());
        Assert.Empty(Directory.GetFiles(_appData));
        Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(Path.Combine(_appData, "none")));
    }

    [Fact]
    public void SetLibraryPaths_AddsThePrefixedEntry_AndRemoveFromLibraryPathDropsEveryForm()
    {
        var application = new UIControlledApplication();
        application.ControlledApplication.SetLibraryPaths(new System.Collections.Generic.Dictionary<string, string>
        {
            ["Walls"] = "old", ["T4R Walls"] = "older", ["Other"] = "kept"
        });

        // Registration drops both the "Walls" and "T4R Walls" entries, keeps "Other", and adds the
        // path under "T4B Walls", which leaves two entries.
        ApplicationData.SetLibraryPaths(application, "Walls", "/lib/walls");

        var paths = application.ControlledApplication.GetLibraryPaths();
        Assert.Equal(2, paths.Count);
        Assert.Equal("/lib/walls", paths["T4B Walls"]);

        // Removal drops the prefixed form as well, leaving only the unrelated entry.
        ApplicationData.RemoveFromLibraryPath(application, "Walls");
        Assert.Equal(new[] { "Other" }, application.ControlledApplication.GetLibraryPaths().Keys);
    }
}

public class ColorRGBTests
{
    /// <summary>
    /// With saturation 1 and lightness 0.5, each sixth of the hue range gives a pure primary or
    /// secondary colour. Hue 1.0 wraps back to red, and alpha defaults to 255.
    /// </summary>
    [Theory]
    [InlineData(0.0, 255, 0, 0)]
    [InlineData(1.0 / 6, 255, 255, 0)]
    [InlineData(2.0 / 6, 0, 255, 0)]
    [InlineData(3.0 / 6, 0, 255, 255)]
    [InlineData(4.0 / 6, 0, 0, 255)]
    [InlineData(5.0 / 6, 255, 0, 255)]
    [InlineData(1.0, 255, 0, 0)]
    public void FromHSL_PicksTheSextantOfTheHue(double hue, byte r, byte g, byte b)
    {
        var color = ColorRGB.FromHSL(hue, 1.0, 0.5);

        Assert.Equal(new[] { r, g, b, (byte)255 }, new[] { color.R, color.G, color.B, color.A });
    }

    [Fact]
    public void FromHSLA_ReadsBackHslAndAlpha_AndBlackStaysBlack()
    {
        // Trace: an alpha of 0.5 times 255 is 127.5, which is read back as 128. H, S and L come
        // back within two decimal places.
        var color = ColorRGB.FromHSLA(0.25, 0.5, 0.25, 0.5);

        Assert.Equal(0.25, color.H, 2);
        Assert.Equal(0.5, color.S, 2);
        Assert.Equal(0.25, color.L, 2);
        Assert.Equal(128, color.A);
        // At lightness 0, any hue and saturation give black.
        var black = ColorRGB.FromHSL(0.3, 1.0, 0.0);
        Assert.Equal(new byte[] { 0, 0, 0 }, new[] { black.R, black.G, black.B });
        // A negative alpha is expected to throw OverflowException.
        Assert.Throws<OverflowException>(() => ColorRGB.FromHSLA(0.3, 1.0, 0.5, -1));
    }
}
