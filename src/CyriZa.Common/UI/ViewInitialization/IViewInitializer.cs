using System.Windows;

namespace CyriZa.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window after its XAML is loaded, before it gets its view model.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
