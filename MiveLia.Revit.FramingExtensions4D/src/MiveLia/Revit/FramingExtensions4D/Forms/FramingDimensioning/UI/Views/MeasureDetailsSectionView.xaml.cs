/*
 * Code-behind with no logic beyond InitializeComponent. All of the section's layout and bindings
 * come from its XAML.
 */
using System.Windows.Controls;

namespace MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureDetailsSectionView.xaml
    /// </summary>
    public partial class MeasureDetailsSectionView
    {
        public MeasureDetailsSectionView()
        {
            InitializeComponent();
        }
    }
}
