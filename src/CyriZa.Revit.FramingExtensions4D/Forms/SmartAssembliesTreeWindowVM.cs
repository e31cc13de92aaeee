/*
 * Builds the navigation tree for a settings window and keeps each tab's pictures in step with one
 * shared SmartAssembliesSettingsVM. The window view model subscribes to change notifications on
 * the settings and on several nested settings objects. It then creates four top-level nodes
 * holding tab providers. When any of those notifications fires, SettingsChangeed walks every tab
 * of every node and calls that tab's RefreshTabImages by reflection, passing the settings. Each
 * provider builds an image file name from a base name plus short suffixes picked from the current
 * settings, so the picture matches the chosen options.
 */
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using CyriZa.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using CyriZa.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB;
using Microsoft.Win32;
using Prism.Events;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Reflection;
using CyriZa.Revit.FramingExtensions4D.Forms;
using CyriZa.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

namespace CyriZa.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Tree view model whose nodes and tabs are created once in the constructor. Tab pictures are
    /// then recomputed from SAS on every observed settings change.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument { get; set; }
        SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();
        /// <summary>
        /// Replacing SAS does not move the event subscriptions made in the constructor, which stay
        /// on the original instance. Later refreshes read whatever SAS holds at that moment.
        /// </summary>
        public SmartAssembliesSettingsVM SAS
        {
            get => _sas;
            set => _sas = value;
        }
        /// <summary>
        /// The settings object is also passed to the base class. The handlers must be attached
        /// before TestInit, because TestInit ends by running the first refresh itself.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null) : base(sas)
        {
            // Stores the aggregator on the settings object before it is kept in _sas. When the
            // argument is omitted, null is stored.
            sas._eventAggregator = eventAggregator;
            _sas = sas;
            _sas.PropertyChanged += SettingsChangeed;
            // If any part of this chain throws, for example because a nested object is null, the
            // exception is swallowed. Edits to individual priority items will then not refresh the
            // tabs.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch { }
            // This subscription goes to the visibility object's own handler, not to this view
            // model's refresh. Visibility changes therefore do not trigger RefreshTabImages here.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Subscribes once per priority item that exists now. Items added to the list later are
            // not observed.
            _sas.DimesnionPrioritys.Priority.ForEach(x => { x.PropertyChanged += SettingsChangeed; });
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;
            TestInit();
        }

        /// <summary>
        /// Builds the node and tab structure in a fixed order: main geometry, smart dimensions,
        /// dimensioning priority, note positioning. The order in which nodes are added to TreeNodes
        /// is the order in which they are refreshed.
        /// </summary>
        private void TestInit()
        {
           
            var commonDimInView = new CommonDimensioningInViewTabProvider();
            var dimensioningRules = new DimensioningRulesTabProvider();
            var nonStandartCuts = new NonStandartCutsTabProvider();
            var standarCuts = new StandartCutsTabProvider();
            var openings= new OpeningsTabProvider();
            var JointDimensions = new MeSlitOnEqualityTabProvider();
            var SmaartDimensions = new SmartDimensioningTabProvider();
            

            // The constructor receives the display caption, the tabs in display order, and a tag
            // string.
            TreeViewNodeProvider mainElementGeometry = new TreeViewNodeProvider("Main Element Geometry",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    commonDimInView,
                    dimensioningRules,
                    nonStandartCuts,
                    standarCuts,
                    openings,
                    JointDimensions,
                    
                },
                "MainElementGeometry");
            mainElementGeometry.ImageResourceName = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";

            TreeViewNodeProvider smartDimensions = new TreeViewNodeProvider("Smart Dimensions",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    SmaartDimensions,
                    
                },
               "SmartDimensions");
            smartDimensions.ImageResourceName = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";
            TreeNodes.Add(mainElementGeometry);
            TreeNodes.Add(smartDimensions);

            var Priority = new DimensionPriorityTabProvider();
            TreeViewNodeProvider dimensioningPriority = new TreeViewNodeProvider("Dimensioning Priority & Notes",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    Priority
                },
               "DimPriority");
            dimensioningPriority.ImageResourceName = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";
            TreeNodes.Add(dimensioningPriority);

            var note = new NotePositioningTabProvider();
            // This node is given the same tag string "DimPriority" as the previous node, so the
            // tag alone does not tell the two apart.
            TreeViewNodeProvider notePositioning = new TreeViewNodeProvider("Note Positioning",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    note
                },
               "DimPriority");
            notePositioning.ImageResourceName = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";
            TreeNodes.Add(notePositioning);
            // Runs one refresh with null arguments so every tab gets images that match the
            // starting settings. The nodes must already be in TreeNodes at this point.
            SettingsChangeed(null, null);

        }



        /// <summary>
        /// The sender and arguments are ignored, so any notification triggers a full refresh of all
        /// tabs. Providers are found by method name rather than by an interface. A tab without a
        /// public RefreshTabImages is skipped through the null-conditional call.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {

            try
            {
                foreach (var node in TreeNodes)
                {
                    foreach (var tab in node.TabsProvider)
                    {
                        // Failures inside one tab, or an ambiguous method lookup, are caught per
                        // tab so the remaining tabs still refresh.
                        try
                        {
                            tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab, new object[] { SAS });
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
    }


    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            TabInnerImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }

        /// <summary>
        /// Unlike the other providers, this one updates the outer side-tab picture from the
        /// selected priority item. The inner picture set in the constructor is left unchanged.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "DimensionPrioritySide";
                try
                {
                    // List Find returns the first item with IsSelected true, or null. When nothing
                    // is selected, the base name "DimensionPrioritySide" is kept.
                    PriorityItemOnOff<DimensionableItemType> activeItem = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected == true);
                    if (activeItem != null)
                    {
                        // Example: if the selected item is Tendons, the result is
                        // "DimensionPrioritySideTD.png". NonStandard appends an empty string and
                        // therefore uses the base image. HiddenFramingElement and AssemblyCut both
                        // map to "HE". Enum values not listed leave the base name.
                        switch (activeItem.Item)
                        {
                            case DimensionableItemType.HiddenFramingElement: img = $"{img}{"HE"}"; break;
                            case DimensionableItemType.OpeningsOnWallAndFloor: img = $"{img}{"OO"}"; break;
                            case DimensionableItemType.HorizontalHolesInStructuralFraming: img = $"{img}{"HH"}"; break;
                            case DimensionableItemType.Tendons: img = $"{img}{"TD"}"; break;
                            case DimensionableItemType.SurfaceCutout: img = $"{img}{"SC"}"; break;
                            case DimensionableItemType.NonStandard: img = $"{img}{""}"; break;
                            case DimensionableItemType.NonStandardCut: img = $"{img}{"NC"}"; break;
                            case DimensionableItemType.ParametricCut: img = $"{img}{"PC"}"; break;
                            case DimensionableItemType.AssemblyCut: img = $"{img}{"HE"}"; break;
                            case DimensionableItemType.RoundBend: img = $"{img}{"RB"}"; break;
                            case DimensionableItemType.WorkShopBending: img = $"{img}{"WS"}"; break;

                        }
                    }

                }
                catch { }

                // The name is placed inside an absolute pack URI under the TabSide folder. If
                // anything above threw, the outer catch keeps the previous image.
                TabOutterImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\" + $"TabSide\\{img}.png";
            }
            catch { }

        }
    }
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }

        /// <summary>
        /// Builds the inner picture name from the note settings. Suffix letters are appended in the
        /// fixed order T, B, L, R, then C.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "NotePositioning";
                // The side letters are added only when underlines are turned on. Example:
                // underlines on with top and left selected, plus joined corners, gives
                // "NotePositioningTLC.png".
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines == true)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop == true)
                    {
                        img += "T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom == true)
                    {
                        img += "B";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft == true)
                    {
                        img += "L";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight == true)
                    {
                        img += "R";
                    }
                }
                // Corner joining is checked independently of the underline switch, so
                // "NotePositioningC.png" is possible.
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    img += "C";
                }

                img += ".png";



                // Unlike the constructor images, the inner image uses a relative path starting
                // with "..\".
                TabInnerImage = "..\\" + "Resources\\Images\\SM\\Tabs\\" + img;
            }
            catch { }
        }
    }

    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";
    }
    #region SMART ASSEMBLIES TREE TAB PROVIDERS

    #region MAIN GEOMETRY

    #region TabProvidersType1

    public class CommonDimensioningInViewTabProvider :
        TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";

            TabOutterImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";


        }
        /// <summary>
        /// Appends F, S and B for each view the main element priorities report as active. Example:
        /// front and back only give "CommonDimensioningFB.png". With none active, the name is
        /// "CommonDimensioning.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "CommonDimensioning";
                if (settings.MainElementPriorities.Front()) { img += "F"; }
                if (settings.MainElementPriorities.Side()) { img += "S"; }
                if (settings.MainElementPriorities.Back()) { img += "B"; }
                img += ".png";
                TabInnerImage = "..\\" + "Resources\\Images\\SM\\Tabs\\" + img;
            }
            catch { }

        }



    }
    public class DimensioningRulesTabProvider :
        TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";

            TabOutterImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";


        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "DimensioningRules";
                // Only TopLeft and NoSort add a suffix. Any other positioning rule gives
                // "DimensioningRules.png".
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft) { img += "TL"; }
                if (settings.PositioningRule == DimensionPositioningRules.NoSort) { img += "NS"; }
                img += ".png";
                TabInnerImage = "..\\" + "Resources\\Images\\SM\\Tabs\\" + img;
            }
            catch { }

        }
    }
    public class NonStandartCutsTabProvider :
        TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";

            TabOutterImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";


        }

        /// <summary>
        /// Combines the positioning rule suffix with "J" when non-standard cuts are joined.
        /// Example: NoSort with joining gives "NonStandartCutsNSJ.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "NonStandartCuts";
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                {
                    img += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NoSort)
                {
                    img += "NS";
                }
                if (settings.JoinNonStandartCuts == true)
                {
                    img += $"J";
                }

                img += ".png";



                TabInnerImage = "..\\" + "Resources\\Images\\SM\\Tabs\\" + img;
            }
            catch { }
        }


    }
    public class StandartCutsTabProvider :
        TreeViewTabProviderBase
    {
        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";

            TabOutterImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";


        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "StandartCuts";
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                {
                    img += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NoSort)
                {
                    img += "NS";
                }
                // The combined join setting is checked first and wins over JoinStandartCuts.
                // Example: TopLeft with both joins on gives "StandartCutsTLJALL.png", not
                // "...TLJ.png".
                if (settings.JoinStandartAndNonStandartCuts == true)
                {
                    img += $"JALL";
                }
                else if (settings.JoinStandartCuts == true)
                {
                    img += $"J";
                }

                img += ".png";



                TabInnerImage = "..\\" + "Resources\\Images\\SM\\Tabs\\" + img;
            }
            catch { }
        }
    }
    public class OpeningsTabProvider :
        TreeViewTabProviderBase
    {
        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";

            TabOutterImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";


        }

        /// <summary>
        /// Every name from this method ends in either "DO" or "DC", after the optional rule suffix
        /// and "J". Example: NoSort, joined, threshold 5 gives "OpeningsNSJDO.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "Openings";
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                {
                    img += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NoSort)
                {
                    img += "NS";
                }
                if (settings.JoinOpeningsInOneLine == true)
                {
                    img += $"J";
                }
                // The comparison is strict. A value of exactly 4 still selects "DC".
                if (settings.CutIsOpeningIfBiggerThen > 4)
                {
                    img += $"DO";
                }
                else
                {
                    img += $"DC";
                }

                img += ".png";



                TabInnerImage = "..\\" + "Resources\\Images\\SM\\Tabs\\" + img;
            }
            catch { }
        }
    }
    public class MeSlitOnEqualityTabProvider :
        TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";

            TabOutterImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";


        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "JointDimensions";
               
                // Only the split-on-equality flag affects the picture, giving either
                // "JointDimensions.png" or "JointDimensionsJ.png".
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality == true)
                {
                    img += $"J";
                }
                

                img += ".png";



                TabInnerImage = "..\\" + "Resources\\Images\\SM\\Tabs\\" + img;
            }
            catch { }
        }
    }
    #endregion
    #endregion

    #region SMART DIMENSIONS
    public class SmartDimensioningTabProvider :
        TreeViewTabProviderBase
    {
        /// <summary>
        /// Unlike the other providers, the display name here is not a literal string. Both images
        /// are set once as pack URIs.
        /// </summary>
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            TabInnerImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
        }
        /// <summary>
        /// Has an empty body, so settings changes never alter this tab's images.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
        }
    }
    #endregion
    #endregion

    #region PROVISONAL TESTING SECTION
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// InitializeComponent comes from the part of this partial class generated from its markup.
        /// </summary>
        public UserControl1()
        {
            InitializeComponent();
        }

        FramingJoins.FrameEndType _endType = FramingJoins.FrameEndType._0Y2X;


        /// <summary>
        /// The setter raises PropertyChanged on every assignment, including when the value is
        /// unchanged.
        /// </summary>
        public FramingJoins.FrameEndType EndType { get => _endType; set { _endType = value; RaisePropertyChanged("EndType"); } }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// Interaction logic for UserControl2.xaml
    /// </summary>
    public partial class UserControl2 : UserControl
    {
        public UserControl2()
        {
            InitializeComponent();
        }
    }
    #endregion
}
