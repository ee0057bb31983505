/*
 * Dialog window tied to a ConfigurationSettingsMainViewModel, with two exit paths. A Close event
 * from the view model sets DialogResult to the bool it carries and closes the window. A close
 * begun any other way goes through ViewClosing, which tells the view model CloseView(false), sets
 * DialogResult to false and detaches the DataContext.
 */
using System.Windows;
using MiveLia.Common.UI.ViewInitialization;
using MiveLia.Common.UI.ViewInitialization.ViewInitiliazers;
using MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using MiveLia.Wpf.Preload;

namespace MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSettingsMainView
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(
            ConfigurationSettingsMainViewModel viewModel,
            IViewInitializer                   viewInitializer
        )
        {
            InitializeComponent();

            viewInitializer.InitializeView(this);

            DataContext      =  viewModel;
            viewModel.Close  += CloseView;
            Closing          += ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The handler detaches itself first, so the cleanup runs at most once per window.
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel) DataContext).Close -= CloseView;
            ((ConfigurationSettingsMainViewModel) DataContext).CloseView(false);
            DialogResult = false;
            // Clearing DataContext releases the bindings to the view model after it has been told
            // the window is closing.
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // The Closing handler is removed before Close, so ViewClosing cannot replace the
            // result with false.
            Closing -= ViewClosing;

            ((ConfigurationSettingsMainViewModel) DataContext).Close -= CloseView;
            DialogResult =  result;
            Close();
        }
    }
}
