using System;
using System.Windows.Markup;

namespace VelreTia.Wpf.Controls.Converters {
    public class ResourceProviderExtension : MarkupExtension {
        /// <summary>
        /// Clave del recurso en SharedResources
        /// </summary>
        public string? ResourceKey { get; set; }

        /// <summary>
        /// Constructor sin parámetros (para uso XAML básico)
        /// </summary>
        public ResourceProviderExtension() { }

        /// <summary>
        /// Constructor con clave
        /// </summary>
        /// <param name="resourceKey"></param>
        public ResourceProviderExtension(string resourceKey) {
            ResourceKey = resourceKey;
        }

        /// <summary>
        /// An empty or unset key fails at XAML load time rather than yielding an empty string.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            if (string.IsNullOrEmpty(ResourceKey))
                throw new ArgumentNullException(nameof(ResourceKey));

            // The value is resolved once when the markup is loaded, so later changes in
            // SharedResources do not update the target.
            return SharedResources.GetResource(ResourceKey);
        }
    }
}
