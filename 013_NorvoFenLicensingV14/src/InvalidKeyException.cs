using System;

namespace NorvoFen.LicensingV14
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
