namespace VelreTia.ProgressBar
{
    /// <summary>
    /// Process-wide settings of the progress display.
    /// </summary>
    public static class Progress
    {
        public static bool IsCancelButtonVisible { get; private set; } = true;

        /// <summary>
        /// The progress display shows no cancel button from then on.
        /// </summary>
        public static void HideCancelButton()
        {
            IsCancelButtonVisible = false;
        }
    }
}
