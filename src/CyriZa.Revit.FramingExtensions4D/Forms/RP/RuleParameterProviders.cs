using CyriZa.CommonControls;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses;
using CyriZa.Wpf.Extensions.ObservableCollections;

namespace CyriZa.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A group of rule settings inside a tree tab, named after the members it rules.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; set; }
        string GroupName { get; set; }
        StudType StudsType { get; set; }
        string DisplayName { get; set; }
    }

    /// <summary>
    /// Common part of the rule setting groups.
    /// </summary>
    public abstract class RuleParameterProviderExtendedBase : ObservableObject, IRuleParameterExtendedProvider
    {
        private string _displayName;

        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get => _displayName; set => SetProperty(ref _displayName, value); }
    }

    /// <summary>
    /// One rule setting: its name and its value, which may itself hold further setting groups.
    /// </summary>
    public class RuleParameterExtended
    {
        public string Name { get; set; }
        public object ValueObject { get; set; }
    }

    /// <summary>
    /// A tab of the framing configuration tree, found by its TAG, with the setting groups it shows.
    /// </summary>
    public class NameIRuleParameterProviderExtended : ObservableObject
    {
        private string _name;
        private string _imageResourceName;
        private bool _isVisible = true;

        public string TAG { get; set; }
        public string Name { get => _name; set => SetProperty(ref _name, value); }
        public string ImageResourceName { get => _imageResourceName; set => SetProperty(ref _imageResourceName, value); }
        public bool IsVisible { get => _isVisible; set => SetProperty(ref _isVisible, value); }
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new ObservableCollectionEx<IRuleParameterExtendedProvider>();
    }
}
