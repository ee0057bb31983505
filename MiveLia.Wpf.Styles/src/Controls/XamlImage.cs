using System.Windows.Controls;

namespace MiveLia.Wpf.Styles.Controls;

/// <summary>
/// An icon drawn in XAML: its template is one of the icon templates (e.g. "Icon_ArrowsLeft" in
/// Controls/Icons.xaml), set as a resource reference.
/// </summary>
public class XamlImage : Control
{
}
