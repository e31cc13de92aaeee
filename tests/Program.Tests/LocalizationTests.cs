/*
 * Checks two localization helpers: SmartBrowserMui's key lookup and form captioning, and a markup
 * extension that turns a key into text with an optional postfix and upper-casing. Expected
 * captions such as "Cancel" and "OK" are the ones the lookup is meant to give for those keys.
 */
using System.Windows.Forms;
using CyriZa.SmartBrowser.Mui;
using Xunit;
using SmartBrowserTranslate = CyriZa.SmartBrowser.Mui.Converters.TranslateExtension;

namespace Program.Tests;

public class LocalizationTests
{
    /// <summary>
    /// The button and text box sit inside a panel, so captioning must reach nested controls. The
    /// text box's name has no caption, so its text must stay "keep".
    /// </summary>
    private class NamedForm : Form
    {
        public readonly Label Label = new Label { Name = "labelName", Text = "?" };
        public readonly Button Button = new Button { Name = "buttonOk", Text = "?" };
        public readonly TextBox Unknown = new TextBox { Name = "textUnknown", Text = "keep" };

        public NamedForm()
        {
            var panel = new Panel { Name = "panel" };
            panel.Controls.Add(Button);
            panel.Controls.Add(Unknown);
            Controls.Add(Label);
            Controls.Add(panel);
        }
    }

    [Fact]
    public void SmartBrowserMui_GetString_GivesTheCaption_OrTheDefault_AndFormatsArguments()
    {
        // A known key ignores the default, and an unknown key gives the default or else the key
        // itself. Arguments leave a caption with no placeholders unchanged. Ac.Mui.Localization
        // formats "msgCount" from this test assembly to "3 of 5".
        Assert.Equal("Cancel", SmartBrowserMui.GetString("cCancel", "x"));
        Assert.Equal("Fallback", SmartBrowserMui.GetString("cMissing", "Fallback"));
        Assert.Equal("cMissing", SmartBrowserMui.GetString("cMissing"));
        Assert.Equal("Cancel", SmartBrowserMui.GetString("cCancel", new object[] { 3 }));
        Assert.Equal("3 of 5", Ac.Mui.Localization.GetString(typeof(LocalizationTests).Assembly, "msgCount", new object[] { 3, 5 }));
    }

    [Fact]
    public void SmartBrowserMui_SetControlsText_SetsTheNamedControlsOfAForm()
    {
        using var form = new NamedForm();

        SmartBrowserMui.SetControlsText(form);

        Assert.Equal("Name", form.Label.Text);
        Assert.Equal("OK", form.Button.Text);
        Assert.Equal("keep", form.Unknown.Text);
    }

    [Fact]
    public void TranslateExtension_AddsPostfixBeforeUpperCasing_AndLooksUpTheKeyAloneWithoutDefault()
    {
        // The postfix is added before upper-casing, so "Cancel" plus ":" gives "CANCEL:". The
        // default "unused" is ignored because the key is found, and an unknown key with no default
        // gives the key back.
        var withDefault = new SmartBrowserTranslate("cCancel", "unused") { Postfix = ":", ToUpper = true };
        var keyAlone = new SmartBrowserTranslate { Key = "cOk", Postfix = "!" };
        var unknown = new SmartBrowserTranslate { Key = "cUnknown" };

        Assert.Equal("CANCEL:", withDefault.ProvideValue(null));
        Assert.Equal("OK!", keyAlone.ProvideValue(null));
        Assert.Equal("cUnknown", unknown.ProvideValue(null));
    }
}
