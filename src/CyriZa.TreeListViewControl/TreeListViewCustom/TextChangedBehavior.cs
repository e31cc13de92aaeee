namespace CyriZa.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Text-changed behaviour of the tree list view; the preloader creates one to load this assembly.
    /// </summary>
    public class TextChangedBehavior
    {
        public TextChangedBehavior() { }
    }
}
