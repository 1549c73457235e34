namespace System_Manager
{
    /// <summary>
    /// Moves a progress bar to percent (0 to 100).
    /// </summary>
    public delegate void ProgressBarUpdatedEventHandler(int percent);
}
