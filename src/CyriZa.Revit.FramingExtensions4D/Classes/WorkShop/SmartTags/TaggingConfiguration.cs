namespace CyriZa.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// The tag settings applied to the elements of a view.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
