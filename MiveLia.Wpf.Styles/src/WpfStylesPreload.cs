namespace MiveLia.Wpf.Styles;

/// <summary>
/// Constructed by the preloader so that this assembly is loaded ahead of the first window.
/// </summary>
public class WpfStylesPreload
{
}
