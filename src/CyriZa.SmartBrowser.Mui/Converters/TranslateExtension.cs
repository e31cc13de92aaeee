/*
 * Supplies a XAML markup value: the localized string for a key, with an optional suffix appended
 * and, when requested, upper-cased.
 */
using System;
using System.Windows.Markup;
using Ac.Mui;

namespace CyriZa.SmartBrowser.Mui.Converters;

public class TranslateExtension : MarkupExtension
{
    private string _key;
    private string _defaultValue;
    /// <summary>
    /// Empty by default, so nothing is appended unless Postfix is set.
    /// </summary>
    private string _postfix = "";

    [ConstructorArgument("defaultValue")]
    public string DefaultValue
    {
        get => _defaultValue;
        set => _defaultValue = value;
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
        get => _key;
        set => _key = value;
    }

    [ConstructorArgument("postfix")]
    public string Postfix
    {
        get => _postfix;
        set => _postfix = value;
    }

    public bool ToUpper { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // With a DefaultValue, the two-argument overload is called; otherwise the key-only one.
        // Postfix is added after the lookup, so it is never localized.
        string translated = _defaultValue != null
            ? Ac.Mui.Localization.GetString(_key, _defaultValue) + _postfix
            : Ac.Mui.Localization.GetString(_key) + _postfix;

        if (ToUpper)
        {
            // This covers the postfix too and follows the current culture's casing rules.
            translated = translated.ToUpper();
        }

        return translated;
    }
}
