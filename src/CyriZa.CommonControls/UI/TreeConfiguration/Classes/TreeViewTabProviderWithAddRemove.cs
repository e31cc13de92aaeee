using System.Windows.Input;
using CyriZa.Wpf.Extensions.Base;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CyriZa.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab that the user can copy or remove: the commands hand the tab to the owner's add and remove actions,
    /// and the owner's functions tell whether adding and removing are allowed now. Without functions both are.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove>? _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove>? _removeTabAction;
        private readonly WeakFunc<bool>? _canAddTab;
        private readonly WeakFunc<bool>? _canRemoveTab;

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : this(addTabAction, removeTabAction)
        {
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
        }

        public bool CanAddTab => _addTabAction != null && (_canAddTab?.Execute() ?? true);
        public bool CanRemoveTab => _removeTabAction != null && (_canRemoveTab?.Execute() ?? true);

        [System.Xml.Serialization.XmlIgnore]
        public ICommand AddTabCommand => new RelayCommandWithRS(_ => { if (CanAddTab) _addTabAction!.Execute(this); });

        [System.Xml.Serialization.XmlIgnore]
        public ICommand RemoveTabCommand => new RelayCommandWithRS(_ => { if (CanRemoveTab) _removeTabAction!.Execute(this); });
    }
}
