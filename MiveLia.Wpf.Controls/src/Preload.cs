namespace MiveLia.Wpf.Controls
{
    /// <summary>
    /// Constructed by the preloader so that this assembly is loaded ahead of the first window.
    /// </summary>
    public class Preload
    {
    }
}
