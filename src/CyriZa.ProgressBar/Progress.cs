namespace CyriZa.ProgressBar
{
    /// <summary>
    /// Settings of the progress window shared by every add-in in the session.
    /// </summary>
    public static class Progress
    {
        /// <summary>
        /// Whether the progress window offers its cancel button.
        /// </summary>
        public static bool CancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            CancelButtonVisible = false;
        }
    }
}
