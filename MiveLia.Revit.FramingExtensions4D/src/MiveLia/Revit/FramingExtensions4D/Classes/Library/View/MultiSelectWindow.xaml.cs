/*
 * Code-behind for a partial WPF window that runs a preload step, then builds its markup-declared
 * elements.
 */
using System.Windows;
using System.Windows.Controls;

namespace MiveLia.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Interaction logic for MultiSelectWindow.xaml
/// </summary>
public partial class MultiSelectWindow {
  public MultiSelectWindow() {
    // Runs before InitializeComponent, so whatever it loads is in place before the markup is
    // parsed.
    Wpf.Preload.Preloader.Load();
    InitializeComponent();
  }
}
