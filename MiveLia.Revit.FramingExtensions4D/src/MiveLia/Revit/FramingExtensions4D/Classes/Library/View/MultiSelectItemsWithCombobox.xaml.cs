/*
 * Code-behind for a partial WPF view whose constructor builds the element tree declared in its
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace MiveLia.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Interaction logic for MultiSelectItemsWithCombobox.xaml
/// </summary>
public partial class MultiSelectItemsWithCombobox {
  public MultiSelectItemsWithCombobox() {
    InitializeComponent();
  }
}
