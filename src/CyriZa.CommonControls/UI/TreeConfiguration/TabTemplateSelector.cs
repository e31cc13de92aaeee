using System.Windows;
using System.Windows.Controls;
using CyriZa.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace CyriZa.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Picks a tab's template by the tab's TAG, from the resources in reach of the tab's content.
    /// </summary>
    public class TabTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return item is ITreeViewTabProvider tab && container is FrameworkElement element && tab.TAG != null
                ? element.TryFindResource(tab.TAG) as DataTemplate
                : null;
        }
    }
}
