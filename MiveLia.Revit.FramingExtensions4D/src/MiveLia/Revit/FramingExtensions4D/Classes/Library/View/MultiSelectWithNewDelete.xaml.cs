using System.Windows;
using System.Windows.Controls;

namespace MiveLia.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Interaction logic for MultiSelectWithNewDelete.xaml
/// </summary>
public partial class MultiSelectWithNewDelete {
  /// <summary>
  /// Loads the markup-defined layout; the new and delete actions are bound there.
  /// </summary>
  public MultiSelectWithNewDelete() {
    InitializeComponent();
  }
}
