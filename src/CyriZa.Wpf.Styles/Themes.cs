namespace CyriZa.Wpf.Styles
{
    /// <summary>
    /// Resources that every theme shares.
    /// </summary>
    public class CommonTheme : IThemeResources
    {
    }

    public class LightTheme : IThemeResources
    {
    }

    public class DarkTheme : IThemeResources
    {
    }
}
