namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// The message dialog result value
    /// </summary>
    public enum MessageResult
    {
        /// <summary>
        /// OK button pressed
        /// </summary>
        OK,
        /// <summary>
        /// Cancel button pressed
        /// </summary>
        Cancel,
        /// <summary>
        /// Yes button pressed
        /// </summary>
        Yes,
        /// <summary>
        /// No button pressed
        /// </summary>
        No,
    }
}
