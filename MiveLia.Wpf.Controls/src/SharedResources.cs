using System.Windows;

namespace MiveLia.Wpf.Controls
{
    public static class SharedResources
    {
        /// <summary>
        /// The resource of that key from the application's resources; null when there is none.
        /// </summary>
        public static object GetResource(string key)
        {
            return Application.Current?.TryFindResource(key);
        }
    }
}
