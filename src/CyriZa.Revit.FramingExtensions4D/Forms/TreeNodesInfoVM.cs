/*
 * Describes a framing settings tree: one node object per kind of framing, each with a caption, a
 * pack URI tree icon, a preview picture name and a visibility flag. Static layout methods build a
 * full node set for one configuration and host, each starting from a fresh instance and
 * overwriting values, and they stack: siding starts from log, and batten and vertical siding start
 * from siding. SetTo then hands the node objects to another instance by reference, or pushes
 * caption, icon and visibility onto real tabs matched by tag. GetPreviewImage and SetTabNames read
 * Ct and Ft, so their results depend on the layout having set both.
 */
using CyriZa.Common;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using CyriZa.Revit.FramingExtensions4D.Classes.Mark;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using CyriZa.Revit.FramingExtensions4D.Forms.RP;
using CyriZa.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using System;
using System.Linq;
using static CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace CyriZa.Revit.FramingExtensions4D.Forms;

/// <summary>
/// An instance is a full set of twenty node objects plus the host (Ft) and configuration (Ct) they
/// were laid out for. Instances work as short-lived builders: a layout method fills one, and SetTo
/// moves its nodes into another instance or onto the tabs. Two instances can therefore end up
/// holding the same node objects.
/// </summary>
public class TreeNodesInfoVM
{
    /// <summary>
    /// A plain new instance reports FloorFrame here, although its icons come from the generic Tree
    /// folder and not from the FloorFrame one. Only the host constructor and the layout methods set
    /// Ft to match the icons they chose.
    /// </summary>
    private FrameHostType _ft = FrameHostType.FloorFrame;
    /// <summary>
    /// Neither constructor assigns ct directly. It changes only through the Ct setter, which the
    /// layout methods and SetTo use, so an instance built for the wall host without a layout method
    /// keeps the enum default.
    /// </summary>
    private ConfigurationType ct;

