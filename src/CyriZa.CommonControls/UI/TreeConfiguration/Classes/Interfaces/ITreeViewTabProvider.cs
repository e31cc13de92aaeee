namespace CyriZa.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// One tab shown for a node of a configuration tree: its caption, tag and pictures.
    /// </summary>
    public interface ITreeViewTabProvider
    {
        string TAG { get; set; }
        string DisplayName { get; set; }
        string TabInnerImage { get; set; }
        string TabOutterImage { get; set; }
    }
}
