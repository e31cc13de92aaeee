/*
 * Names the two colour themes, Light and Dark.
 */
namespace CyriZa.Wpf.Styles
{
    public enum ThemeType
    {
        Light,
        Dark
    }
}
