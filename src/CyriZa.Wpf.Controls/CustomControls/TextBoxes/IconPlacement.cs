/*
 * Enum choosing the left or right side for a text box icon.
 */
using System.Windows;
using System.Windows.Controls;


namespace CyriZa.Wpf.Controls.CustomControls.TextBoxes
{
    public enum IconPlacement
    {
        Left,
        Right
    }
}
