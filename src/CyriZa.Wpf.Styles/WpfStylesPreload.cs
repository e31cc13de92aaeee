namespace CyriZa.Wpf.Styles
{
    /// <summary>
    /// Has no members; creating it loads this assembly ahead of the first screen that needs it.
    /// </summary>
    public class WpfStylesPreload
    {
        public WpfStylesPreload() { }
    }
}
