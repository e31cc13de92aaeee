using CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// The dialog that picks a dimensioning configuration.
    /// </summary>
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>
    /// The dialog that edits a dimensioning configuration's settings.
    /// </summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>
    /// The dialog that edits dimensioning configurations; its data is loaded once its window is shown.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        private bool _isLoaded;

        public bool IsLoaded { get => _isLoaded; private set => SetProperty(ref _isLoaded, value); }

        public void Load()
        {
            IsLoaded = true;
        }
    }

    /// <summary>
    /// The collapsible window that shows a tool's progress while the tool runs.
    /// </summary>
    public class AsyncMainViewModel : ViewModelBaseForDetails
    {
    }
}
