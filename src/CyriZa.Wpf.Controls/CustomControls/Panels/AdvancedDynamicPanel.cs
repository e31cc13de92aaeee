/*
 * Declares two enums, ScrollDirection and SpacingMode, for panel configuration.
 */
using System.Windows;
using System.Windows.Controls;

namespace CyriZa.Wpf.Controls.CustomControls.Panels
{
    public enum ScrollDirection
    {
        Vertical,
        Horizontal
    }

    public enum SpacingMode
    {
        None,
        Uniform,
        BetweenItemsOnly,
        StartAndEndOnly
    }
}
