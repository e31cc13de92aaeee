/*
 * Plain view-model holders: one pairs type settings for vertical and horizontal elements, the
 * other groups five RuleParameterExtended values for one group.
 */
using CyriZa.Revit.FramingExtensions4D.Forms.RP;

namespace CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

public class VerticalAndHorizontalTypesVM
{
    /// <summary>
    /// Both properties start null until assigned, because no constructor or initializer sets them.
    /// </summary>
    public TypeSettingsVM VerticalElementsSettings { get; set; }
    public TypeSettingsVM HorizontalElementsSettings { get; set; }
}

public class TypeSettingsVM
{
    public RuleParameterExtended SelectedType { get; set; }
    public RuleParameterExtended Width { get; set; }
    public RuleParameterExtended Depth { get; set; }
    public RuleParameterExtended DepthByLayer { get; set; }
    public RuleParameterExtended UseForAll { get; set; }
}
