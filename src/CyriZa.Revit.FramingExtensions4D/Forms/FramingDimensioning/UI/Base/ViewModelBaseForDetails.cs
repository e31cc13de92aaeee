using System;
using System.Windows.Input;
using CyriZa.CommonControls;
using CyriZa.Wpf.Extensions.Base;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// Base of the dialogs' view models: the view closes when Close is raised, with the dialog result; the
    /// dialog's OK and Cancel buttons raise it through the two commands.
    /// </summary>
    public abstract class ViewModelBaseForDetails : ObservableObject
    {
        public event Action<bool>? Close;

        public ICommand OkCommand => new RelayCommandWithRS(_ => CloseView(true));
        public ICommand CancelCommand => new RelayCommandWithRS(_ => CloseView(false));

        public void CloseView(bool result)
        {
            Close?.Invoke(result);
        }
    }
}
