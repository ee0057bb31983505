using System.Windows;

namespace MiveLia.Common.UI.ViewInitialization
{
    /// <summary>
    /// Extra setup of a view, run after its markup is loaded.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}

namespace MiveLia.Common.UI.ViewInitialization.ViewInitiliazers
{
    /// <summary>
    /// Initializer for views that need no extra setup: it does nothing.
    /// </summary>
    public class EmptyViewInitializer : IViewInitializer
    {
        public void InitializeView(Window view)
        {
        }
    }
}
