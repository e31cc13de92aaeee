/*
 * Tests for the WPF helper libraries: Preloader.Load must bring each listed assembly into the
 * current AppDomain. The two markup extensions must return shared text for a key, falling back to
 * the key or a default when the key is unknown.
 */
using System;
using System.Linq;
using CyriZa.Wpf.Controls.Converters;
using CyriZa.Wpf.Preload;
using Xunit;

namespace Program.Tests;

public class WpfLibrariesTests
{
    [Fact]
    public void Preloader_Load_CreatesOneObjectOfEachLibrary()
    {
        Preloader.Load();
        var loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToList();
        Assert.All(new[] { "CyriZa.Wpf.Extensions", "CyriZa.Wpf.Styles", "CyriZa.Wpf.Controls", "CyriZa.Wpf.Common", "Ac.WpfControls",
            "CyriZa.TreeListViewControl", "CyriZa.HelpWindow", "CyriZa.Microsoft.Xaml.Behaviors", "CyriZa.DataAnalytics" },
            name => Assert.Contains(name, loaded));
    }

    [Fact]
    public void ResourceProviderExtension_GivesTheSharedText_AndRejectsAnEmptyKey()
    {
        Assert.Equal("Close", new ResourceProviderExtension("cClose").ProvideValue(null));
        // An unknown key comes back unchanged.
        Assert.Equal("cUnknown", new ResourceProviderExtension("cUnknown").ProvideValue(null));
        Assert.Throws<ArgumentNullException>(() => new ResourceProviderExtension("").ProvideValue(null));
    }

    [Fact]
    public void WpfControlsTranslateExtension_AppendsPostfixAndUpperCases()
    {
        Assert.Equal("CANCEL...", new TranslateExtension("cCancel", "x") { Postfix = "...", ToUpper = true }.ProvideValue(null));
        // A missing key uses the default argument, and the postfix is still appended.
        Assert.Equal("Default:", new TranslateExtension("cMissing", "Default") { Postfix = ":" }.ProvideValue(null));
    }
}
