namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// Icons displayed in message dialogs
    /// </summary>
    public enum MessageIcon
    {
        /// <summary>
        /// Info icon
        /// </summary>
        Info,
        /// <summary>
        /// Error icon
        /// </summary>
        Error,
        /// <summary>
        /// Question mark icon
        /// </summary>
        Question,
        /// <summary>
        /// No icon
        /// </summary>
        None,
    }
}
