/*
 * Dialog window for a DimensionConfigurationMainViewModel. It calls the view model's Load the
 * first time the window loads. Closing has two paths: a Close event from the view model sets
 * DialogResult to the bool it carries and closes the window. Any other close runs ViewClosing,
 * which tells the view model CloseView(false), sets DialogResult to false and clears the
 * DataContext. Each handler unhooks itself, so it runs once.
 */
using System.Windows;
using MiveLia.Common.UI.ViewInitialization;
using MiveLia.Common.UI.ViewInitialization.ViewInitiliazers;
using MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using MiveLia.Wpf.Preload;

namespace MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class DimensionConfigurationMainView
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public DimensionConfigurationMainView(
            DimensionConfigurationMainViewModel viewModel,
            IViewInitializer                    viewInitializer
        )
        {
            Preloader.Load();
            InitializeComponent();

            viewInitializer.InitializeView(this);

            DataContext      =  viewModel;
            // Load is deferred until the window is loaded, so the view model starts its work after
            // the visual tree exists.
            Loaded           += Load;
            viewModel.Close  += CloseView;
            Closing          += ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel) DataContext).Close -= CloseView;
            ((DimensionConfigurationMainViewModel) DataContext).CloseView(false);
            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removing the Closing handler first keeps ViewClosing from overriding this result
            // with false.
            Closing -= ViewClosing;

            ((DimensionConfigurationMainViewModel) DataContext).Close -= CloseView;
            DialogResult =  result;
            Close();
        }

        private void Load(object sender, System.EventArgs args)
        {
            // The handler is unhooked before calling Load, so a later Loaded event does not load
            // the view model again.
            Loaded -= Load;
            ((DimensionConfigurationMainViewModel) DataContext).Load();
        }
    }
}
