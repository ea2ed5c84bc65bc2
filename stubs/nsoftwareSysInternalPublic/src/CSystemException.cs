// Stand-in for the /n software library: the exception its Win32 helper (017) throws for a Win32 error code.
namespace nsoftware.Sys.Internal.Public
{
    using System;
    using System.ComponentModel;

    public partial class CSystemException : SystemException
    {
        public CSystemException(int errorCode)
            : base(new Win32Exception(errorCode).Message)
        {
        }
    }
}
