namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Sheathing settings that the part configuration tabs show.
    /// </summary>
    public class SheathingConfigurationVM
    {
    }

    /// <summary>
    /// Advanced (machining and marking) settings that the part configuration tabs show.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
