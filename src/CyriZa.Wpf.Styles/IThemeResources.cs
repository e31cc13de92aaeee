namespace CyriZa.Wpf.Styles
{
    /// <summary>
    /// Resources of one theme, or those that every theme shares.
    /// </summary>
    public interface IThemeResources
    {
    }
}
