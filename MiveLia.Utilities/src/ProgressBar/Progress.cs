namespace MiveLia.ProgressBar
{
    /// <summary>
    /// State of the progress display shared by the session.
    /// </summary>
    public static class Progress
    {
        /// <summary>
        /// Whether the progress display offers its cancel button.
        /// </summary>
        public static bool IsCancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            IsCancelButtonVisible = false;
        }
    }
}
