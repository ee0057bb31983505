using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;
using MiveLia.Wpf.Extensions.Base;
using MiveLia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MiveLia.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Window of the tree configurations; its templates come from TreeConfigWindowHelper.
    /// </summary>
    public class TreeConfigMainWindow : Window
    {
    }
}

namespace MiveLia.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of a tree configuration window, found by its TAG.
    /// </summary>
    public class TreeViewTabProviderBase : INotifyPropertyChanged
    {
        private string _displayName;

        public string TAG { get; set; }

        public string DisplayName
        {
            get => _displayName;
            set => SetProperty(ref _displayName, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Tab with 2D and 3D images that can add a tab beside it or remove itself, through the actions
    /// handed in by its owner.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;
        private string _tabInnerImage;
        private string _tabOutterImage;
        private ICommand _addTabCommand;
        private ICommand _removeTabCommand;

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : this(addTabAction, removeTabAction, null, null)
        {
        }

        /// <summary>
        /// Without canAddTab or canRemoveTab, adding or removing is always allowed.
        /// </summary>
        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
        }

        /// <summary>
        /// 2D image of the tab.
        /// </summary>
        public string TabInnerImage
        {
            get => _tabInnerImage;
            set => SetProperty(ref _tabInnerImage, value);
        }

        /// <summary>
        /// 3D image of the tab.
        /// </summary>
        public string TabOutterImage
        {
            get => _tabOutterImage;
            set => SetProperty(ref _tabOutterImage, value);
        }

        public bool TabOutterImageVisible { get; set; }

        public string GroupBoxDisplayName { get; set; }

        [XmlIgnore]
        public object Data { get; set; }

        public bool CanAddTab => _canAddTab?.Execute() ?? true;

        public bool CanRemoveTab => _canRemoveTab?.Execute() ?? true;

        /// <summary>
        /// Hands this tab to the add action, when adding is allowed.
        /// </summary>
        [XmlIgnore]
        public ICommand AddTabCommand => _addTabCommand ??= new RelayCommandWithRS(param =>
        {
            if (CanAddTab)
            {
                _addTabAction?.Execute(this);
            }
        });

        /// <summary>
        /// Hands this tab to the remove action, when removing is allowed.
        /// </summary>
        [XmlIgnore]
        public ICommand RemoveTabCommand => _removeTabCommand ??= new RelayCommandWithRS(param =>
        {
            if (CanRemoveTab)
            {
                _removeTabAction?.Execute(this);
            }
        });
    }
}
