using MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// Selection of a dimensioning configuration.
    /// </summary>
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>
    /// Settings of the dimensioning configurations.
    /// </summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>
    /// A dimensioning configuration, with the positions of the elements that it dimensions.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        public VisibilityVM Visibility { get; set; } = new VisibilityVM();

        /// <summary>
        /// Called once the view is shown: from then on, a change of the side or back position keeps
        /// the front position in step.
        /// </summary>
        public void Load()
        {
            Visibility.PropertyChanged += Visibility.SettingsChangeed;
        }
    }

    /// <summary>
    /// View model of the collapsible main window.
    /// </summary>
    public class AsyncMainViewModel
    {
    }
}
