namespace CyriZa.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// Caption of a group of settings on a tab; hovering it shows its picture variants, named by the suffixes
    /// DisplayImage (2D) and DisplayImageSecondary (3D).
    /// </summary>
    public class UiGroupCaption
    {
        public string Caption { get; set; }
        public string DisplayImage { get; set; }
        public string DisplayImageSecondary { get; set; }
    }
}