    /// <summary>
    /// Each node is built from a caption, a pack URI for its tree icon, a third identifying string
    /// and a preview picture name. Captions are looked up when the instance is created, so they
    /// follow the language active at that moment. The layout methods change these same objects in
    /// place rather than making new ones.
    /// </summary>
    private TreeNodeInfoVM _commonSettings = new(
        FramingLocalizationUtils.GetString("globalCaptionCommonSettings"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
        "CommonSettings",
        "WallFrame");

    /// <summary>
    /// The literal caption here never reaches the tree. The constructor body runs after the field
    /// initializers and replaces it with a host-based caption or a roof caption.
    /// </summary>
    private TreeNodeInfoVM _wallFraming = new(
        "Wall Framing",
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
        "WallFraming",
        "OpeningFrame");
    private TreeNodeInfoVM _windowFraming = new(
        FramingLocalizationUtils.GetString("globalCaptionWindowFraming"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png",
        "WindowFraming",
        "OpeningFrame");
    /// <summary>
    /// Door framing is the only opening node whose preview is DoorFraming rather than OpeningFrame.
    /// The floor layout therefore gives it FloorDoorFraming, and the roof layout gives it
    /// RoofDoorFraming.
    /// </summary>
    private TreeNodeInfoVM _doorFraming = new(
        FramingLocalizationUtils.GetString("globalCaptionDoorFraming"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png",
        "DoorFraming",
        "DoorFraming");
    private TreeNodeInfoVM _openingFraming = new(
        FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png",
        "OpeningFraming",
        "OpeningFrame");
    private TreeNodeInfoVM _lConnection = new(
        FramingLocalizationUtils.GetString("globalCaptionLConnection"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png",
        "LConnection",
        "OpeningFrame");
    private TreeNodeInfoVM _tConnection = new(
        FramingLocalizationUtils.GetString("globalCaptionTConnection"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png",
        "TConnection",
        "OpeningFrame");
    private TreeNodeInfoVM _fConnection = new(
        FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png",
        "FConnection",
        "OpeningFrame");
    private TreeNodeInfoVM _vConnection = new(
        FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png",
        "VConnection",
        "OpeningFrame");
    private TreeNodeInfoVM _ridge = new(
        FramingLocalizationUtils.GetString("globalCaptionRidgeStud"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png",
        "Ridge",
        "OpeningFrame");

    /// <summary>
    /// Wood nogging starts with the preview name Nogging. The host constructor switches it to
    /// Bridging, with a Bridging icon, when the material is steel, and the floor and roof layouts
    /// turn it into FloorNogging or RoofNogging.
    /// </summary>
    private TreeNodeInfoVM _nogging = new(
        FramingLocalizationUtils.GetString("globalCaptionNogging1"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
        "Nogging",
        "Nogging");
    /// <summary>
    /// The second nogging node shares the nogging icon and starts with the Bridging preview, which
    /// the host constructor puts back after a floor or roof layout has prefixed it.
    /// </summary>
    private TreeNodeInfoVM _nogging2 = new(
        FramingLocalizationUtils.GetString("globalCaptionNogging2"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
        "Nogging",
        "Bridging");
    /// <summary>
    /// Vertical nogging uses the secondary nogging icon. Its preview becomes
    /// FloorSecondaryNoggingNotAlternating or RoofSecondaryNoggingNotAlternating in the floor and
    /// roof layouts.
    /// </summary>
    private TreeNodeInfoVM _verticalNogging = new(
        FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png",
        "Nogging",
        "SecondaryNoggingNotAlternating");
    /// <summary>
    /// The floor and roof layouts do not prefix cut openings or the additional-element, hole and
    /// detail nodes below. No other layout method sets their previews either, so they keep the
    /// preview names given here in every layout.
    /// </summary>
    private TreeNodeInfoVM _cutOpenings = new(
        FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png",
        "Nogging",
        "HorizontalServiceHoles");
    private TreeNodeInfoVM _horAdditionalElements = new(
        FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png",
        "Nogging",
        "AddHorElement");
    private TreeNodeInfoVM _vertHolesElements = new(
        FramingLocalizationUtils.GetString("tabVerticalServiceHoles"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png",
        "Nogging",
        "AddVerHoles");
    /// <summary>
    /// Details on stud starts with the vertical holes icon and the same preview name as details on
    /// horizontal elements. The floor and roof layouts give it the DetailsOnHorizontal icon of
    /// their own folder.
    /// </summary>
    private TreeNodeInfoVM _detailsOnStud = new(
        FramingLocalizationUtils.GetString("tabDetailsOnStud"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png",
        "Nogging",
        "AddDetailsonHorizontal");
    private TreeNodeInfoVM _detailsOnHorElements = new(
        FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png",
        "Nogging",
        "AddDetailsonHorizontal");
    private TreeNodeInfoVM _verAdditionalElements = new(
        FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png",
        "Nogging",
        "AddVerElement");
    /// <summary>
    /// Brace keeps its Bracing preview in every layout built here. The floor and roof layouts leave
    /// it out of the prefixing, and no other layout method sets its preview.
    /// </summary>
    private TreeNodeInfoVM _brace = new(
        FramingLocalizationUtils.GetString("globalCaptionBracing"),
        "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png",
        "Brace",
        "Bracing");

    /// <summary>
    /// Reads global tool state, not a host argument: GLOBAL_STATE chooses the wall framing caption
    /// at the moment this runs. The host constructor and every layout method run this first. A roof
    /// layout built while the global state is not a roof therefore still gets the host-string
    /// caption.
    /// </summary>
    public TreeNodesInfoVM()
    {
        // The caption is the host text from GLOBAL_STATE, a space, then the localized framing
        // word. For roofs, the next step replaces the whole caption with a single roof key.
        this._wallFraming.DisplayName = $"{GLOBAL_STATE.GetFrameHostString()} {FramingLocalizationUtils.GetString("globalCaptionFraming")}";
        if (GLOBAL_STATE.IsRoof())
        {
            this._wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
        }

        // L, T and V look up the same keys their fields were built with. F switches from the
        // free-end key used in its initializer to globalCaptionFConnection, so the free-end
        // caption shown comes from that key.
        this.LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
        this.TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
        this.VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
        this.FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
    }

    /// <summary>
    /// Ft is written by the host constructor, the floor and roof layouts and SetTo. GetPreviewImage
    /// reads it only when Ct is Wood, to choose between no prefix and the Floor prefix.
    /// </summary>
    public FrameHostType Ft
    {
        get => _ft;
        set => _ft = value;
    }
    /// <summary>
    /// Ct selects the preview prefix in GetPreviewImage and is passed to the stud-name lookup in
    /// SetTabNames. Tab names and previews therefore follow the last layout copied in.
    /// </summary>
    public Config.ConfigurationType Ct
    {
        get => ct;
        set => ct = value;
    }
    /// <summary>
    /// Every node property has a setter so that SetTo can swap in whole node objects from another
    /// instance. The setters only store the reference, and nothing in this class is told of the
    /// change.
    /// </summary>
    public TreeNodeInfoVM CommonSettings
    {
        get => _commonSettings;
        set => _commonSettings = value;
    }
    public TreeNodeInfoVM WallFraming
    {
        get => _wallFraming;
        set => _wallFraming = value;
    }
    public TreeNodeInfoVM WindowFraming
    {
        get => _windowFraming;
        set => _windowFraming = value;
    }
    public TreeNodeInfoVM DoorFraming
    {
        get => _doorFraming;
        set => _doorFraming = value;
    }
    public TreeNodeInfoVM OpeningFraming
    {
        get => _openingFraming;
        set => _openingFraming = value;
    }
    public TreeNodeInfoVM LConnection
    {
        get => _lConnection;
        set => _lConnection = value;
    }
    public TreeNodeInfoVM TConnection
    {
        get => _tConnection;
        set => _tConnection = value;
    }
    public TreeNodeInfoVM FConnection
    {
        get => _fConnection;
        set => _fConnection = value;
    }
    public TreeNodeInfoVM VConnection
    {
        get => _vConnection;
        set => _vConnection = value;
    }
    public TreeNodeInfoVM Ridge
    {
        get => _ridge;
        set => _ridge = value;
    }
    public TreeNodeInfoVM Nogging
    {
        get => _nogging;
        set => _nogging = value;
    }
    public TreeNodeInfoVM Nogging2
    {
        get => _nogging2;
        set => _nogging2 = value;
    }
    public TreeNodeInfoVM VerticalNogging
    {
        get => _verticalNogging;
        set => _verticalNogging = value;
    }
    public TreeNodeInfoVM CutOpenings
    {
        get => _cutOpenings;
        set => _cutOpenings = value;
    }
    public TreeNodeInfoVM HorAdditionalElements
    {
        get => _horAdditionalElements;
        set => _horAdditionalElements = value;
    }
    public TreeNodeInfoVM VertHolesElements
    {
        get => _vertHolesElements;
        set => _vertHolesElements = value;
    }
    public TreeNodeInfoVM DetailsOnStud
    {
        get => _detailsOnStud;
        set => _detailsOnStud = value;
    }
    public TreeNodeInfoVM DetailsOnHorElements
    {
        get => _detailsOnHorElements;
        set => _detailsOnHorElements = value;
    }
    public TreeNodeInfoVM VerAdditionalElements
    {
        get => _verAdditionalElements;
        set => _verAdditionalElements = value;
    }
    public TreeNodeInfoVM Brace
    {
        get => _brace;
        set => _brace = value;
    }
    #region "GetInfo"

    /// <summary>
    /// Builds the node set for a host. Roof and floor copy their factory layouts first, then the
    /// material and host adjust the nogging icons. The order matters because each step overwrites
    /// the one before it.
    /// </summary>
    public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
    {
        // For the roof branch and the default branch, SetTo below overwrites this Ft and also sets
        // Ct to Wood from the layout. A host other than wall, floor or roof therefore ends up with
        // Ft as FloorFrame. Only the wall branch keeps the ft passed in, and it leaves Ct at its
        // previous value.
        Ft = ft;
        switch (ft)
        {
            case FrameHostType.RoofFrame:
                // SetTo copies the node objects by reference from a fresh roof instance into this
                // one, replacing the nodes built by this(). Later edits in this constructor
                // therefore change the objects that GetRoofInfo built.
                GetRoofInfo().SetTo(this);
                break;
            // The wall host keeps the field defaults set by the parameterless constructor.
            case FrameHostType.WallFrame:
                break;
            // Every host other than roof and wall, FloorFrame included, takes the floor layout.
            default:
                // GetFloorInfo is built from the parameterless constructor, so calling it from
                // here does not lead back into this constructor.
                GetFloorInfo().SetTo(this);
                break;
        }

        // mt is read only here. Any material other than Steel leaves the nogging icons, tags and
        // previews as the layout set them.
        if (mt == StructuralMaterialType.Steel)
        {
            // Example with the wall host and steel: Nogging gets Tree\Bridging.png and the
            // Bridging preview, and Nogging2 gets the same icon. The host switch below leaves the
            // wall alone, so both Bridging icons reach the tree.
            this._nogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
            this._nogging.TAG = "Nogging";
            this._nogging.PreviewResourceImage = "Bridging";

            this._nogging2.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
            this._nogging2.TAG = "Nogging";
        }

        // Nogging2 always previews "Bridging", steel or not. For roof and floor this overwrites
        // the "FloorBridging" or "RoofBridging" name that SetTo just copied in.
        this._nogging2.PreviewResourceImage = "Bridging";

        // This second host switch must run after the steel branch, because it decides which icon
        // finally holds for non-wall hosts.
        switch (ft)
        {
            case FrameHostType.WallFrame:
                break;
            default:
                {
                    string fP = ft.ToString();
                    // Non-wall hosts replace the nogging icons with ones from a folder named after
                    // the host, e.g. FloorFrame gives Tree\FloorFrame\Noging.png. This runs after
                    // the steel branch, so for floor and roof the steel Bridging icon is
                    // overwritten and only the steel preview and TAG survive.
                    _nogging.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fP}\\Noging.png";
                    // Nogging2 gets the continuous nogging icon of the host folder. For FloorFrame
                    // and RoofFrame this is the same path their layout already set. For any other
                    // host, the folder follows that host's name while the other nodes keep
                    // FloorFrame icons.
                    _nogging2.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fP}\\ContinuousNoging.png";

                }
                break;
        }
    }
    /// <summary>
    /// Floor layout, built on a fresh wall-default instance and typed Wood. Every icon comes from
    /// the FloorFrame folder. The door and the L, T and V connections are hidden.
    /// </summary>
    public static TreeNodesInfoVM GetFloorInfo()
    {
        // Uses the parameterless constructor. The host constructor calls this method, so building
        // the base through the host constructor would call this method again without end.
        var toret = new TreeNodesInfoVM();
        // Ct is set to Wood whatever material the caller uses. With Wood and a non-wall host,
        // GetPreviewImage prefixes its picture names with Floor.
        toret.Ft = FrameHostType.FloorFrame;
        toret.Ct = ConfigurationType.Wood;
        // Every icon below is an absolute pack URI into the FloorFrame folder, so a missing image
        // file shows up only when the tree loads it.
        toret.CommonSettings.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
        toret.WallFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
        toret.WindowFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
        toret.DoorFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
        toret.OpeningFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
        toret.LConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
        toret.TConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
        toret.FConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
        toret.VConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
        toret.Ridge.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
        toret.Nogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
        toret.Nogging2.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
        // VerticalNogging shares the continuous nogging icon with Nogging2 in this layout.
        toret.VerticalNogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
        toret.Brace.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";

        toret.HorAdditionalElements.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
        toret.VerAdditionalElements.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
        toret.CutOpenings.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
        toret.DetailsOnHorElements.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
        // DetailsOnStud and DetailsOnHorElements both take DetailsOnHorizontal.png from the
        // folder.
        toret.DetailsOnStud.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";

        toret.VertHolesElements.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

        // This is set directly rather than through the prefix step below, so CommonSettings is not
        // prefixed twice.
        toret.CommonSettings.PreviewResourceImage = "FloorWallFrame";

        // The captions for the detail and hole nodes switch to floor-worded keys. The additional
        // stud caption uses the same key as its field initializer.
        toret.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
        toret.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
        toret.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
        toret.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
        toret.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

        // Only these six flags are set here. FConnection and the nodes not named keep whatever
        // IsVisible value they were created with. When OPEN_ALL_TREE is on, none of these flags
        // reach the tabs.
        toret.WindowFraming.IsVisible = true;
        toret.DoorFraming.IsVisible = false;
        toret.Ridge.IsVisible = true;
        toret.LConnection.IsVisible = false;
        toret.TConnection.IsVisible = false;
        toret.VConnection.IsVisible = false;

        // The roof layout uses the same "...Floor" localization keys as the floor layout for this
        // caption and the detail and hole captions.
        toret.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

        string defaultPrefix = "Floor";
        // The prefix is prepended to the preview names from the field initializers, e.g.
        // "OpeningFrame" becomes "FloorOpeningFrame" and "Bridging" becomes "FloorBridging".
        // Running this step twice on the same object would give "FloorFloor...".
        toret.WallFraming.PreviewResourceImage = defaultPrefix + toret.WallFraming.PreviewResourceImage;
        toret.WindowFraming.PreviewResourceImage = defaultPrefix + toret.WindowFraming.PreviewResourceImage;
        // The door preview DoorFraming becomes FloorDoorFraming here. The wall, window, opening,
        // connection and ridge nodes all share FloorOpeningFrame.
        toret.DoorFraming.PreviewResourceImage = defaultPrefix + toret.DoorFraming.PreviewResourceImage;
        toret.OpeningFraming.PreviewResourceImage = defaultPrefix + toret.OpeningFraming.PreviewResourceImage;
        toret.LConnection.PreviewResourceImage = defaultPrefix + toret.LConnection.PreviewResourceImage;
        toret.TConnection.PreviewResourceImage = defaultPrefix + toret.TConnection.PreviewResourceImage;
        toret.FConnection.PreviewResourceImage = defaultPrefix + toret.FConnection.PreviewResourceImage;
        toret.VConnection.PreviewResourceImage = defaultPrefix + toret.VConnection.PreviewResourceImage;
        toret.Ridge.PreviewResourceImage = defaultPrefix + toret.Ridge.PreviewResourceImage;
        // Nogging becomes FloorNogging, and the VerticalNogging line below gives
        // FloorSecondaryNoggingNotAlternating.
        toret.Nogging.PreviewResourceImage = defaultPrefix + toret.Nogging.PreviewResourceImage;
        toret.Nogging2.PreviewResourceImage = defaultPrefix + toret.Nogging2.PreviewResourceImage;
        toret.VerticalNogging.PreviewResourceImage = defaultPrefix + toret.VerticalNogging.PreviewResourceImage;
        // This assigns Brace its own value, so Brace keeps the unprefixed "Bracing" preview while
        // the other nodes get the prefix.
        toret.Brace.PreviewResourceImage = toret.Brace.PreviewResourceImage;

        // The returned instance owns fresh node objects. When the host constructor copies them
        // with SetTo, the two instances share them, and later edits show through both.
        return toret;
    }
    /// <summary>
    /// Roof layout. It mirrors the floor layout step for step but uses the RoofFrame folder and the
    /// "Roof" preview prefix.
    /// </summary>
    public static TreeNodesInfoVM GetRoofInfo()
    {
        // Starts from the parameterless constructor for the same reason as the floor layout: the
        // host constructor calls this method for RoofFrame.
        var toret = new TreeNodesInfoVM();
        // Ft becomes RoofFrame, yet GetPreviewImage maps Wood on a roof to the Floor prefix. Stud
        // pictures from this layout therefore start with Floor, while the node previews below
        // start with Roof.
        toret.Ft = FrameHostType.RoofFrame;
        toret.Ct = ConfigurationType.Wood;
        toret.CommonSettings.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
        toret.WallFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
        toret.WindowFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
        toret.DoorFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
        toret.OpeningFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
        toret.LConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
        toret.TConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
        toret.FConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
        toret.VConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
        toret.Ridge.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
        // The nogging icons set here match the RoofFrame paths that the host constructor writes
        // again for a roof.
        toret.Nogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
        toret.Nogging2.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
        toret.VerticalNogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
        toret.Brace.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";

        toret.HorAdditionalElements.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
        toret.VerAdditionalElements.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
        toret.CutOpenings.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
        toret.DetailsOnHorElements.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
        toret.DetailsOnStud.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";

        toret.VertHolesElements.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

        toret.CommonSettings.PreviewResourceImage = "RoofWallFrame";

        toret.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
        toret.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
        toret.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
        toret.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
        toret.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

        // The visibility flags match the floor layout: window and ridge are shown, and door, L, T
        // and V are hidden.
        toret.WindowFraming.IsVisible = true;
        toret.DoorFraming.IsVisible = false;
        toret.Ridge.IsVisible = true;
        toret.LConnection.IsVisible = false;
        toret.TConnection.IsVisible = false;
        toret.VConnection.IsVisible = false;

        toret.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

        // With the Roof prefix, WallFraming goes from OpeningFrame to RoofOpeningFrame,
        // DoorFraming to RoofDoorFraming, Nogging to RoofNogging and Nogging2 to RoofBridging.
        string defaultPrefix = "Roof";
        toret.WallFraming.PreviewResourceImage = defaultPrefix + toret.WallFraming.PreviewResourceImage;
        toret.WindowFraming.PreviewResourceImage = defaultPrefix + toret.WindowFraming.PreviewResourceImage;
        toret.DoorFraming.PreviewResourceImage = defaultPrefix + toret.DoorFraming.PreviewResourceImage;
        toret.OpeningFraming.PreviewResourceImage = defaultPrefix + toret.OpeningFraming.PreviewResourceImage;
        toret.LConnection.PreviewResourceImage = defaultPrefix + toret.LConnection.PreviewResourceImage;
        toret.TConnection.PreviewResourceImage = defaultPrefix + toret.TConnection.PreviewResourceImage;
        toret.FConnection.PreviewResourceImage = defaultPrefix + toret.FConnection.PreviewResourceImage;
        toret.VConnection.PreviewResourceImage = defaultPrefix + toret.VConnection.PreviewResourceImage;
        toret.Ridge.PreviewResourceImage = defaultPrefix + toret.Ridge.PreviewResourceImage;
        toret.Nogging.PreviewResourceImage = defaultPrefix + toret.Nogging.PreviewResourceImage;
        toret.Nogging2.PreviewResourceImage = defaultPrefix + toret.Nogging2.PreviewResourceImage;
        toret.VerticalNogging.PreviewResourceImage = defaultPrefix + toret.VerticalNogging.PreviewResourceImage;
        toret.Brace.PreviewResourceImage = toret.Brace.PreviewResourceImage;

        return toret;
    }

    /// <summary>
    /// Log layout, also used as the base of the siding, vertical siding and batten layouts, which
    /// override it.
    /// </summary>
    public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
    {
        // The log layout always starts from the wall defaults. The ft argument is not read, so the
        // log icons and previews are the same for every host.
        var toret = new TreeNodesInfoVM(FrameHostType.WallFrame);
        // The base came through the wall branch of the host constructor with the default Wood
        // material. Ft is therefore WallFrame, the nogging nodes carry the generic icons, and
        // Nogging2 previews Bridging until the lines below replace them.
        toret.Ct = ConfigurationType.WoodLog;
        toret.CommonSettings.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
        // Log previews are picture names such as LogWallFrame and LogOpeningFrame. GetPreviewImage
        // builds its stud pictures with the same Log prefix for WoodLog and Siding.
        toret.CommonSettings.PreviewResourceImage = "LogWallFrame";
        toret.WallFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
        toret.WindowFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
        toret.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
        toret.DoorFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
        toret.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
        toret.OpeningFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
        toret.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
        toret.LConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
        toret.TConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
        toret.FConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
        toret.VConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
        toret.Ridge.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
        // All three nogging nodes preview LogOpeningFrame. This replaces the Nogging, Bridging and
        // SecondaryNoggingNotAlternating names from the wall defaults.
        toret.Nogging.PreviewResourceImage = "LogOpeningFrame";
        toret.Nogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
        toret.Nogging2.PreviewResourceImage = "LogOpeningFrame";
        toret.Nogging2.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
        toret.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
        // Vertical nogging takes the log folder's secondary nogging icon. Nogging and Nogging2 use
        // Log\Noging.png at this point.
        toret.VerticalNogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";

        // This is a literal caption, not a localized one, so it shows the same in every language.
        toret.Nogging.DisplayName = "Wood Log";

        toret.Brace.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";

        // These visibility flags are applied to the real tree only when OPEN_ALL_TREE is false.
        // When it is true, SetTo leaves each node's visibility as it was.
        toret.Brace.IsVisible = false;
        toret.Ridge.IsVisible = false;
        // The L, T, V and free-end connections are shown for logs, while the floor and roof
        // layouts hide L, T and V.
        toret.LConnection.IsVisible = true;
        toret.TConnection.IsVisible = true;
        toret.VConnection.IsVisible = true;
        toret.FConnection.IsVisible = true;

        // Cut openings, service holes and both detail nodes are hidden for logs. Only the
        // additional horizontal and vertical element nodes stay shown.
        toret.CutOpenings.IsVisible = false;
        toret.HorAdditionalElements.IsVisible = true;
        toret.DetailsOnStud.IsVisible = false;
        toret.VerAdditionalElements.IsVisible = true;
        toret.VertHolesElements.IsVisible = false;
        toret.DetailsOnHorElements.IsVisible = false;

        // This replaces the "LogOpeningFrame" preview given to DoorFraming above. The
        // bottom-plate-cut picture is the one that sticks.
        toret.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
        // All four connection nodes preview the general log opening picture.
        toret.LConnection.PreviewResourceImage = "LogOpeningFrame";
        toret.TConnection.PreviewResourceImage = "LogOpeningFrame";
        toret.FConnection.PreviewResourceImage = "LogOpeningFrame";
        toret.VConnection.PreviewResourceImage = "LogOpeningFrame";

        // This overrides the Log\Noging.png icon set for Nogging2 earlier in this method, leaving
        // Nogging2 on the generic tree icon.
        toret.Nogging2.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
        // The returned object has Ct WoodLog and Ft WallFrame. Siding and the layouts built on it
        // change Ct but not Ft.
        return toret;
    }

    /// <summary>
    /// Nailer layout on wall defaults. The cf argument becomes Ct, and ft is not read.
    /// </summary>
    public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
    {
        // Built from the wall branch with Wood material, so Ft is WallFrame. Nothing below sets a
        // preview, so the wall defaults stay: CommonSettings previews WallFrame, Nogging previews
        // Nogging and Nogging2 previews Bridging.
        var toret = new TreeNodesInfoVM(FrameHostType.WallFrame);
        // Any configuration can be passed as cf, and GetPreviewImage then prefixes by it. For
        // example, Batting gives Horizontal Nailer, WoodLog or Siding give Log, and an unlisted
        // value gives no prefix.
        toret.Ct = cf;
        toret.CommonSettings.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
        toret.CommonSettings.PreviewResourceImage = "NailerWallFrame";
        toret.WallFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
        toret.WindowFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
        toret.DoorFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
        toret.OpeningFraming.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
        toret.LConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
        toret.TConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
        toret.FConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
        toret.VConnection.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
        toret.Ridge.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
        toret.Nogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
        // Both nogging nodes use the Nail folder's Noging.png, and vertical nogging uses the Nail
        // secondary nogging icon.
        toret.Nogging2.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
        toret.VerticalNogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
        toret.Brace.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";

        // Brace is hidden for nailers without the tool-mode check that the siding layout applies
        // to it.
        toret.Brace.IsVisible = false;
        // Horizontal nogging visibility depends on the tool mode through IsConcreteVisible, not on
        // the configuration.
        toret.Nogging.IsVisible = IsHorizontalNoggingVisible(toret.Ct);
        // Nogging2, unlike Nogging, is shown regardless of tool mode.
        toret.Nogging2.IsVisible = true;
        // TConnection is assigned twice in this method. The later true is the value that holds.
        toret.TConnection.IsVisible = false;
        // The detail, hole and cut opening nodes are hidden, and the additional element nodes are
        // shown. Ridge, window, door, L, free-end and V keep their wall-default flags.
        toret.DetailsOnStud.IsVisible = false;
        toret.CutOpenings.IsVisible = false;
        toret.HorAdditionalElements.IsVisible = true;
        toret.VerAdditionalElements.IsVisible = true;
        toret.VertHolesElements.IsVisible = false;
        toret.DetailsOnHorElements.IsVisible = false;
        toret.TConnection.IsVisible = true;
        return toret;
    }
    /// <summary>
    /// Vertical siding layers its own previews and icons on top of the full siding layout for the
    /// same host.
    /// </summary>
    public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
    {
        // Takes the full siding result for the same host, including the flooring icons for floor
        // and roof, then overwrites only the values set below. Everything else, visibility
        // included, comes from siding.
        var toret = GetSidingInfo(ft);
        toret.Ct = ConfigurationType.VerticalSiding;
        // This preview replaces FlooringWallFrame for floor and roof and SidingWallFrame for
        // walls.
        toret.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
        toret.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
        // The L, T and free-end connections preview the vertical siding opening picture.
        // VConnection keeps LogOpeningFrame from the siding layout.
        toret.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
        toret.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
        toret.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
        // The door previews the vertical siding bottom-plate-cut picture. For floor and roof this
        // replaces LogOpeningFrame, and for walls it replaces LogWallFraming_Bottom_Plate_Cut.
        toret.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
        // Nogging2 goes back to the generic tree icon for every host, dropping the flooring
        // folder's Common_Settings icon that floor and roof had.
        toret.Nogging2.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
        toret.Nogging.PreviewResourceImage = "LogOpeningFrame";
        // For walls, Nogging2 moves from NoggingNotAlternating to LogOpeningFrame. For floor and
        // roof, both nogging previews were already LogOpeningFrame.
        toret.Nogging2.PreviewResourceImage = "LogOpeningFrame";
        toret.VerticalNogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
        // Only this second VerticalNogging icon holds; the line above is overwritten at once.
        toret.VerticalNogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
        // CommonSettings takes the vertical-nogging icon here.
        toret.CommonSettings.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
        // Ft stays WallFrame from the log base even when ft names a floor or roof, and
        // GetPreviewImage uses the VerticalSiding prefix.
        return toret;
    }

    /// <summary>
    /// Siding layout built on the log layout. Roof and floor switch to the {prefix}_Flooring
    /// folders, where prefix is "Roof" only for RoofFrame and "Floor" for every other non-wall
    /// host. Wall keeps the log icons with its own overrides.
    /// </summary>
    public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
    {
        // The log base does not read ft, so Ft on the result is WallFrame for every host, and
        // SetTo copies that WallFrame onward. The switch below reads the ft argument itself.
        var toret = GetLogInfo(ft);
        toret.Ct = ConfigurationType.Siding;
        toret.CommonSettings.PreviewResourceImage = "SidingWallFrame";
        // The siding layer caption is looked up with a literal second argument. For floor and
        // roof, the flooring branch replaces it with the transverse flooring caption.
        toret.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
        toret.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");
        switch (ft)
        {
            case FrameHostType.RoofFrame:
            case FrameHostType.FloorFrame:
            // The default label makes every value other than WallFrame take this branch, so an
            // unknown host is treated as a floor.
            default:
                {
                    // RoofFrame gives Tree\Roof_Flooring\Wall_Framing.png, while FloorFrame or any
                    // other non-wall host gives Tree\Floor_Flooring\Wall_Framing.png.
                    string prefix = ft == FrameHostType.RoofFrame ? "Roof" : "Floor";
                    toret.CommonSettings.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Common_Settings.png";
                    toret.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                    toret.WallFraming.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Wall_Framing.png";
                    toret.WindowFraming.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Window_Framing.png";
                    // The window, door and opening nodes preview LogOpeningFrame, the same picture
                    // the log base gave the connections.
                    toret.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                    toret.DoorFraming.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Door_Framing.png";
                    toret.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                    toret.OpeningFraming.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Opening_Framing.png";
                    toret.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                    toret.LConnection.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\L_Connections.png";
                    toret.TConnection.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\T_Connections.png";
                    toret.FConnection.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Free_End_Connection.png";
                    toret.VConnection.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\V_Connections.png";
                    toret.Ridge.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Ridge.png";
                    // Both nogging nodes keep the LogOpeningFrame preview from the log base.
                    toret.Nogging.PreviewResourceImage = "LogOpeningFrame";
                    // Both nogging nodes reuse the Common_Settings icon of the flooring folder.
                    toret.Nogging.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Common_Settings.png";
                    toret.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                    toret.Nogging2.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Common_Settings.png";
                    toret.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                    // VerticalNogging takes FLFlooring.png and previews LogOpeningFrame.
                    toret.VerticalNogging.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\FLFlooring.png";
                    // Nogging2 gets the literal caption Flooring, which is not localized. Neither
                    // the vertical siding layout nor the batten layout sets this caption, so it
                    // carries into their floors and roofs.
                    toret.Nogging2.DisplayName = "Flooring";
                    toret.Brace.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Bracing.png";
                    toret.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                    // Flooring shows wall framing, window, free-end, Nogging2 and vertical
                    // nogging, and hides door, L, T and V. The tool-mode helpers decide ridge and
                    // horizontal nogging.
                    toret.WallFraming.IsVisible = true;
                    toret.WindowFraming.IsVisible = true;
                    toret.DoorFraming.IsVisible = false;
                    toret.LConnection.IsVisible = false;
                    toret.FConnection.IsVisible = true;
                    toret.Ridge.IsVisible = IsRidgeVisible(toret.Ct);
                    toret.VConnection.IsVisible = false;
                    toret.TConnection.IsVisible = false;
                    toret.Nogging2.IsVisible = true;
                    toret.Brace.IsVisible = false;
                    toret.VerticalNogging.IsVisible = true;
                    toret.Nogging.IsVisible = IsHorizontalNoggingVisible(toret.Ct);
                    // For flooring, the nogging captions are overwritten with longitudinal and
                    // transverse flooring names. These replace the siding captions set before the
                    // switch.
                    toret.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
                    toret.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");

                    // Additional elements and cut openings use the plain {prefix}Frame folders,
                    // e.g. Tree\FloorFrame\AddVer.png, not the _Flooring ones.
                    toret.VerAdditionalElements.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\AddVer.png";
                    toret.HorAdditionalElements.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\AddHor.png";
                    toret.CutOpenings.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}Frame\\CutOpenings.png";
                }

                break;
            // Wall siding keeps the log icons and adds vertical siding and nogging variants on
            // top. It also shows the L, T and free-end connections.
            case FrameHostType.WallFrame:
                toret.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                toret.VerticalNogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                // Nogging2 previews NoggingNotAlternating, a name without the Log prefix.
                toret.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                toret.Nogging2.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // This overrides the VerticalSiding\Noging.png icon set a few lines up.
                toret.VerticalNogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                toret.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                toret.LConnection.PreviewResourceImage = "LogOpeningFrame";
                toret.TConnection.PreviewResourceImage = "LogOpeningFrame";
                toret.FConnection.PreviewResourceImage = "LogOpeningFrame";
                toret.VConnection.PreviewResourceImage = "LogOpeningFrame";
                toret.LConnection.IsVisible = true;
                toret.FConnection.IsVisible = true;
                toret.Ridge.IsVisible = IsRidgeVisible(toret.Ct);
                toret.TConnection.IsVisible = true;
                break;
        }
        // These flags apply after the switch for every host, so they override any per-host value
        // of the same nodes.
        toret.CutOpenings.IsVisible = true;
        toret.Ridge.IsVisible = IsRidgeVisible(toret.Ct);
        // The additional element nodes and cut openings are shown for every siding host. The
        // detail and hole nodes below are hidden.
        toret.HorAdditionalElements.IsVisible = true;
        toret.VerAdditionalElements.IsVisible = true;
        // Brace, which the flooring branch hides, becomes visible again here unless the concrete
        // tool is active without OPEN_ALL_TREE.
        toret.Brace.IsVisible = IsBraceVisible(toret.Ct);
        toret.DetailsOnStud.IsVisible = false;
        toret.VertHolesElements.IsVisible = false;
        toret.DetailsOnHorElements.IsVisible = false;
        return toret;
    }
    /// <summary>
    /// The ct argument is not read. Every Is...Visible helper returns the same tool-wide answer.
    /// </summary>
    static bool IsRidgeVisible(Config.ConfigurationType ct)
    {
        return IsConcreteVisible();
    }
    static bool IsBraceVisible(Config.ConfigurationType ct)
    {
        return IsConcreteVisible();
    }
    static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
    {
        return IsConcreteVisible();
    }
    /// <summary>
    /// Nodes are shown unless the concrete tool is active. OPEN_ALL_TREE forces them shown even
    /// then.
    /// </summary>
    public static bool IsConcreteVisible()
    {
        // With the concrete tool active and OPEN_ALL_TREE off, this gives false. In any other
        // combination it gives true.
        return GLOBAL_STATE.IsConcreteTool() == false || GLOBAL_SETTINGS.OPEN_ALL_TREE;
    }

    /// <summary>
    /// Batten layout built on the siding layout for the same host. Its own previews replace the
    /// siding ones, then the host switch picks the folders and captions.
    /// </summary>
    public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
    {
        // Starts from the siding layout of the same host. Captions, visibility and icons not
        // touched below, such as the Flooring caption on Nogging2, come from siding.
        var toret = GetSidingInfo(ft);
        toret.Ct = ConfigurationType.Batting;
        // CommonSettings previews SidingWallFrame until a host branch below replaces it.
        toret.CommonSettings.PreviewResourceImage = "SidingWallFrame";
        toret.Nogging.DisplayName = "Horizontal Siding";
        // Every opening, nogging and connection node previews BattenOpeningFrame. The floor and
        // roof branch then moves L, T and free-end to BattenFreeEnd.
        toret.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
        toret.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
        toret.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
        toret.Nogging.PreviewResourceImage = "BattenOpeningFrame";
        toret.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
        toret.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
        toret.LConnection.PreviewResourceImage = "BattenOpeningFrame";
        toret.TConnection.PreviewResourceImage = "BattenOpeningFrame";
        toret.FConnection.PreviewResourceImage = "BattenOpeningFrame";
        toret.VConnection.PreviewResourceImage = "BattenOpeningFrame";
        switch (ft)
        {
            case FrameHostType.RoofFrame:
            case FrameHostType.FloorFrame:
            default:
                {
                    // RoofFrame picks Tree\Roof_Batten, and any other non-wall host picks
                    // Tree\Floor_Batten.
                    string prefix = ft == FrameHostType.RoofFrame ? "Roof" : "Floor";
                    toret.CommonSettings.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Common_Settings.png";
                    toret.WallFraming.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Wall_Framing.png";
                    toret.WindowFraming.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Window_Framing.png";
                    toret.DoorFraming.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Door_Framing.png";
                    toret.OpeningFraming.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Opening_Framing.png";
                    toret.LConnection.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\L_Connections.png";
                    toret.TConnection.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\T_Connections.png";
                    toret.FConnection.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Free_End_Connection.png";
                    toret.VConnection.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\V_Connections.png";
                    toret.Ridge.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Ridge.png";
                    // Both nogging nodes use the _Batten folder's Noging.png.
                    toret.Nogging.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Noging.png";
                    toret.Nogging2.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Noging.png";
                    // VerticalNogging takes the plain {prefix}Frame continuous-nogging icon, not
                    // one from the _Batten folder.
                    toret.VerticalNogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\ContinuousNoging.png";
                    toret.Brace.ResourceImage = $"pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Bracing.png";
                    // CommonSettings previews BattenWallFrame for batten floors and roofs.
                    toret.CommonSettings.PreviewResourceImage = "BattenWallFrame";

                    // A literal caption for the batten floor and roof. The wall branch uses
                    // localized nailer captions instead.
                    toret.Nogging.DisplayName = "Horizontal Nailer";
                    toret.LConnection.PreviewResourceImage = "BattenFreeEnd";
                    toret.TConnection.PreviewResourceImage = "BattenFreeEnd";
                    toret.FConnection.PreviewResourceImage = "BattenFreeEnd";

                    // Batten floors and roofs show wall framing, free-end and vertical nogging,
                    // and hide L, T and Nogging2. Window, door and V keep the flags from the
                    // flooring layout.
                    toret.WallFraming.IsVisible = true;
                    toret.LConnection.IsVisible = false;
                    toret.FConnection.IsVisible = true;
                    toret.Ridge.IsVisible = IsRidgeVisible(toret.Ct);
                    toret.TConnection.IsVisible = false;
                    toret.Nogging2.IsVisible = false;
                    toret.VerticalNogging.IsVisible = true;
                }

                break;
            case FrameHostType.WallFrame:
                // VerticalNogging uses the log secondary nogging icon, replacing the vertical
                // siding icon set by the siding wall branch.
                toret.VerticalNogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                toret.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                toret.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
                toret.Nogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // Only the HorizontalNailer icon holds; the generic icon on the line above is
                // overwritten at once.
                toret.Nogging.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                // CommonSettings takes the horizontal nailer nogging icon, and the line below puts
                // Nogging2 on the generic icon.
                toret.CommonSettings.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                toret.Nogging2.ResourceImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                toret.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                // L and free-end are shown, as in the siding wall branch, and T keeps the true
                // value from siding.
                toret.LConnection.IsVisible = true;
                toret.FConnection.IsVisible = true;
                toret.Ridge.IsVisible = IsRidgeVisible(toret.Ct);
                break;
        }

        // This runs for every host, so the vertical siding and flooring captions inherited from
        // the siding layout are replaced.
        toret.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
        // The result has Ct Batting and Ft WallFrame from the log base, so GetPreviewImage uses
        // the Horizontal Nailer prefix for every host.
        return toret;
    }
    #endregion
    /// <summary>
    /// Copies Ct, Ft and the node references into the target, so both instances then share the same
    /// node objects. A null target is ignored.
    /// </summary>
    public void SetTo(TreeNodesInfoVM TreeInfo)
    {
        if (TreeInfo != null)
        {
            // Ct and Ft are copied along with the nodes, so the target also takes the layout's
            // configuration and host. The host constructor relies on this to give floor and roof
            // instances Ct Wood.
            TreeInfo.Ct = this.Ct;
            TreeInfo.Ft = this.Ft;
            // Each of the twenty node references is assigned, not cloned. A later change through
            // either instance, such as the host constructor's steel and icon edits, is visible
            // through both.
            TreeInfo.CommonSettings = this.CommonSettings;
            TreeInfo.WallFraming = this.WallFraming;
            TreeInfo.WindowFraming = this.WindowFraming;
            TreeInfo.DoorFraming = this.DoorFraming;
            TreeInfo.OpeningFraming = this.OpeningFraming;
            TreeInfo.LConnection = this.LConnection;
            TreeInfo.TConnection = this.TConnection;
            TreeInfo.FConnection = this.FConnection;
            TreeInfo.VConnection = this.VConnection;
            TreeInfo.Ridge = this.Ridge;
            TreeInfo.Nogging = this.Nogging;
            TreeInfo.Nogging2 = this.Nogging2;
            TreeInfo.VerticalNogging = this.VerticalNogging;
            TreeInfo.CutOpenings = this.CutOpenings;
            TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
            TreeInfo.VertHolesElements = this.VertHolesElements;
            TreeInfo.DetailsOnStud = this.DetailsOnStud;
            TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
            TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
            TreeInfo.Brace = this.Brace;


        }

    }

    /// <summary>
    /// Pushes caption, icon and visibility onto the real tabs, matched by TAG. Tabs that are
    /// missing are skipped, and each tab is wrapped on its own so one failure doesn't stop the
    /// rest.
    /// </summary>
    internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
    {
        // Each tab is looked up and updated inside its own try. A null collection, whose lookups
        // throw, therefore results in no change rather than an exception.
        try
        {
            try
            {
                // FirstOrDefault takes the first tab with a matching TAG. A second tab with the
                // same TAG keeps its old caption, icon and visibility.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch
            { }
            try
            {
                // The Bridging and Bridging2 tabs take the same node objects as Nogging and
                // Nogging2. Whichever of these tags is present gets the nogging caption and icon.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
            }
            catch
            { }
            try
            {
                // Counting the lookups above and below, every one of the twenty node properties is
                // pushed to at least one tag.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch
            { }
            try
            {
                // The tab tag here is "VerHoleElements" while the property is VertHolesElements.
                // The tag has to match the real tab's TAG string exactly.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch
            { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch
            { }
        }
        catch
        { }

    }

    /// <summary>
    /// Copies one node onto a real tab. A null tab, meaning no tab with that tag, is a no-op.
    /// Visibility is copied only when OPEN_ALL_TREE is off.
    /// </summary>
    void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
    {
        // A null nodeInfo throws on its first read, and the exception is swallowed before realNode
        // changes.
        try
        {
            if (realNode != null)
            {
                // The caption is set first. If setting it throws, the icon and visibility are not
                // copied to that tab.
                realNode.Name = nodeInfo.DisplayName;

                realNode.ImageResourceName = nodeInfo.ResourceImage;
                // With OPEN_ALL_TREE on, every tab keeps its current visibility, so no layout can
                // hide a node.
                if (GLOBAL_SETTINGS.OPEN_ALL_TREE == false)
                {
                    realNode.IsVisible = nodeInfo.IsVisible;
                }

            }
        }
        catch
        { }
    }

    /// <summary>
    /// Picks the preview picture name for a tab and stud type by joining a configuration prefix and
    /// a picture name, e.g. Siding with KingStud on "WindowFraming" gives
    /// "LogWindowFraming_King_Studs". Wood on a wall leaves the prefix empty.
    /// </summary>
    public string GetPreviewImage(string tag, StudType studType)
    {
        // The prefix starts empty and is set only for the configurations listed. Wood on a wall
        // and any unlisted configuration keep it empty.
        string path = "";

        switch (Ct)
        {
            // For example, VerticalSiding with TopStud gives VerticalSidingWallFraming_Top_Plate.
            case ConfigurationType.VerticalSiding:
                path = "VerticalSiding";
                break;
            case ConfigurationType.WoodLog:
            case ConfigurationType.Siding:
                path = "Log";
                break;
            case ConfigurationType.Batting:
                // The Batting prefix contains a space, so names come out as "Horizontal
                // NailerWallFraming_Top_Plate".
                path = "Horizontal Nailer";
                break;
            case ConfigurationType.Wood:
                // For Wood, RoofFrame also gets the Floor prefix, so a roof's top plate picture is
                // FloorWallFraming_Top_Plate.
                switch (Ft)
                {
                    case FrameHostType.WallFrame:
                        break;
                    case FrameHostType.RoofFrame:
                    case FrameHostType.FloorFrame:
                    default:
                        path = "Floor";
                        break;
                }

                break;
            default:
                break;
        }



        // The try covers only the tag switch, and every branch below returns a value.
        try
        {
            switch (tag)
            {
                // OpeningFraming tags use the same WindowFraming picture names as windows.
                case "OpeningFraming":
                case "WindowFraming":
                    switch (studType)
                    {
                        // For example, the Log prefix with HeaderStud gives
                        // LogWindowFraming_Header. TopSupportHeaderStud maps to the same header
                        // picture.
                        case StudType.HeaderStud:
                            return $"{path}WindowFraming_Header";
                        case StudType.KingStud:
                            return $"{path}WindowFraming_King_Studs";
                        case StudType.SillStud:
                            return $"{path}WindowFraming_Sill";
                        case StudType.TrimmerStud:
                            return $"{path}WindowFraming_Trimmer_Studs";
                        case StudType.TopTrimmerStud:
                            return $"{path}WindowFraming_Top_Trimmer_Studs";
                        case StudType.BottomCripleStud:
                            return $"{path}WindowFraming_Bottom_Cripple_Studs";
                        case StudType.TopCrippleStud:
                            return $"{path}WindowFraming_Top_Cripple_Studs";
                        case StudType.BottomTrimmerStud:
                            return $"{path}WindowFraming_Bottom_Trimmer_Studs";
                        case StudType.TopSupportHeaderStud:
                            return $"{path}WindowFraming_Header";
                        default:
                            // Unlisted stud types on windows and openings return the WindowFraming
                            // node's own preview, such as FloorOpeningFrame in the floor layout,
                            // rather than a prefixed stud picture.
                            return WindowFraming.PreviewResourceImage;
                    }
                case "DoorFraming":
                    // Door names follow the window pattern with DoorFraming in place of
                    // WindowFraming, except for the sill and the bottom studs handled below.
                    switch (studType)
                    {
                        case StudType.HeaderStud:
                            return $"{path}DoorFraming_Header";
                        case StudType.KingStud:
                            return $"{path}DoorFraming_King_Studs";
                        case StudType.SillStud:
                            // A door sill reuses the window sill picture.
                            return $"{path}WindowFraming_Sill";
                        case StudType.TrimmerStud:
                            return $"{path}DoorFraming_Trimmer_Studs";
                        case StudType.TopTrimmerStud:
                            return $"{path}DoorFraming_Top_Trimmer_Studs";
                        case StudType.TopCrippleStud:
                            return $"{path}DoorFraming_Top_Cripple_Studs";
                        case StudType.TopSupportHeaderStud:
                            return $"{path}DoorFraming_Header";
                        case StudType.BottomTrimmerStud:
                        // For doors, bottom trimmer and bottom cripple studs fall back to the
                        // node's own preview, with no stud-specific picture.
                        case StudType.BottomCripleStud:
                        default:
                            return DoorFraming.PreviewResourceImage;
                    }
                default:
                    // Any other tag, null included, lands here and is resolved by stud type.
                    // Bottom plates and nogging studs also read the tag.
                    switch (studType)
                    {
                        // For example, WoodLog with TopStud gives LogWallFraming_Top_Plate.
                        case StudType.TopStud:
                            return $"{path}WallFraming_Top_Plate";
                        case StudType.BottomStud:
                            // For bottom plates, the tag acts as a variant selector and is not a
                            // tab name.
                            switch (tag)
                            {
                                // For example, the Log prefix with the tag Bottom_Plate_Cut gives
                                // LogWallFraming_Bottom_Plate_Cut, the picture the log layout uses
                                // for door framing. Any other tag gives the plain bottom plate.
                                case "Bottom_Plate_Cut":
                                    return $"{path}WallFraming_Bottom_Plate_Cut";
                                case "Bottom_Plate__Not_Cut":
                                    return $"{path}WallFraming_Bottom_Plate__Not_Cut";
                                default:
                                    return $"{path}WallFraming_Bottom_Plate";
                            }
                        // For example, VerticalSiding with the tag Nogging gives
                        // VerticalSidingNogging.
                        case StudType.NoggingStud:
                            // For nogging studs, the tag itself is the picture name after the
                            // prefix.
                            return $"{path}{tag}";
                        case StudType.VerticalStud:
                            return $"{path}WallFraming_Vertical_Stud";
                        // WallEndFEnd and every unlisted stud type share the generic opening
                        // picture, e.g. Horizontal NailerOpeningFrame for Batting.
                        case StudType.WallEndFEnd:
                        default:
                            return $"{path}OpeningFrame";
                    }
            }
        }
        catch
        { }
        // This is reached only if the switch throws. Every path inside it returns.
        return OpeningFraming.PreviewResourceImage;
    }

    /// <summary>
    /// Rewrites the display names of the rule providers inside each tab. Tabs with the tags listed
    /// below are left alone. Providers tagged CustomDisplayName keep their names, since they hold a
    /// user-set caption.
    /// </summary>
    public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
    {
        // Both the collection and each tab are guarded by try blocks, so a failure in one tab
        // still lets the remaining tabs be renamed.
        try
        {
            if (treeTabs != null)
            {
                foreach (var nd in treeTabs)
                {
                    try
                    {
                        // Tabs without providers are skipped, and a null tab is skipped by the
                        // null-conditional read.
                        if (nd?.RuleParamProvider != null)
                        {
                            switch (nd.TAG)
                            {
                                case "DetailsOnHorElements":
                                case "VerHoleElements":
                                case "DetailsOnStud":
                                case "AdditionalDetails":
                                case "HorAdditionalElements":
                                    break;
                                default:

                                    // The foreach casts each element to
                                    // IRuleParameterExtendedProvider. An element of another type
                                    // throws, and the tab's try then stops renaming the rest of
                                    // that tab's providers, while the earlier ones keep their new
                                    // names.
                                    foreach (IRuleParameterExtendedProvider t in nd.RuleParamProvider)
                                    {
                                        switch (t.TAG)
                                        {
                                            case "CustomDisplayName":
                                                break;
                                            default:
                                                // These three tags keep their current names, but a
                                                // double-tab provider with one of them still has its
                                                // inner providers renamed below.
                                                if (t.TAG != "CustomHeaderSill" && t.TAG != "JoinedOpeningBottomTrimmer" && t.TAG != "JoinedTrimmerCustomType")
                                                {
                                                    // The name is looked up from Ct, mt, the provider's
                                                    // stud type and its tag. The provider's group name
                                                    // is the fallback, as GetTabName shows.
                                                    string defaultName = GetTabName(Ct, t.TAG, t.GroupName, t.StudsType, mt);
                                                    switch (t)
                                                    {
                                                        case NoggingInfoVM noggingTT:
                                                            // Nogging names get a suffix from the index, and the
                                                            // method name says the first index gets none. Other
                                                            // providers take the plain name.
                                                            t.DisplayName = defaultName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingTT.Index);
                                                            break;
                                                        case NoggingBlockVm nbInfo:
                                                            // Nogging blocks append their own index string
                                                            // instead of the roman suffix.
                                                            t.DisplayName = defaultName + nbInfo.GetIndexString();
                                                            break;
                                                        default:
                                                            t.DisplayName = defaultName;
                                                            break;
                                                    }
                                                }

                                                // Double-tab openings carry nested providers inside
                                                // collection-valued parameters, and these are named
                                                // by the same rule one level down.
                                                if (t is DoubleTabOpeningRuleParameterProviderBase dot)
                                                {
                                                    // A failure while walking the nested collections is
                                                    // caught here. The outer provider keeps its new
                                                    // name, and the loop moves on to the next provider.
                                                    try
                                                    {
                                                        foreach (var dotRuleParam in dot.RuleParameters)
                                                        {
                                                            // Only parameters whose value is a provider
                                                            // collection are walked; the type test skips every
                                                            // other value.
                                                            if (dotRuleParam.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> pp)
                                                            {
                                                                foreach (var ppdrp in pp)
                                                                {
                                                                    // Null entries in a nested collection are skipped.
                                                                    if (ppdrp != null)
                                                                    {
                                                                        switch (ppdrp.TAG)
                                                                        {
                                                                            // Nested providers skip only CustomHeaderSill and
                                                                            // CustomDisplayName. JoinedOpeningBottomTrimmer and
                                                                            // JoinedTrimmerCustomType are therefore renamed at
                                                                            // this level, even though the outer loop leaves them
                                                                            // alone.
                                                                            case "CustomHeaderSill":
                                                                            case "CustomDisplayName":
                                                                                break;
                                                                            default:

                                                                                // The same lookup and suffix rules as the outer
                                                                                // level apply, using this instance's Ct.
                                                                                string defaultName2 = GetTabName(Ct, ppdrp.TAG, ppdrp.GroupName, ppdrp.StudsType, mt);
                                                                                switch (ppdrp)
                                                                                {
                                                                                    case NoggingInfoVM noggingTd:
                                                                                        ppdrp.DisplayName = defaultName2 + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingTd.Index);
                                                                                        break;
                                                                                    case NoggingBlockVm nbI:
                                                                                        ppdrp.DisplayName = defaultName2 + nbI.GetIndexString();
                                                                                        break;
                                                                                    default:
                                                                                        ppdrp.DisplayName = defaultName2;
                                                                                        break;
                                                                                }
                                                                                break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch { }
                                                }
                                                break;
                                        }
                                    }
                                    break;
                            }

                        }
                    }
                    catch { }
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Returns the name for the stud type when it resolves to non-blank text. If the stud type is
    /// INVALID, the lookup is blank or it throws, the group name is returned.
    /// </summary>
    private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
    {
        // Any exception from the lookup is swallowed and treated like a blank result.
        try
        {
            // StudType.INVALID skips the lookup. For example, a provider with INVALID and group
            // name G is named G.
            if (st != StudType.INVALID)
            {
                // The lookup receives the configuration, stud type, material and the provider's
                // tag.
                string temp = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                if (string.IsNullOrWhiteSpace(temp) == false)
                {
                    return temp;
                }
            }
        }
        catch
        {
        }
        // defaultValue is returned as given, so a null group name gives a null name.
        return defaultValue;
    }
}
