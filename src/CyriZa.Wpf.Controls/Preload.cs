namespace CyriZa.Wpf.Controls
{
    /// <summary>
    /// Has no members; creating it loads this assembly ahead of the first screen that needs it.
    /// </summary>
    public class Preload
    {
        public Preload() { }
    }
}
