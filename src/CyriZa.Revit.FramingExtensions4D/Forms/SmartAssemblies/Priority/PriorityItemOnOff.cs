using CyriZa.CommonControls;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// An item of a priority list that can be switched on and off and selected in the list.
    /// </summary>
    public class PriorityItemOnOff<T> : ObservableObject
    {
        private bool _isOn;
        private bool _isSelected;

        public PriorityItemOnOff() { }

        public PriorityItemOnOff(T item, bool isOn)
        {
            Item = item;
            _isOn = isOn;
        }

        public T Item { get; set; }
        public bool IsOn { get => _isOn; set => SetProperty(ref _isOn, value); }
        public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }
    }
}
