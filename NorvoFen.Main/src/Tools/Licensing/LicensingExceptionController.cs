/*
 * Turns licensing failures into user interaction and display text. DoHandleLicensingException
 * reacts to a LicensingException by its type: it shows a limit message box, opens the licensing
 * wizard, or does nothing. GetExceptionText maps any exception to a message in a fixed order of
 * checks: a message naming a licence parse field, then SOAP, web and missing-internet exceptions,
 * then the raw message or null. For the parse-field case, dispatchLicenseActivationFailedErrorCode
 * reads the error-code name between square brackets and maps it to a resource string.
 */
using System;
using System.Windows.Forms;
using NorvoFen.LicensingV16;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Tools.Licensing
{
    internal static class LicensingExceptionController
    {
        /// <summary>
        /// The exception must not be null. Any type outside the five handled cases raises
        /// ArgumentOutOfRangeException, so a new exception type needs its own case here.
        /// </summary>
        public static void DoHandleLicensingException(LicensingException licensingException)
        {
            switch (licensingException.Type)
            {
                // No UI is shown for this type or for a missing source file; the switch just
                // leaves.
                case LicensingException.LicensingExceptionTypes.LicenseNotFound:
                    break;
                // The limit count and feature name come from the exception's Args, and the box is
                // owned by whatever form GetIntelligentActiveForm returns.
                case LicensingException.LicensingExceptionTypes.LicenseLimitExeededException:
                    // Lizenzbegrenzung ist erreicht! Bitte erweitern Sie die Anzahl der Lizenzen in der Lizenzverwaltung!
                    LicenseLimitExeededMessageBoxForm.ShowAsMessageBox(
                        AppHost.MainHost.GetIntelligentActiveForm(),
                        licensingException.Args.LicenseLimitCount,
                        licensingException.Args.FeatureTypeUIName);
                    break;

                // A key missing from the system and an expired licence both open the same wizard,
                // modal to the main form. Its dialog result is handed to NotifyOnOK after it
                // closes, and the using block then disposes it.
                case LicensingException.LicensingExceptionTypes.LicenseKeyNotFoundInSystem:
                    using (LicensingSkinnedWizardForm dlg = new LicensingSkinnedWizardForm())
                    {
                        dlg.Initialize(false, null, false);
                        DialogResult result = dlg.ShowDialog(AppHost.MainHost.Instance.ApplicationContext.MainForm);
                        LicensingSkinnedWizardForm.NotifyOnOK(result);
                    }
                    break;

                case LicensingException.LicensingExceptionTypes.LicenseExpired:
                    using (LicensingSkinnedWizardForm dlg = new LicensingSkinnedWizardForm())
                    {
                        dlg.Initialize(false, null, false);
                        DialogResult result = dlg.ShowDialog(AppHost.MainHost.Instance.ApplicationContext.MainForm);
                        LicensingSkinnedWizardForm.NotifyOnOK(result);
                    }
                    break;

                case LicensingException.LicensingExceptionTypes.LicenseSourceFileDoesNotExist:
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }


        /// <summary>
        /// Shorthand for callers that need neither the error code nor the longer no-internet text.
        /// </summary>
        internal static string GetExceptionText(Exception ex, bool emptyIfUnknown)
        {
            LicenseActivationFailedException.LicenseActivationFailedErrorCode iCode;
            return GetExceptionText(ex, emptyIfUnknown, out iCode, false);
        }

        /// <summary>
        /// The first matching check wins. lastErrorCode is set on every path, to UnknownError
        /// unless the message carried a parsed code. The type tests use exact equality, so a
        /// subclass of SoapException or WebException falls through to the generic branch.
        /// </summary>
        internal static string GetExceptionText(Exception ex, bool emptyIfUnknown, out LicenseActivationFailedException.LicenseActivationFailedErrorCode lastErrorCode, bool wantExtendedInternetText)
        {
            // A message containing any field name from LicenseManager.ParseFields is taken to
            // carry a bracketed error code.
            foreach (string fieldName in LicenseManager.ParseFields)
            {
                if (ex.Message.Contains(fieldName))
                {
                    return dispatchLicenseActivationFailedErrorCode(ex, out lastErrorCode);
                }
            }

            if (ex.GetType() == typeof(System.Web.Services.Protocols.SoapException))
            {
                lastErrorCode = LicenseActivationFailedException.LicenseActivationFailedErrorCode.UnknownError;
                return RuntimeBase.Sys.ExceptionHelper.CleanupSoapExceptionMessage(ex);
            }

            if (ex.GetType() == typeof(System.Net.WebException))
            {
                lastErrorCode = LicenseActivationFailedException.LicenseActivationFailedErrorCode.UnknownError;
                return ex.Message;
            }

            if (ex.GetType() == typeof(WebAccess.MustHaveInternetConnectionException))
            {
                lastErrorCode = LicenseActivationFailedException.LicenseActivationFailedErrorCode.UnknownError;
                return wantExtendedInternetText ? "Sie sind nicht mit dem Internet verbunden. Bitte aktivieren Sie NorvoFen per E-Mail.\r\n\r\nKlicken Sie dazu auf 'Weiter'." : ex.Message;
            }

            lastErrorCode = LicenseActivationFailedException.LicenseActivationFailedErrorCode.UnknownError;
            // With emptyIfUnknown set the result is null, not an empty string.
            return emptyIfUnknown ? null : ex.Message;
        }

        private static string dispatchLicenseActivationFailedErrorCode(Exception exception, out LicenseActivationFailedException.LicenseActivationFailedErrorCode lastErrorCode)
        {
            string retVal;
            // Takes the text between the first '[' and the first ']', so the '[' must come before
            // the ']'. For "x [KeyInvalid]", '[' is at 2 and ']' at 13, giving start 3 and length
            // 13 - 2 - 1 = 10, which is "KeyInvalid".
            var extractedErrorMessage = exception.Message.Substring(exception.Message.IndexOf("[", StringComparison.Ordinal) + 1,
                                            exception.Message.IndexOf("]", StringComparison.Ordinal) - exception.Message.IndexOf("[", StringComparison.Ordinal) - 1);
            // Enum.Parse accepts a member name or a number, matches case-sensitively, and throws
            // ArgumentException for any other text.
            LicenseActivationFailedException.LicenseActivationFailedErrorCode value = (LicenseActivationFailedException.LicenseActivationFailedErrorCode)Enum.Parse(typeof(LicenseActivationFailedException.LicenseActivationFailedErrorCode), extractedErrorMessage);
            lastErrorCode = value;

            // Each named code maps to a resource string. A parsed number that is not a named
            // member, such as "99", reaches default and throws ArgumentOutOfRangeException.
            switch (value)
            {
                case LicenseActivationFailedException.LicenseActivationFailedErrorCode.UnknownError:
                    retVal = NorvoFen.Main.Properties.Resources.UnknownError;
                    break;

                case LicenseActivationFailedException.LicenseActivationFailedErrorCode.KeyInvalid:
                    retVal = NorvoFen.Main.Properties.Resources.KeyInvalid;
                    break;

                case LicenseActivationFailedException.LicenseActivationFailedErrorCode.KeyDoesNotExist:
                    retVal = NorvoFen.Main.Properties.Resources.KeyDoesNotExist;
                    break;

                case LicenseActivationFailedException.LicenseActivationFailedErrorCode.InvalidInstallationID:
                    retVal = NorvoFen.Main.Properties.Resources.InvalidInstallationID;
                    break;

                case LicenseActivationFailedException.LicenseActivationFailedErrorCode.LicenseKeyDeactivated:
                    retVal = NorvoFen.Main.Properties.Resources.SR_LicenseDeactivated;
                    break;

                case LicenseActivationFailedException.LicenseActivationFailedErrorCode.TooManyActivations:
                    retVal = NorvoFen.Main.Properties.Resources.TooManyActivations;
                    break;

                case LicenseActivationFailedException.LicenseActivationFailedErrorCode.TooManyDifferentActivations:
                    retVal = NorvoFen.Main.Properties.Resources.TooManyDifferentActivations;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return retVal;
        }
    }
}
