/*
 * Builds its XAML content, then enables GongSolutions drag-and-drop on OrderedMeasureDetails as
 * both a drag source and a drop target.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class MeasureRuleCommonSettingsView
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();

            // This must come after InitializeComponent, which assigns the named
            // OrderedMeasureDetails field.
            DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
