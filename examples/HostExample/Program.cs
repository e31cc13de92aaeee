// Plays the host's part: creates the parts' classes on the Revit stand-in, as Revit and the add-in's windows
// would, and prints what each computes.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Geometry;
using CyriZa.Revit.Extentions.Forms;
using CyriZa.Revit.FramingExtensions4D;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using CyriZa.Revit.FramingExtensions4D.Classes.WorkShop;
using CyriZa.Revit.FramingExtensions4D.Forms;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using CyriZa.Utilities.AppDomainUtils;
using CyriZa.Utilities.ColorUtilities;
using static CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

// Each host kind is paired with its frame type; the global host is set before the tree is built,
// so both name the same host.
foreach (var (host, ft) in new[] { (GLOBAL_STATE.FrameHostType.Wall, FrameHostType.WallFrame), (GLOBAL_STATE.FrameHostType.Floor, FrameHostType.FloorFrame), (GLOBAL_STATE.FrameHostType.Roof, FrameHostType.RoofFrame) })
{
    GLOBAL_STATE.FRAME_HOST_TYPE = host;
    var nodes = new TreeNodesInfoVM(ft);
    Console.WriteLine($"{ft} tree: '{nodes.WallFraming.DisplayName}' preview {nodes.OpeningFraming.PreviewResourceImage}, door shown {nodes.DoorFraming.IsVisible}, nogging icon {nodes.Nogging.ResourceImage.Split('\\').Last()}");
}
GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FrameHostType.Wall;

var tab = new LInnerCornerInnerTabProvider();
Console.WriteLine($"Tab '{tab.DisplayName}': {tab.TabInnerImage.Split('\\').Last()}, {tab.TabOutterImage.Split('\\').Last()}");
// Simulates hovering a caption; the next line prints the tab images again to compare with the line
// above.
tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "P", DisplayImageSecondary = "P" });
Console.WriteLine($"  hovered: {tab.TabInnerImage.Split('\\').Last()}, {tab.TabOutterImage.Split('\\').Last()}");

var settings = new SmartAssembliesSettingsVM();
var tree = new SmartAssembliesTreeWindowVM(settings);
// Re-read on each call so the second print shows the settings changed below; tabs without an inner
// image are left out.
string Previews() => string.Join(", ", tree.TreeNodes.SelectMany(n => n.TabsProvider).Select(t => t.TabInnerImage?.Split('\\').Last()).Where(i => i != null));
Console.WriteLine($"Smart assemblies previews: {Previews()}");
settings.PositioningRule = CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionPositioningRules.TopLeft;
settings.JoinOpeningsInOneLine = true;
Console.WriteLine($"  top-left, openings joined: {Previews()}");

var document = new Document();
// This view holds the name that the second rename asks for, so that rename fails and falls back to
// a numbered name.
document.Add(new View(new ElementId(1)) { Name = "Section 2" });
var view = document.Add(new View(new ElementId(2)) { Name = "View" });
Console.WriteLine($"Rename to 'Plan': {new ViewConfigItem().SetViewName(view, "Plan")} -> {view.Name}");
Console.WriteLine($"Rename to taken 'Section 2': {new ViewConfigItem().SetViewName(view, "Section 2", "", true)} -> {view.Name}");

var lines = new List<Line> { Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0)), Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0)), Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 1, 0)) };
Console.WriteLine($"Lines: {lines.Count}, without repeats: {lines.Distinct(new LineComparer()).Count()}");

var failures = new FailuresAccessor();
failures.Post(BuiltInFailures.FamilyFailures.CannotMakeTypeCB);
Console.WriteLine($"Nested type failure: {new CantReplaceWarningSwallower().PreprocessFailures(failures)}");

// Hue is a fraction of a full turn: 1/3 is 120 degrees, which is pure green in the standard HSL
// model.
var color = ColorRGB.FromHSL(1.0 / 3, 1.0, 0.5);
Console.WriteLine($"HSL(1/3, 1, 0.5) = RGB({color.R}, {color.G}, {color.B})");

ConfigAppDomain.InitAppDomain("en", "CyriZa", "DOCUMENTATION", "https://help.local/");
Console.WriteLine($"Session: documentation {ConfigAppDomain.IsSmartDocumentation()}, help {ConfigAppDomain.GetHelpUrl()}, settings file {ApplicationData.GetFilePath("settings.xml", "CyriZa", "Tools")}");
Console.WriteLine($"Caption 'globalCaptionLConnection': {FramingLocalizationUtils.GetString("globalCaptionLConnection")}");
