/*
 * Markup extension that resolves a localized string at XAML load time through
 * Ac.Mui.Localization.GetString. It appends an optional postfix and can upper-case the result. Key
 * and DefaultValue come from the two-argument constructor or from the property setters.
 */
using System;
using System.Text;
using System.Windows.Markup;

namespace CyriZa.Wpf.Controls.Converters
{
    public class TranslateExtension : MarkupExtension
    {
        private string _key;
        private string _defaultValue;
        /// <summary>
        /// Starts empty, so the concatenation adds nothing when no postfix is set.
        /// </summary>
        private string _postfix = "";

        public TranslateExtension()
        { }

        public TranslateExtension(string key, string defaultValue)
        {
            this._key = key;
            this._defaultValue = defaultValue;
        }

        [ConstructorArgument("key")]
        public string Key
        {
            get
            {
                return this._key;
            }
            set
            {
                this._key = value;
            }
        }

        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get
            {
                return this._defaultValue;
            }
            set
            {
                this._defaultValue = value;
            }
        }

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get
            {
                return _postfix;
            }
            set
            {
                _postfix = value;
            }
        }

        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            string strTranslation;

            // The default-value overload is used only when DefaultValue is non-null. Either way,
            // the postfix is appended after the lookup, so it is never translated.
            strTranslation =
                _defaultValue != null ?
                    Ac.Mui.Localization.GetString(this._key, this._defaultValue) + _postfix :
                    Ac.Mui.Localization.GetString(this._key) + _postfix;

            if (this.ToUpper)
            {
                // Upper-casing runs last and uses the current culture, so it also affects the
                // postfix: a lookup result "Save" with postfix ":" becomes "SAVE:".
                strTranslation = strTranslation.ToUpper();
            }

            return strTranslation;
        }
    }
}
