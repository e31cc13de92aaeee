/*
 * Loads several WPF library assemblies up front by constructing one type from each and discarding
 * it, so that work happens when Load runs rather than on first use.
 */
using Ac.WpfControls;
using CyriZa.DataAnalytics;
using CyriZa.HelpWindow.ToolTipModlessWindow;
using CyriZa.Microsoft.Xaml.Behaviors.Media;
using CyriZa.TreeListViewControl.TreeListViewCustom;
using CyriZa.Wpf.Common;
using CyriZa.Wpf.Controls;
using CyriZa.Wpf.Extensions;
using CyriZa.Wpf.Styles;

namespace CyriZa.Wpf.Preload
{
    public static class Preloader
    {
        public static void Load()
        {
            // Namespace prefixes are needed because both classes are named WpfStylesPreload.
            new Extensions.WpfStylesPreload();
            new Styles.WpfStylesPreload();
            new Controls.Preload();
            new Common.Preload();
            new IntegerUpDown();
            new TextChangedBehavior();
            new HelpItem();
            new PlaySoundAction();
            // The returned event is discarded; only the call matters.
            TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
