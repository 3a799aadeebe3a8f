using System.ComponentModel;

namespace VelreTia.LoggingUtility.Enums
{
    /// <summary>
    /// Values are implicit after Empty = 0, so Debug is 1 through HardError at 4; inserting or
    /// reordering members renumbers every later level. Each Description attribute holds the level's
    /// display label.
    /// </summary>
    public enum LoggingType
    {
        /// <summary>
        /// No message.
        /// </summary>
        [Description("EMPTY")]
        Empty = 0,

        /// <summary>
        /// Debugging message.
        /// </summary>
        [Description("DEBUG")]
        Debug,

        /// <summary>
        /// Error caused by a case which should never happen. (code error)
        /// </summary>
        [Description("ERROR")]
        Error,

        /// <summary>
        ///Ical error that has no impact on the normal workflow.
        /// </summary>
        [Description("SOFT ERROR")]
        SoftError,

        /// <summary>
        /// Critical error that stops the normal workflow.
        /// Or an error message for the end user.
        /// </summary>
        [Description("HARD ERROR")]
        HardError
    }
}
