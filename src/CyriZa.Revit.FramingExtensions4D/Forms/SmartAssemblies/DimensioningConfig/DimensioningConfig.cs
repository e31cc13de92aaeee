/*
 * Holds the parts that a dimensioning configuration is built from: ordered on/off lists of view
 * sides and of item kinds, and groups of flags for splitting and for notes. The two list classes
 * are not observable themselves, so replacing a whole list raises no change notice; only the
 * PriorityItemOnOff items inside report their own changes. The flag classes report each change
 * through SetProperty. A list's order is its priority, so moving items changes priority while
 * their on/off state stays as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyriZa.CommonControls;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using CyriZa.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using CyriZa.Wpf.Extensions.ObservableCollections;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// Which sides of the main element are dimensioned, in order of priority; the front and the side are on at
    /// first.
    /// </summary>
    public class MainElementPriorities
    {
        /// <summary>
        /// Starts with exactly three items, one for each side.
        /// </summary>
        public ObservableCollectionEx<PriorityItemOnOff<DimensionElementsInViewPosition>> Priorities { get; set; } =
            new ObservableCollectionEx<PriorityItemOnOff<DimensionElementsInViewPosition>>
            {
                new PriorityItemOnOff<DimensionElementsInViewPosition>(DimensionElementsInViewPosition.FACE, true),
                new PriorityItemOnOff<DimensionElementsInViewPosition>(DimensionElementsInViewPosition.SIDE, true),
                new PriorityItemOnOff<DimensionElementsInViewPosition>(DimensionElementsInViewPosition.BACK, false)
            };

        /// <summary>
        /// Each query is true only when the list holds an item for that side and that item is on. A
        /// list without that side, for example one replaced by a shorter list, gives false.
        /// </summary>
        public bool Front() => IsOn(DimensionElementsInViewPosition.FACE);
        public bool Side() => IsOn(DimensionElementsInViewPosition.SIDE);
        public bool Back() => IsOn(DimensionElementsInViewPosition.BACK);

        /// <summary>
        /// Any checks every item, so if a side appears twice, one item that is on is enough to give
        /// true.
        /// </summary>
        private bool IsOn(DimensionElementsInViewPosition position) => Priorities.Any(p => p.Item == position && p.IsOn);
    }

    /// <summary>
    /// Whether the main element's dimensions are split where their segments are equal.
    /// </summary>
    public class SplitOnEquality : ObservableObject
    {
        private bool _splitDimensionsOnEquality;

        /// <summary>
        /// Starts false, so dimensions are not split until this is turned on.
        /// </summary>
        public bool SplitDimensionsOnEquality { get => _splitDimensionsOnEquality; set => SetProperty(ref _splitDimensionsOnEquality, value); }
    }

    /// <summary>
    /// Where notes go: which edges get an underline, and whether dimension corners are joined.
    /// </summary>
    public class NotePositioningSettings : ObservableObject
    {
        /// <summary>
        /// All these flags start false. The four edge flags are stored apart from
        /// PutNoteUnderlines, so turning that flag off leaves them as they were.
        /// </summary>
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public bool PutNoteUnderlines { get => _putNoteUnderlines; set => SetProperty(ref _putNoteUnderlines, value); }
        public bool NoteUnderlineTop { get => _noteUnderlineTop; set => SetProperty(ref _noteUnderlineTop, value); }
        public bool NoteUnderlineBottom { get => _noteUnderlineBottom; set => SetProperty(ref _noteUnderlineBottom, value); }
        public bool NoteUnderlineLeft { get => _noteUnderlineLeft; set => SetProperty(ref _noteUnderlineLeft, value); }
        public bool NoteUnderlineRight { get => _noteUnderlineRight; set => SetProperty(ref _noteUnderlineRight, value); }
        public bool JoinDimensionCorners { get => _joinDimensionCorners; set => SetProperty(ref _joinDimensionCorners, value); }
    }

    /// <summary>
    /// The order in which item kinds are dimensioned, with the note settings.
    /// </summary>
    public class DimensionPriorities
    {
        /// <summary>
        /// One item per value of DimensionableItemType, all on, in the order of their underlying
        /// values. A value added to the enum therefore shows up in every new instance without
        /// further code.
        /// </summary>
        public List<PriorityItemOnOff<DimensionableItemType>> Priority { get; set; } =
            Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>()
                .Select(t => new PriorityItemOnOff<DimensionableItemType>(t, true)).ToList();

        /// <summary>
        /// Each instance gets its own note settings, so two priority objects share note flags only
        /// if one is assigned to the other.
        /// </summary>
        public NotePositioningSettings NotePositioningSettings { get; set; } = new NotePositioningSettings();
    }
}
