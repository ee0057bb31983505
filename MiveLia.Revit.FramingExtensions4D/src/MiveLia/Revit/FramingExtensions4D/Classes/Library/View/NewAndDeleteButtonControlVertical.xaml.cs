/*
 * Code-behind for a partial WPF control whose constructor builds the element tree declared in its
 * markup.
 */
using System.Windows.Controls;

namespace MiveLia.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Interaction logic for NewAndDeleteButtonControlVertical.xaml
/// </summary>
public partial class NewAndDeleteButtonControlVertical {
  public NewAndDeleteButtonControlVertical() {
    InitializeComponent();
  }
}
