using CyriZa.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace CyriZa.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of a configuration tree. The inner image is the tab's main (2D) picture, the outer one its side (3D)
    /// picture; the template chosen by TAG shows them.
    /// </summary>
    public class TreeViewTabProviderBase : ObservableObject, ITreeViewTabProvider
    {
        private string _tag;
        private string _displayName;
        private string _tabInnerImage;
        private string _tabOutterImage;
        private bool _tabOutterImageVisible = true;
        private string _groupBoxDisplayName;

        public string TAG { get => _tag; set => SetProperty(ref _tag, value); }
        public string DisplayName { get => _displayName; set => SetProperty(ref _displayName, value); }
        public string TabInnerImage { get => _tabInnerImage; set => SetProperty(ref _tabInnerImage, value); }
        public string TabOutterImage { get => _tabOutterImage; set => SetProperty(ref _tabOutterImage, value); }
        public bool TabOutterImageVisible { get => _tabOutterImageVisible; set => SetProperty(ref _tabOutterImageVisible, value); }
        public string GroupBoxDisplayName { get => _groupBoxDisplayName; set => SetProperty(ref _groupBoxDisplayName, value); }

        /// <summary>
        /// The settings that the tab's template binds to.
        /// </summary>
        public object Data { get; set; }
    }
}
