namespace CyriZa.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One entry of the modeless help tooltip window; the preloader creates one to load this assembly.
    /// </summary>
    public class HelpItem
    {
        public HelpItem() { }
    }
}
