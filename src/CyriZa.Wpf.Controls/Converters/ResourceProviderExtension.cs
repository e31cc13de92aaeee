/*
 * Markup extension that looks a string key up through SharedResources.GetResource and returns
 * whatever that lookup gives.
 */
using System;
using System.Windows.Markup;

namespace CyriZa.Wpf.Controls.Converters
{
    public class ResourceProviderExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public ResourceProviderExtension() { }

        public ResourceProviderExtension(string resourceKey)
        {
            this.ResourceKey = resourceKey;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null or empty key stops XAML loading with ArgumentNullException instead of
            // reaching the lookup.
            if (string.IsNullOrEmpty(ResourceKey))
            {
                throw new ArgumentNullException("ResourceKey");
            }

            return SharedResources.GetResource(ResourceKey);
        }
    }
}
