/*
 * Tests for the configuration tabs, tree window view models and dialog view models. Each test
 * builds a tab or view model and checks the image paths, tags and display names it exposes. The
 * checks also cover how those values change with hover commands, static host and material state,
 * the UI language and settings objects. Some tests write to GLOBAL_STATE or the UI language, so
 * each one either restores them itself or relies on Dispose to put the defaults back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using CyriZa.Revit.FramingExtensions4D;
using CyriZa.Revit.FramingExtensions4D.Forms;
using CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using CyriZa.Utilities.AppDomainUtils;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace Program.Tests;

public class TabsAndDialogsTests : IDisposable
{
    /// <summary>
    /// Base pack URI for the part configuration resources, with backslash separators. Expected
    /// image paths are built by appending folder and file names to it.
    /// </summary>
    private const string Resources = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

    /// <summary>
    /// xUnit builds a new instance for each test and disposes it afterwards. Resetting the static
    /// host type to Wall and the tool material to Wood means a test that changes them cannot alter
    /// the image folders that later tests expect.
    /// </summary>
    public void Dispose()
    {
        GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FrameHostType.Wall;
        GLOBAL_STATE.TOOL_MATERIAL = Autodesk.Revit.DB.Structure.StructuralMaterialType.Wood;
    }

    [Fact]
    public void PartConfigurationTab_ShowsDefaultImages_HoverVariants_AndRestoresThemOnLeave()
    {
        var tab = new LInnerCornerInnerTabProvider();
        var folder = Resources + "Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\LConnectionTree_Tab2";

        Assert.Equal("Inner Corner, Inner Sheathing", tab.DisplayName);
        Assert.Equal(folder + "_2D.png", tab.TabInnerImage);
        Assert.Equal(folder + "_3D.png", tab.TabOutterImage);

        // Trace: DisplayImage "P" adds "_P" to the 2D inner image and DisplayImageSecondary "Q"
        // adds "_Q" to the 3D outer image, each before ".png".
        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "P", DisplayImageSecondary = "Q" });
        Assert.Equal(folder + "_2D_P.png", tab.TabInnerImage);
        Assert.Equal(folder + "_3D_Q.png", tab.TabOutterImage);

        // The caption has no primary image, so the inner image falls back to the plain _2D file
        // while the outer image takes "_R".
        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImageSecondary = "R" });
        Assert.Equal(folder + "_2D.png", tab.TabInnerImage);
        Assert.Equal(folder + "_3D_R.png", tab.TabOutterImage);

        // A parameter that is not a UiGroupCaption leaves the outer image unchanged from the
        // previous hover.
        tab.MouseEnterCommand.Execute("not a caption");
        Assert.Equal(folder + "_3D_R.png", tab.TabOutterImage);

        // Leaving restores both default images, whatever the last hover was.
        tab.MouseLeaveCommand.Execute(null);
        Assert.Equal(folder + "_2D.png", tab.TabInnerImage);
        Assert.Equal(folder + "_3D.png", tab.TabOutterImage);
    }

    /// <summary>
    /// The rows show that Roof uses the same folder as Floor (FloorWood or FloorMetal by material)
    /// and that a Wall with a steel tool uses ImagesM. The Dispose defaults give the plain Images
    /// folder seen in the first test.
    /// </summary>
    [Theory]
    [InlineData(GLOBAL_STATE.FrameHostType.Floor, Autodesk.Revit.DB.Structure.StructuralMaterialType.Wood, "ImagesFloorWood")]
    [InlineData(GLOBAL_STATE.FrameHostType.Roof, Autodesk.Revit.DB.Structure.StructuralMaterialType.Steel, "ImagesFloorMetal")]
    [InlineData(GLOBAL_STATE.FrameHostType.Wall, Autodesk.Revit.DB.Structure.StructuralMaterialType.Steel, "ImagesM")]
    public void PartConfigurationTab_SwapsTheImageFolderForTheHostAndTheSteelTool(GLOBAL_STATE.FrameHostType host,
        Autodesk.Revit.DB.Structure.StructuralMaterialType material, string folder)
    {
        GLOBAL_STATE.FRAME_HOST_TYPE = host;
        GLOBAL_STATE.TOOL_MATERIAL = material;

        // The tab is created after the static state is set, so the asserts show the folder as
        // resolved for that host and material.
        var tab = new CncNailingTab();

        Assert.Equal(Resources + folder + "\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
    }

    [Fact]
    public void AddRemoveConfigurationTabBuilder_BuildsATabThatHandsItselfToTheOwnersActions()
    {
        // The add and remove actions store whatever tab they receive, so the asserts can check
        // that the tab passes itself.
        TreeViewTabProviderWithAddRemove added = null, removed = null;
        var data = new object();

        var tab = AddRemoveConfigurationTabBuilder.InitNew()
            .SetTagName("SidingNailing")
            .SetDisplayName("Siding Nailing")
            .SetDataContext(data)
            .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => added = t))
            .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => removed = t))
            .Build();

        Assert.Equal("SidingNailing", tab.TAG);
        Assert.Equal("Siding Nailing", tab.DisplayName);
        Assert.Same(data, tab.Data);
        // The inner image file name is built from the tag given to SetTagName.
        Assert.EndsWith("\\CNC\\SidingNailing_Tab_2D.png", tab.TabInnerImage);
        tab.AddTabCommand.Execute(null);
        tab.RemoveTabCommand.Execute(null);
        Assert.Same(tab, added);
        Assert.Same(tab, removed);
        // A builder given no settings produces a tab whose CanAddTab is false.
        Assert.False(AddRemoveConfigurationTabBuilder.InitNew().Build().CanAddTab);
    }

    [Fact]
    public void SmartDetailsTab_HasItsTag_AndItsPictureInTheSessionLanguage()
    {
        // The language is set before construction because the tab's picture carries the language
        // suffix (_DE here). It is switched back to "en" at once so that later tests see English.
        ConfigAppDomain.SetDesiredLanguage("de");
        var tab = new PointEndFacesTab(null, null, null, new WeakFunc<bool>(() => false));
        ConfigAppDomain.SetDesiredLanguage("en");

        Assert.Equal("PointEndFacesTab", tab.TAG);
        Assert.Equal("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\PointEndFacesTree_Tab1_2D_DE.png", tab.TabInnerImage);
        Assert.False(tab.CanRemoveTab);
    }

    [Fact]
    public void SmartAssembliesTemplates_HoldATemplateForEveryTab()
    {
        var vm = new SmartAssembliesTreeWindowVM(new SmartAssembliesSettingsVM());
        // XAML namespace that holds the x:Key attribute.
        XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
        // Only the direct children of the root of Templates.xaml in the output folder are read,
        // and only DataTemplate elements supply keys.
        var keys = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates.xaml")).Root
            .Elements().Where(e => e.Name.LocalName == "DataTemplate").Select(e => (string)e.Attribute(x + "Key")).ToList();

        // Every tab of every tree node must have a DataTemplate keyed by its TAG.
        Assert.All(vm.TreeNodes.SelectMany(n => n.TabsProvider), tab => Assert.Contains(tab.TAG, keys));
    }

    [Fact]
    public void SmartAssembliesTree_BuildsFourNodes_AndItsPreviewsFollowTheSettings()
    {
        var settings = new SmartAssembliesSettingsVM();
        var vm = new SmartAssembliesTreeWindowVM(settings);
        // ToDictionary throws on a repeated key, so the tabs under all nodes must have distinct
        // TAGs, even though two nodes share the tag "DimPriority".
        var tabs = vm.TreeNodes.SelectMany(n => n.TabsProvider).ToDictionary(t => t.TAG);
        // Only the last backslash-separated segment of the inner image path is compared, which is
        // the file name.
        string Inner(string tag) => tabs[tag].TabInnerImage.Split('\\').Last();

        Assert.Equal(new[] { "MainElementGeometry", "SmartDimensions", "DimPriority", "DimPriority" }, vm.TreeNodes.Select(n => n.TAG));
        Assert.Equal("Smart Dimensions", tabs["SmartDimensioningTabTemplate"].DisplayName);
        Assert.Equal("CommonDimensioningFS.png", Inner("CommonDimensioningInView"));
        Assert.Equal("OpeningsDC.png", Inner("Openings"));

        // Switching SIDE off and BACK on changes the common dimensioning preview from the FS file
        // to the FB file. This shows the image follows the settings object after construction.
        settings.MainElementPriorities.Priorities.Single(p => p.Item == DimensionElementsInViewPosition.SIDE).IsOn = false;
        settings.MainElementPriorities.Priorities.Single(p => p.Item == DimensionElementsInViewPosition.BACK).IsOn = true;
        Assert.Equal("CommonDimensioningFB.png", Inner("CommonDimensioningInView"));

        // These five settings together select the NSJALL cuts preview and the NSJDO openings
        // preview.
        settings.PositioningRule = DimensionPositioningRules.NoSort;
        settings.JoinStandartCuts = true;
        settings.JoinStandartAndNonStandartCuts = true;
        settings.JoinOpeningsInOneLine = true;
        settings.CutIsOpeningIfBiggerThen = 5;
        Assert.Equal("StandartCutsNSJALL.png", Inner("StandartCuts"));
        Assert.Equal("OpeningsNSJDO.png", Inner("Openings"));

        settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
        Assert.Equal("JointDimensionsJ.png", Inner("MESlitOnEquality"));

        settings.DimesnionPrioritys.Priority.Single(p => p.Item == DimensionableItemType.Tendons).IsSelected = true;
        // The priority preview is read from the outer image, not the inner one.
        Assert.Equal("DimensionPrioritySideTD.png", tabs["DimensioningPriority"].TabOutterImage.Split('\\').Last());

        var notes = settings.DimesnionPrioritys.NotePositioningSettings;
        // Two note flags give the C preview. Adding the right underline and PutNoteUnderlines
        // changes it to TRC.
        notes.NoteUnderlineTop = true;
        notes.JoinDimensionCorners = true;
        Assert.Equal("NotePositioningC.png", Inner("NotesPositioning"));
        notes.NoteUnderlineRight = true;
        notes.PutNoteUnderlines = true;
        Assert.Equal("NotePositioningTRC.png", Inner("NotesPositioning"));
    }

    /// <summary>
    /// Each row supplies a new instance, and every dialog view model here has to be a
    /// ViewModelBaseForDetails to bind to the test parameter.
    /// </summary>
    public static IEnumerable<object[]> Dialogs() => new[]
    {
        new object[] { new ConfigurationSelectionMainViewModel() },
        new object[] { new ConfigurationSettingsMainViewModel() },
        new object[] { new DimensionConfigurationMainViewModel() },
        new object[] { new AsyncMainViewModel() }
    };

    [Theory]
    [MemberData(nameof(Dialogs))]
    public void CloseView_HandsTheDialogResultToTheCloseSubscriber(ViewModelBaseForDetails viewModel)
    {
        var results = new List<bool>();
        // The Close event delivers a bool, so the list's Add method can subscribe directly.
        viewModel.Close += results.Add;

        // Two calls in a row check that each result reaches the subscriber in order and that the
        // first close does not remove the handler.
        viewModel.CloseView(true);
        viewModel.CloseView(false);

        Assert.Equal(new[] { true, false }, results);
    }

    [Fact]
    public void DimensionSideAndJoinBetweenItem_NamesItsPosition_AndReportsCreateDimensions()
    {
        // A fresh item is made for each position, so one name cannot affect another.
        string Name(DimensionElementsInViewPosition position) => new DimensionSideAndJoinBetweenItem { Position = position }.Name;
        var item = new DimensionSideAndJoinBetweenItem();
        var changed = new List<string>();
        item.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        item.CreateDimensions = true;
        item.JoinDimensionsBetweenPositions = true;

        Assert.Equal("Front Elements in View", Name(DimensionElementsInViewPosition.FACE));
        Assert.Equal("Back Elements in View", Name(DimensionElementsInViewPosition.BACK));
        Assert.Equal("Side Elements in View", Name(DimensionElementsInViewPosition.SIDE));
        // INSIDE has no readable name and comes back as the bare enum text.
        Assert.Equal("INSIDE", Name(DimensionElementsInViewPosition.INSIDE));
        // Only CreateDimensions raised PropertyChanged here. Setting
        // JoinDimensionsBetweenPositions raised no event in this test.
        Assert.Equal(new[] { "CreateDimensions" }, changed);
    }
}
