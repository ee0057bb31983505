/*
 * Fluent builder that gathers the values for one TreeViewTabProviderWithAddRemove and then creates
 * it. InitNew returns a fresh builder, each Set method stores its argument and returns the same
 * builder so calls can be chained, and Build copies whatever has been stored into a new provider.
 * Values that are never set keep their field defaults, so the inner image falls back to the CNC 2D
 * picture below.
 */
using MiveLia.CommonControls.UI.TreeConfiguration.Classes;
using MiveLia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        #region Fields

        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Default 2D picture used when SetTabInnerImage is not called; passing null to that setter
        /// replaces it with null rather than restoring this path.
        /// </summary>
        private string _tabInnerImage = @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Static entry point for a chain such as
        /// InitNew().SetTagName(...).SetDisplayName(...).Build().
        /// </summary>
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        #endregion Constructors

        #region Public Methods
        
        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        /// <summary>
        /// The add and remove actions are handed to the provider's constructor in Build rather than
        /// assigned afterwards.
        /// </summary>
        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Each call makes a new provider from the fields as they stand at that moment, so later
        /// Set calls on the builder don't alter providers already built; the actions go through the
        /// constructor and the rest through the initializer, which runs after it.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
        #endregion Public Methods
     }
}
