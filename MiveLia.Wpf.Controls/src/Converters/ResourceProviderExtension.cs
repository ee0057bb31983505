/*
 * A markup extension that looks up a shared resource by key when the XAML is loaded.
 */
using System;
using System.Windows.Markup;

namespace MiveLia.Wpf.Controls.Converters
{
    /// <summary>
    /// Use it as {controls:ResourceProvider ResourceKey=keyname}
    /// </summary>
    public class ResourceProviderExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public ResourceProviderExtension() { }

        public ResourceProviderExtension(string resourceKey)
        {
            ResourceKey = resourceKey;
        }
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null or empty key throws at XAML load time instead of returning an empty value.
            if (string.IsNullOrEmpty(ResourceKey))
            {
                throw new ArgumentNullException("ResourceKey");
            }

            // The lookup itself, and what happens for an unknown key, is left to SharedResources.
            return SharedResources.GetResource(ResourceKey);
        }
    }
}
