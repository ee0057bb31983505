using System.Windows;
using System.Windows.Controls;

namespace MiveLia.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Interaction logic for NewAndDeleteButtonControl.xaml
/// </summary>
public partial class NewAndDeleteButtonControl {
  /// <summary>
  /// Builds the control from its markup; the buttons act only through their bindings.
  /// </summary>
  public NewAndDeleteButtonControl() {
    InitializeComponent();
  }
}
