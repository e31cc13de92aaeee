/*
 * View model row for one side of the elements in a dimensioned view, holding whether to create
 * dimensions there and whether to join them between positions, and showing a localized caption for
 * that side.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Xml.Serialization;
using Ac.Mui;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using CyriZa.Revit.FramingExtensions4D.Annotations;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

public class DimensionSideAndJoinBetweenItem: INotifyPropertyChanged
{
    public DimensionElementsInViewPosition Position;

    private bool _createDimensions;
    /// <summary>
    /// Only this property raises PropertyChanged; Position and JoinDimensionsBetweenPositions
    /// change without notifying bindings.
    /// </summary>
    public bool CreateDimensions {
        get => _createDimensions;
        set {
            _createDimensions = value;
            OnPropertyChanged(nameof(CreateDimensions));
        }
    }

    public bool JoinDimensionsBetweenPositions { get; set; }

    /// <summary>
    /// Computed and excluded from XML; FACE, BACK and SIDE map to localized labels, and any other
    /// value shows its enum name.
    /// </summary>
    [XmlIgnore]
    public string Name =>
        Position switch
        {
            DimensionElementsInViewPosition.FACE =>
                Localization.GetString("labelFrontElementsInView"),
            DimensionElementsInViewPosition.BACK =>
                Localization.GetString("labelBackElementsInView"),
            DimensionElementsInViewPosition.SIDE =>
                Localization.GetString("labelSideElementsInView"),
            _ => Position.ToString()
        };

    public event PropertyChangedEventHandler? PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
