/*
 * Code-behind that only builds the XAML content of SplitDimensionsView.
 */
namespace MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class SplitDimensionsView
    {
        public SplitDimensionsView()
        {
            InitializeComponent();
        }
    }
}
