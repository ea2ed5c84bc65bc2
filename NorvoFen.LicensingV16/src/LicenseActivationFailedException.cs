/*
 * Reports a failed license activation or deactivation together with a coded reason, usually taken
 * from the activation server's SOAP fault.
 */
using System;
using NorvoFen.LicensingV16.Properties;

namespace NorvoFen.LicensingV16
{
    public sealed class LicenseActivationFailedException : Exception
    {
        #region Properties
        /// <summary>
        /// LicenseManager maps the server's error text to these members with Enum.Parse, so numbers
        /// or names sent by the server must match them.
        /// </summary>
        public enum LicenseActivationFailedErrorCode
        {
            UnknownError = 0,
            KeyInvalid = 1,
            KeyDoesNotExist = 2,
            InvalidInstallationID = 3,
            LicenseKeyDeactivated = 4,
            TooManyActivations = 5,
            TooManyDifferentActivations = 6
        }

        public LicenseActivationFailedErrorCode ErrorCode { get; }

        /// <summary>
        /// Appends the error code on a new line after the message passed to the constructor.
        /// </summary>
        public override string Message => string.Format(Resources.LicenseActivationFailedException_Message__0__1_Error_code____2__, base.Message, Environment.NewLine, ErrorCode);
        #endregion

        #region Ctor
        public LicenseActivationFailedException(LicenseActivationFailedErrorCode errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
            // Also puts the code into Data under a resource key, so handlers that only read Data
            // still see it.
            Data.Add(Resources.LicenseActivationFailedException_LicenseActivationFailedException_Error_code, ErrorCode);
        }
        #endregion
    }
}
