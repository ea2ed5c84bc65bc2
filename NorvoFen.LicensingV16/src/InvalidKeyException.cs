/*
 * Thrown by LicenseKeyer.GetInstallationID when the current license key fails validation.
 */
using System;

namespace NorvoFen.LicensingV16
{
    [Serializable]
    public class InvalidKeyException : Exception
    {
        #region Ctor
        public InvalidKeyException()
            : base()
        {
        }
        #endregion
    }
}
