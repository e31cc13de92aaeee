namespace Ac.WpfControls
{
    /// <summary>
    /// Whole-number spin box of the shared controls; the preloader creates one to load this assembly.
    /// </summary>
    public class IntegerUpDown
    {
        public IntegerUpDown() { }
    }
}
