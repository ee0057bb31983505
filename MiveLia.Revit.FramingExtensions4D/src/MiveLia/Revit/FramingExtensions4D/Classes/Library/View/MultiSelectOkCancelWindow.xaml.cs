using System.Windows;

namespace MiveLia.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Interaction logic for MultiSelectOkCancelWindow.xaml
/// </summary>
public partial class MultiSelectOkCancelWindow {
  /// <summary>
  /// Builds the window from its markup; confirming or cancelling is handled through bindings, not
  /// in this code-behind.
  /// </summary>
  public MultiSelectOkCancelWindow() {
    InitializeComponent();
  }
}
