/*
 * Icon kinds for a notify bar: error, information, success, backup feedback and warning. Error is member
 * zero and thus the value of any unset field.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar
{
    public enum NotifyBarIcon
    {
        /// <summary>
        /// A error occured.
        /// </summary>
        Error,

        /// <summary>
        /// Just general information.
        /// </summary>
        Information,

        /// <summary>
        /// The action was successful.
        /// </summary>
        Success,

        /// <summary>
        /// Give some feedback about an automatic process, like backup.
        /// </summary>
        Backup,

        /// <summary>
        /// Something needs the user's attention.
        /// </summary>
        Warning,

        Info = Information
    }
}
