/*
 * Resolves a localized string once, when the XAML is loaded, so later language changes do not
 * update it.
 */
using Ac.Mui;
using System;
using System.Windows.Markup;

namespace VelreTia.Wpf.Controls.Converters {
    [MarkupExtensionReturnType(typeof(string))]
    public class TranslateExtension : MarkupExtension {
        private string? _key;
        private string? _defaultValue;

        [ConstructorArgument("defaultValue")]
        public string? DefaultValue { get => _defaultValue; set => _defaultValue = value; }

        private string _postfix = "";

        public TranslateExtension() { }

        public TranslateExtension(string? key, string? defaultValue) {
            _key = key;
            _defaultValue = defaultValue;
        }

        [ConstructorArgument("key")]
        public string? Key { get => _key; set => _key = value; }

        [ConstructorArgument("postfix")]
        public string Postfix { get => _postfix; set => _postfix = value; }

        public bool ToUpper {  get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            // With a DefaultValue the two-argument lookup is used, otherwise the key alone;
            // Postfix is appended after the lookup and before casing, so with Postfix ":" and
            // ToUpper a lookup result "Save" becomes "SAVE:". ToUpper follows the current culture.
            string res = _defaultValue != null ? Localization.GetString(_key, _defaultValue) + _postfix : Localization.GetString(_key) + _postfix;
            if (ToUpper)
                res = res.ToUpper();

            return res;
        }
    }
}
