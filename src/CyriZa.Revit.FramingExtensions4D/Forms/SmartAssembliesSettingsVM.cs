/*
 * Gathers the dimensioning settings of smart assemblies into one object. It holds four nested
 * settings objects, created with their defaults, plus flags for joining cuts and openings and the
 * size above which a cut counts as an opening. The nested objects sit behind plain
 * auto-properties, so assigning a new one raises no PropertyChanged. Changes inside them reach
 * listeners only through those objects.
 */
using CyriZa.CommonControls;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using CyriZa.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using CyriZa.Revit.FramingExtensions4D.Forms.SmartAssemblies.ViewModels.Part;
using Prism.Events;

namespace CyriZa.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Settings of the smart assemblies: what the main element's dimensions show and how cuts, openings and
    /// notes are dimensioned. A change of a plain setting raises PropertyChanged.
    /// </summary>
    public class SmartAssembliesSettingsVM : ObservableObject
    {
        /// <summary>
        /// A public field that this class never assigns, so it stays null until set from outside.
        /// </summary>
        public IEventAggregator _eventAggregator;

        /// <summary>
        /// Holds the default DimensionPositioningRules value until it is set.
        /// </summary>
        private DimensionPositioningRules _positioningRule;
        /// <summary>
        /// All join flags start false.
        /// </summary>
        private bool _joinNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        /// <summary>
        /// Starts at 4. A cut of exactly 4 is not larger than this, so it is still treated as a
        /// cut.
        /// </summary>
        private double _cutIsOpeningIfBiggerThen = 4;

        public MainElementPriorities MainElementPriorities { get; set; } = new MainElementPriorities();
        public VisibilityVM VisibilityMainElement { get; set; } = new VisibilityVM();
        public SplitOnEquality MainElementSplitOnEquality { get; set; } = new SplitOnEquality();
        public DimensionPriorities DimesnionPrioritys { get; set; } = new DimensionPriorities();

        public DimensionPositioningRules PositioningRule { get => _positioningRule; set => SetProperty(ref _positioningRule, value); }
        public bool JoinNonStandartCuts { get => _joinNonStandartCuts; set => SetProperty(ref _joinNonStandartCuts, value); }
        public bool JoinStandartCuts { get => _joinStandartCuts; set => SetProperty(ref _joinStandartCuts, value); }
        public bool JoinStandartAndNonStandartCuts { get => _joinStandartAndNonStandartCuts; set => SetProperty(ref _joinStandartAndNonStandartCuts, value); }
        public bool JoinOpeningsInOneLine { get => _joinOpeningsInOneLine; set => SetProperty(ref _joinOpeningsInOneLine, value); }

        /// <summary>
        /// A cut larger than this is dimensioned as an opening.
        /// </summary>
        public double CutIsOpeningIfBiggerThen { get => _cutIsOpeningIfBiggerThen; set => SetProperty(ref _cutIsOpeningIfBiggerThen, value); }
    }
}
