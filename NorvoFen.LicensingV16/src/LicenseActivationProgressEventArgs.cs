/*
 * Carries the status text that LicenseManager sends to the callback during activation and
 * deactivation.
 */
using System;

namespace NorvoFen.LicensingV16
{
    public class LicenseActivationProgressEventArgs : EventArgs
    {
        #region Properties
        public string Status { get; set; }
        #endregion

        #region Ctor
        #endregion
    }
}
