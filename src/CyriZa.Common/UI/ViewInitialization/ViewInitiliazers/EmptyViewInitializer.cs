using System.Windows;

namespace CyriZa.Common.UI.ViewInitialization.ViewInitiliazers
{
    /// <summary>
    /// Leaves the window as its XAML made it.
    /// </summary>
    public class EmptyViewInitializer : IViewInitializer
    {
        public void InitializeView(Window view)
        {
        }
    }
}
