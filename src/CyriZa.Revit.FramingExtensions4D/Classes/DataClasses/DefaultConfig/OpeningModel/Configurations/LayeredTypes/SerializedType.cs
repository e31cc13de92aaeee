namespace CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A member type as an opening configuration's layers save it.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
