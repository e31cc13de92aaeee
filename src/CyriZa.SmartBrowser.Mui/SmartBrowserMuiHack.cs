/*
 * Declares an empty public class whose only member is an explicit public parameterless
 * constructor.
 */
namespace CyriZa.SmartBrowser.Mui
{
    public class SmartBrowserMuiHack
    {
        public SmartBrowserMuiHack() { }
    }
}
