/*
 * Code-behind whose only work is building the view's XAML-defined content.
 */
using System.Windows.Controls;

namespace MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class DimensionConfigurationView
    {
        public DimensionConfigurationView()
        {
            InitializeComponent();
        }
    }
}
