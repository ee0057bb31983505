/*
 * A markup extension that resolves a localized string by key when the XAML is loaded. It
 * optionally falls back to a default, appends a postfix and upper-cases the result.
 */
using System;
using Ac.Mui;
using System.Windows.Markup;

namespace MiveLia.Wpf.Controls.Converters
{
    /// <summary>
    /// Use it as {c:Translate Key=keyname, DefaultValue=defaultvalue}
    /// </summary>
    public class TranslateExtension : MarkupExtension
    {
        private string _key;
        private string _defaultValue;

        /// <summary>
        /// ConstructorArgument links this property to the constructor parameter of the same name,
        /// so XAML writers can emit the two-argument constructor form.
        /// </summary>
        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            set { _defaultValue = value; }
            get { return _defaultValue; }
        }

        public TranslateExtension() { }

        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        [ConstructorArgument("key")]
        public string Key
        {
            set { _key = value; }
            get { return _key; }
        }

        private string _postfix = "";

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            set { _postfix = value; }
            get { return _postfix; }
        }

        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // With DefaultValue null, the single-argument overload is used. Otherwise the default
            // is passed along. For example, Key "save", DefaultValue "Save" and Postfix ":" yield
            // the lookup result followed by ":".
            string value = _defaultValue != null
              ? Localization.GetString(_key, _defaultValue) + _postfix
              : Localization.GetString(_key) + _postfix;

            // The postfix is appended first, so it is upper-cased too. ToUpper() uses the current
            // culture.
            if (ToUpper)
            {
                value = value.ToUpper();
            }

            return value;
        }
    }
}
