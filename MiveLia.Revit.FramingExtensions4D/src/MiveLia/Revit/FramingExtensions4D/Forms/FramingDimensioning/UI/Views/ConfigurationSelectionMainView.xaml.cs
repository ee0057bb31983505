/*
 * Dialog window that closes itself when its view model raises Close, and the bool it receives
 * becomes DialogResult. The one-argument constructor falls back to an EmptyViewInitializer. Both
 * the close path and the Closing handler unsubscribe from the view model, and they cast
 * DataContext to ConfigurationSelectionMainViewModel when doing so.
 */
using System.Windows;
using MiveLia.Common.UI.ViewInitialization;
using MiveLia.Common.UI.ViewInitialization.ViewInitiliazers;
using MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using MiveLia.Wpf.Preload;
using System.Windows.Controls;
using MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSelectionMainView
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSelectionMainView(
            ViewModelBaseForDetails viewModel,
            IViewInitializer         viewInitializer
        )
        {
            Preloader.Load();
            InitializeComponent();

            // The initializer runs after InitializeComponent, so it receives a fully built element
            // tree.
            viewInitializer.InitializeView(this);

            DataContext            =  viewModel;
            viewModel.Close += CloseView;
            Closing                 += ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ((ConfigurationSelectionMainViewModel) DataContext).Close -= CloseView;
        }

        /// <summary>
        /// Setting DialogResult requires the window to have been shown with ShowDialog. Close then
        /// raises Closing, whose second unsubscribe of the same handler has no effect.
        /// </summary>
        private void CloseView(bool result)
        {
            ((ConfigurationSelectionMainViewModel) DataContext).Close -= CloseView;
            DialogResult =  result;
            Close();
        }
    }
}
