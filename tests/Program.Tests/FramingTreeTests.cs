/*
 * Checks the view model that gives each node of the framing configuration tree its caption, icon
 * path, preview image name and visibility by host type, material and layout, along with a few
 * neighbouring classes: frame configurations, saved type matching, mark parameters, view naming
 * and a visibility lock. Several tests change static GLOBAL_STATE and GLOBAL_SETTINGS values, and
 * xUnit builds a new instance for each test and calls Dispose after it, which puts those values
 * back to a wall host, wood material and a closed tree. The static error log read by the view
 * naming test is cleared by that test itself before it acts.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using CyriZa.Revit.FramingExtensions4D;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using CyriZa.Revit.FramingExtensions4D.Classes.Mark;
using CyriZa.Revit.FramingExtensions4D.Classes.WorkShop;
using CyriZa.Revit.FramingExtensions4D.Forms;
using CyriZa.Revit.FramingExtensions4D.Forms.RP;
using CyriZa.Revit.FramingExtensions4D.Forms.SmartAssemblies.ViewModels.Part;
using CyriZa.Wpf.Extensions.ObservableCollections;
using CyriZa.WorkshopDrawings.Assembly.Log;
using Tallenex.Revit.Framing4D.UI.ViewModels;
using Xunit;
using static CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace Program.Tests;

public class FramingTreeTests : IDisposable
{
    /// <summary>
    /// The pack URI prefix of the tree icon folder; each expected icon path appends a subfolder and
    /// file name with backslashes, so the expectations only match if the view model builds its
    /// paths with the same separator.
    /// </summary>
    private const string Tree = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

    public void Dispose()
    {
        // Fixed defaults are written instead of values saved before the test, so a test that needs
        // any other starting state must set it itself.
        GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FrameHostType.Wall;
        GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Wood;
        GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
    }

    /// <summary>
    /// A plain instance of RuleParameterProviderExtendedBase with nothing overridden, used as a
    /// group inside a tab in the tab naming test.
    /// </summary>
    private class Group : RuleParameterProviderExtendedBase
    {
    }

    [Fact]
    public void FloorHost_TakesTheFloorIconsPreviewsAndCaptions_AndHidesTheWallConnections()
    {
        // On a floor host the wall node keeps its wall caption, while other nodes take floor
        // captions and icons from the FloorFrame subfolder. The second nogging row takes the
        // ContinuousNoging icon but the Bridging preview. Door, L and T connections are expected
        // hidden, and Ridge visible.
        var nodes = new TreeNodesInfoVM(FrameHostType.FloorFrame);

        Assert.Equal("Wall Framing", nodes.WallFraming.DisplayName);
        Assert.Equal("Details on Beams", nodes.DetailsOnStud.DisplayName);
        Assert.Equal(Tree + "FloorFrame\\Window_Framing.png", nodes.WindowFraming.ResourceImage);
        Assert.Equal(Tree + "FloorFrame\\Noging.png", nodes.Nogging.ResourceImage);
        Assert.Equal(Tree + "FloorFrame\\ContinuousNoging.png", nodes.Nogging2.ResourceImage);
        Assert.Equal("FloorOpeningFrame", nodes.OpeningFraming.PreviewResourceImage);
        Assert.Equal("Bridging", nodes.Nogging2.PreviewResourceImage);
        Assert.Equal("Bracing", nodes.Brace.PreviewResourceImage);
        Assert.False(nodes.DoorFraming.IsVisible || nodes.LConnection.IsVisible || nodes.TConnection.IsVisible);
        Assert.True(nodes.Ridge.IsVisible);
    }

    [Fact]
    public void RoofHost_CaptionsTheWallNodeAsRoof_AndTakesTheRoofIcons()
    {
        // The static host type is set to roof as well as passing RoofFrame, so the expectations
        // hold whichever of the two the view model reads; Dispose sets it back to wall afterwards.
        GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FrameHostType.Roof;

        var nodes = new TreeNodesInfoVM(FrameHostType.RoofFrame);

        Assert.Equal("Rafters and Plates", nodes.WallFraming.DisplayName);
        Assert.Equal(Tree + "RoofFrame\\Bracing.png", nodes.Brace.ResourceImage);
        Assert.Equal("RoofWallFrame", nodes.CommonSettings.PreviewResourceImage);
        Assert.Equal("Ridge Beam", nodes.Ridge.DisplayName);
    }

    [Fact]
    public void SteelNoggings_ShowBridgingOnWalls_AndTheHostFolderOnFloors()
    {
        // The same material overload gives different results by host: on walls both nogging rows
        // take Bridging.png from the tree root, while on floors the icon stays the floor one and
        // only the preview name becomes Bridging.
        var wall = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
        var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);

        Assert.Equal(Tree + "Bridging.png", wall.Nogging.ResourceImage);
        Assert.Equal(Tree + "Bridging.png", wall.Nogging2.ResourceImage);
        Assert.Equal("Bridging", wall.Nogging.PreviewResourceImage);
        Assert.Equal(Tree + "FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
        Assert.Equal("Bridging", floor.Nogging.PreviewResourceImage);
    }

    [Fact]
    public void SidingAndBattenLayouts_SetTheirCaptionsIconsAndVisibility()
    {
        // The static factories set the layout type themselves: Siding for flooring and Batting for
        // battens. Siding on a floor takes flooring captions, with icons from two different
        // subfolders, hides the L connection and shows cut openings. Battens on a wall keep the L
        // connection visible.
        var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
        var batten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);

        Assert.Equal(ConfigurationType.Siding, siding.Ct);
        Assert.Equal("Transverse Flooring", siding.Nogging.DisplayName);
        Assert.Equal("Longitudinal Flooring", siding.VerticalNogging.DisplayName);
        Assert.Equal(Tree + "Floor_Flooring\\FLFlooring.png", siding.VerticalNogging.ResourceImage);
        Assert.Equal(Tree + "FloorFrame\\AddVer.png", siding.VerAdditionalElements.ResourceImage);
        Assert.False(siding.LConnection.IsVisible);
        Assert.True(siding.CutOpenings.IsVisible);

        Assert.Equal(ConfigurationType.Batting, batten.Ct);
        Assert.Equal("Horizontal Nailer", batten.Nogging.DisplayName);
        Assert.Equal("Vertical Nogging", batten.VerticalNogging.DisplayName);
        Assert.Equal(Tree + "HorizontalNailer\\Noging.png", batten.Nogging.ResourceImage);
        Assert.Equal("BattenOpeningFrame", batten.WindowFraming.PreviewResourceImage);
        Assert.True(batten.LConnection.IsVisible);
    }

    [Fact]
    public void ConcreteTool_HidesRidgeAndBrace_UnlessTheWholeTreeIsOpen()
    {
        // The material comes only from the static TOOL_MATERIAL, since GetSidingInfo is given no
        // material. Ridge is hidden first; once OPEN_ALL_TREE is set, Brace, a different node, is
        // expected to be visible.
        GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Concrete;
        Assert.False(TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).Ridge.IsVisible);

        GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
        Assert.True(TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).Brace.IsVisible);
    }

    [Fact]
    public void GetPreviewImage_JoinsTheConfigurationPrefixAndTheStudPicture()
    {
        // Traced cases: the wall gives the prefix "WindowFraming", an underscore and "King_Studs".
        // The log layout maps a door prefix with a sill stud to its window picture. A bottom
        // cripple stud falls back to the door node's own preview. On the wood floor, a cut plate
        // and a nogging each get the Floor prefix, and a Ridge prefix with INVALID falls back to
        // "FloorOpeningFrame".
        var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
        var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
        var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame) { Ct = ConfigurationType.Wood };

        Assert.Equal("WindowFraming_King_Studs", wall.GetPreviewImage("WindowFraming", StudType.KingStud));
        Assert.Equal("LogWindowFraming_Sill", log.GetPreviewImage("DoorFraming", StudType.SillStud));
        Assert.Equal(log.DoorFraming.PreviewResourceImage, log.GetPreviewImage("DoorFraming", StudType.BottomCripleStud));
        Assert.Equal("FloorWallFraming_Bottom_Plate_Cut", floor.GetPreviewImage("Bottom_Plate_Cut", StudType.BottomStud));
        Assert.Equal("FloorNogging", floor.GetPreviewImage("Nogging", StudType.NoggingStud));
        Assert.Equal("FloorOpeningFrame", floor.GetPreviewImage("Ridge", StudType.INVALID));
    }

    [Fact]
    public void SetToTabs_PushesCaptionIconAndVisibilityByTag_KeepingVisibilityWhenTheTreeIsOpen()
    {
        // Tabs are matched to nodes by TAG. The door tab takes the floor caption and icon, and it
        // is hidden because doors are hidden on floors. The holes tab only takes its beam caption.
        var nodes = new TreeNodesInfoVM(FrameHostType.FloorFrame);
        var door = new NameIRuleParameterProviderExtended { TAG = "DoorFraming" };
        var holes = new NameIRuleParameterProviderExtended { TAG = "VerHoleElements" };
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended> { door, holes };

        nodes.SetTo(tabs);

        Assert.Equal("Door Framing", door.Name);
        Assert.Equal(Tree + "FloorFrame\\Door_Framing.png", door.ImageResourceName);
        Assert.False(door.IsVisible);
        Assert.Equal("Service Holes in Beams", holes.Name);

        // With the whole tree open, a second SetTo is expected to leave a visibility set by hand
        // as it is, instead of hiding the door tab again.
        GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
        door.IsVisible = true;
        nodes.SetTo(tabs);
        Assert.True(door.IsVisible);
    }

    [Fact]
    public void SetTabNames_NamesGroupsByStudType_WithNoggingSuffixes_AndSparesCustomNames()
    {
        // The Nogging tab holds groups that show each naming rule. Nogging rows take "Bridging"
        // with a Roman suffix from Index + 1: index 0 has no suffix and index 2 gives III. A
        // nogging block with index 1 gets the Arabic suffix 2 instead. The TAG "CustomDisplayName"
        // keeps a custom name, and an INVALID stud type takes its GroupName.
        var nodes = new TreeNodesInfoVM(FrameHostType.WallFrame);
        var first = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 0 };
        var third = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 2 };
        var block = new NoggingBlockVm { StudsType = StudType.NoggingStud, Index = 1 };
        var custom = new Group { TAG = "CustomDisplayName", StudsType = StudType.KingStud, DisplayName = "Mine" };
        var unnamed = new Group { StudsType = StudType.INVALID, GroupName = "Group" };
        var inner = new Group { StudsType = StudType.HeaderStud };
        // The opening group's TAG "CustomHeaderSill" keeps its own caption, but the group nested
        // in its rule parameter's ValueObject is still named from its HeaderStud type as "Header".
        var opening = new OpeningGroup { TAG = "CustomHeaderSill", DisplayName = "Kept" };
        opening.RuleParameters.Add(new RuleParameterExtended
        {
            ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { inner }
        });
        var nogging = new NameIRuleParameterProviderExtended { TAG = "Nogging" };
        foreach (var group in new IRuleParameterExtendedProvider[] { first, third, block, custom, unnamed, opening })
            nogging.RuleParamProvider.Add(group);
        // A group under the DetailsOnStud tab is expected to keep its name "x" even though it is a
        // nogging row.
        var skipped = new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud" };
        var untouched = new NoggingInfoVM { StudsType = StudType.NoggingStud, DisplayName = "x" };
        skipped.RuleParamProvider.Add(untouched);

        nodes.SetTabNames(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { nogging, skipped }, StructuralMaterialType.Steel);

        Assert.Equal("Bridging", first.DisplayName);
        Assert.Equal("Bridging III", third.DisplayName);
        Assert.Equal("Bridging 2", block.DisplayName);
        Assert.Equal("Mine", custom.DisplayName);
        Assert.Equal("Group", unnamed.DisplayName);
        Assert.Equal("Kept", opening.DisplayName);
        Assert.Equal("Header", inner.DisplayName);
        Assert.Equal("x", untouched.DisplayName);
    }

    /// <summary>
    /// A plain instance of DoubleTabOpeningRuleParameterProviderBase with nothing overridden, for
    /// the opening case in the tab naming test.
    /// </summary>
    private class OpeningGroup : DoubleTabOpeningRuleParameterProviderBase
    {
    }

    [Fact]
    public void FrameConfiguration_None_IsNamedByTheNoneDescription_AndDisplayNameFallsBackToName()
    {
        // The None configuration has the name "<None>", the Guid "-1" and the type NONE. The last
        // check shows that the constructor's fifth argument becomes DisplayName.
        var none = FrameConfigurationBase.GetNone();

        Assert.Equal("<None>", none.Name);
        Assert.Equal("<None>", none.DisplayName);
        Assert.Equal("-1", none.Guid);
        Assert.Equal(ConfigurationType.NONE, none.Ct);
        Assert.Equal("Shown", new FrameConfigurationBase("n", "g", ConfigurationType.Wood, 3, "Shown").DisplayName);
    }

    [Fact]
    public void OriginalTypeInfo_MatchesBySavedNamesAndUid_IgnoringSize()
    {
        // Matching goes by family name, type name and UID only: a Width of 50 against a saved 45
        // still matches, and so does a CommonTypeInfoBase with the same three values. A different
        // UID or a null argument does not match.
        var saved = new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u1", Width = 45, Depth = 95 };
        var missing = new OriginalTypeInfoNotFoundInCurrentProject(saved);

        Assert.True(missing.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u1", Width = 50 }));
        Assert.True(missing.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u1" }));
        Assert.False(missing.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u2" }));
        Assert.False(missing.IsEqaulTo((SerializedType)null));
    }

    [Fact]
    public void MarkParametersWithFramingLayer_Apply_WritesFramingAndBaseParameters()
    {
        // The element gets the four parameters that Apply writes to. In the first call the wood
        // grade stays null although WoodGrade is set. In the second call, with true, the grade is
        // written, the unset Mark becomes an empty string and the unset Framing keeps "Wall A".
        var element = new Element(new ElementId(7));
        var framing = element.AddParameter("Framing");
        var layer = element.AddParameter("Framing Layer");
        var mark = element.AddParameter("Mark");
        var grade = element.AddParameter("FM Wood Grade");

        new MarkParametersWithFramingLayer { Framing = "Wall A", FramingLayer = "Outer", Mark = "S12", WoodGrade = "C24" }.Apply(element);
        Assert.Equal(new[] { "Wall A", "Outer", "S12", null }, new[] { framing.AsString(), layer.AsString(), mark.AsString(), grade.AsString() });

        new MarkParametersWithFramingLayer { FramingLayer = "Inner", WoodGrade = "C30" }.Apply(element, true);
        Assert.Equal(new[] { "Wall A", "Inner", "", "C30" }, new[] { framing.AsString(), layer.AsString(), mark.AsString(), grade.AsString() });
    }

    [Fact]
    public void SetViewName_RenamesAFreeName_FallsBackToANumberedName_AndLogsWhenTaken()
    {
        // A second view already holds "A-Section 3", and the View here refuses a name in use by
        // throwing, which drives the failure cases below. The error log is static, so it is
        // cleared first.
        var document = new Document();
        document.Add(new View(new ElementId(1)) { Name = "A-Section 3" });
        var view = document.Add(new View(new ElementId(2)) { Name = "old" });
        var item = new ViewConfigItem();
        AssemblyErrorLoger.Items.Clear();

        Assert.True(item.SetViewName(view, "Plan", "A-"));
        Assert.Equal("A-Plan", view.Name);

        // With retry on, the taken name gets a "1" appended ("A-Section 31") and the call still
        // returns false. One message names the name that was asked for.
        Assert.False(item.SetViewName(view, "Section 3", "A-", tryToSetOtherNameIfFailedToSetPassedOne: true));
        Assert.Equal("A-Section 31", view.Name);
        Assert.Equal("The assembly view could not be named \"A-Section 3\".", AssemblyErrorLoger.Items.Single().Message);

        // When no retry is asked for, a failed rename leaves the current name. With addErrorsToLog
        // false nothing is logged, while the default call adds a second entry. A null view returns
        // true.
        Assert.False(item.SetViewName(view, "Section 3", "A-", addErrorsToLog: false));
        Assert.Equal("A-Section 31", view.Name);
        Assert.Single(AssemblyErrorLoger.Items);
        Assert.False(item.SetViewName(view, "Section 3", "A-"));
        Assert.Equal(2, AssemblyErrorLoger.Items.Count);
        Assert.True(item.SetViewName(null, "x"));
    }

    [Fact]
    public void VisibilitySettingsChangeed_LocksFrontWhileSideOrBackIsOn()
    {
        // The test subscribes the handler to the model's own PropertyChanged itself, so that
        // setting Back runs it.
        var visibility = new VisibilityVM { Side = false, Front = false };
        visibility.PropertyChanged += visibility.SettingsChangeed;

        visibility.Back = true;
        Assert.True(visibility.Front);
        Assert.True(visibility.IsMainGeomentryFrontReadOnly);

        // Turning Back off unlocks Front but does not clear it, so Front stays true.
        visibility.Back = false;
        Assert.False(visibility.IsMainGeomentryFrontReadOnly);
        Assert.True(visibility.Front);
    }
}
