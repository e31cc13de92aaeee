using System.Windows.Controls;

namespace CyriZa.Wpf.Styles.Controls
{
    /// <summary>
    /// An image drawn in XAML: the control's template, such as "Icon_ArrowsLeft" from Controls/XamlImage.xaml,
    /// is the picture.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
