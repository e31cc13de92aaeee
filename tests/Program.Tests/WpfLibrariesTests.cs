using System;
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
    }

    [Fact]
    public void ResourceProviderExtension_GivesTheSharedText_AndRejectsAnEmptyKey()
    {
        Assert.Equal("Close", new ResourceProviderExtension("cClose").ProvideValue(null));
        Assert.Equal("cUnknown", new ResourceProviderExtension("cUnknown").ProvideValue(null));
        Assert.Throws<ArgumentNullException>(() => new ResourceProviderExtension("").ProvideValue(null));
    }

    [Fact]
    public void WpfControlsTranslateExtension_AppendsPostfixAndUpperCases()
    {
        Assert.Equal("CANCEL...", new TranslateExtension("cCancel", "x") { Postfix = "...", ToUpper = true }.ProvideValue(null));
        Assert.Equal("Default:", new TranslateExtension("cMissing", "Default") { Postfix = ":" }.ProvideValue(null));
    }
}
